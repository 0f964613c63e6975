/*
 * A WinForms screen for browsing, entering, saving and printing invoices. Each invoice has a
 * header (customer account, project, stage, dates, references, totals) and grid lines with up to
 * three detail texts and an amount. Invoice headers are loaded into dt, and position selects the
 * header shown. That header's lines are bound to the grid through dt1, and the grid always ends in
 * one extra row that is painted as a totals footer. The edit flag switches between browsing and
 * editing: it decides which buttons are enabled, whether cells are writable, and whether tax is
 * recalculated. Saving rewrites the header and then replaces all of its lines. Printing fills
 * either an Access table or a FastReport data table with one row per line.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using ALTENIX.DAL;
using System.IO;
using System.Linq;
using Microsoft.Office.Interop.Access;
using System.Collections.Generic;
namespace ALTENIX.PL.Stock
{
    public partial class frmOwnerInv : Form
    {
        /// <summary>
        /// Holds "print" or "prevew". print() and PrintFastReport compare against these exact
        /// strings to choose between sending to the printer and showing a preview.
        /// </summary>
        string PrintMode = "";
        BL.OwnerInv acc = new BL.OwnerInv();
        /// <summary>
        /// Zero-based index into dt of the invoice on screen. txtPosition shows it one-based, so
        /// position 0 is displayed as "1".
        /// </summary>
        public int position = 0;
        BL.Gen gen = new BL.Gen();
        BL.records rec = new BL.records();
        /// <summary>
        /// Invoice header rows from get_last_OwnerInv_no. Columns 0 to 14 map onto the header
        /// fields in get_last_pruch_no.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// The current invoice's lines, bound as the grid's DataSource. New rows are added here and
        /// the grid is rebound, so a new row always lands at the end of the grid.
        /// </summary>
        DataTable dt1 = new DataTable();
        /// <summary>
        /// Grid column chosen with Ctrl+S as the last one Enter moves through before wrapping to
        /// the next row. 0 means no stop column is set, and Enter then walks every column.
        /// </summary>
        int stopCol=0;
        /// <summary>
        /// First row of gen.get_owner(). Column 18 is spliced after the decimal point in every
        /// "{0:#,0.x}" format on this screen, so it sets how amounts are printed. For example, if
        /// it held "00", 1234.5 would show as 1,234.50.
        /// </summary>
        DataTable Point_DT = new DataTable();
        /// <summary>
        /// 1 while a new or existing invoice is being edited, 0 while browsing. Most grid handlers
        /// and the tax calculation do nothing, or behave differently, when it is 0.
        /// </summary>
        public int edit = 0;
        BL.Project prj = new BL.Project();
        /// <summary>
        /// Formatted sum of the amount column from call_balance. CellPainting draws it in the
        /// footer row under column 4.
        /// </summary>
        string amt1 = "";
        /// <summary>
        /// Accumulates the TLV-encoded QR text in EnqryptQR. PrintFastReport resets it before
        /// building and then replaces it with its Base64 form.
        /// </summary>
        string QRResult = "";

        /// <summary>
        /// Builds the controls, applies tooltip text, fills the autocomplete lists, and hooks every
        /// TextBox and ComboBox on the form to a yellow-on-focus, white-on-blur highlight.
        /// </summary>
        public frmOwnerInv()
        {
            InitializeComponent();
            BL.ToolTripText ttx = new BL.ToolTripText();
            ttx.frm = this;ttx.tip = toolTip1;
           ttx.Apply_toolTip();
            auto();
            // DoubleBuffered is a protected Control property. It is set on the grid through
            // reflection because it cannot be assigned from outside, and it cuts flicker from the
            // heavy custom CellPainting.
            typeof(Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic
      | System.Reflection.BindingFlags.Instance).SetValue(dataGridView1, true, null);

            IEnumerable<Control> textbox;
            IEnumerable<Control> combobox;

            // GetAll searches the whole control tree, so boxes nested in tab pages and panels get
            // the highlight handlers too, not only direct children of the form.
            textbox = GetAll(this, typeof(TextBox));
            combobox = GetAll(this, typeof(ComboBox));

            foreach (var c in textbox)
            {
                if(c is TextBox)
                {
                    ((TextBox)c).LostFocus += txt_leave;
                    ((TextBox)c).Enter += txt_enter;
                }
            }
            foreach (var c in combobox)
            {
                if (c is ComboBox)
                {
                    ((ComboBox)c).LostFocus += cmb_leave;
                    ((ComboBox)c).Enter += cmb_enter;
                }
            }
        }
        /// <summary>
        /// Recursively collects every descendant of control and then its direct children. It keeps
        /// only controls whose exact runtime type equals type, so subclasses of TextBox or ComboBox
        /// are not returned.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            var controls = control.Controls.Cast<Control>();
            return controls.SelectMany(ctrl => GetAll(ctrl, type)).Concat(controls).Where(c => c.GetType() == type);
        }

        /// <summary>
        /// Widens every visible column except col so that, together, the columns fill the grid's
        /// width. Column col is then left to size itself to its displayed cells. It returns early
        /// when there are no columns, or when the content is already wider than the grid.
        /// </summary>
        void auto_size_col(DataGridView dgv, int col)
        {
            if (dgv.ColumnCount == 0) return;

            int VertScrollWidth = 0;
            int width = 0;
            int colwidth_total = 0;
            int visiblecolcount = 0;
            int display_the_scroll;

            // Measures each column at its displayed-cells width and then freezes that width with
            // AutoSizeMode None. This gives a content-based starting width that later manual
            // additions are not overwritten by. MinimumWidth 2 lets narrow columns shrink that
            // far.
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                dgv.Columns[i].MinimumWidth = 2;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                int ww = dgv.Columns[i].Width;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[i].Width = ww;
            }
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible && col != i)
                {
                    colwidth_total += dgv.Columns[i].Width;
                    visiblecolcount++;
                }
            }
            // Reserves room for a vertical scrollbar only when the visible rows are taller than
            // the grid, because then the scrollbar takes part of the width.
            if (dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
            {
                display_the_scroll = SystemInformation.VerticalScrollBarWidth;
            }
            else
            {
                display_the_scroll = 0;
            }
            // Spare width is shared equally among the other visible columns. For example, with a
            // 1000-pixel grid, two other visible columns of 200 each, column 0 at 50, and no
            // scrollbar: 1000 - 400 - 50 = 550, so each column gains 275 and becomes 475. That
            // width is also stored as its minimum width.
            width = dgv.Width - colwidth_total - dgv.Columns[col].Width - display_the_scroll;
            if (width < 0) return;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible && col != i)
                {
                    dgv.Columns[i].Width += (width / visiblecolcount);
                    dgv.Columns[i].MinimumWidth = dgv.Columns[i].Width;
                }
            }
            // Only the excluded column returns to automatic sizing, so the row-number column keeps
            // tracking its content while the rest stay fixed.
            dgv.Columns[col].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
        }
        /// <summary>
        /// Runs after each rebinding. It turns off column sorting (sorting would reorder rows and
        /// desync the row numbers and footer), makes all cells read-only, reapplies the options for
        /// visible columns and headers, and then resizes the columns.
        /// </summary>
        void resize_dgv(DataGridView dgv)
        {
            foreach (DataGridViewColumn dc in dataGridView1.Columns)
            { dc.SortMode = DataGridViewColumnSortMode.NotSortable; }
            read();
            read_col_option();

            dataGridView1.RowTemplate.Height = 25;

            auto_size_col(dgv, 0);
        }
        // option
        private void read_option()
        {
            // Loads this screen's saved options from row 0 of getOwnerInvOption. Columns 0 to 3
            // are booleans for the serial, detail-1, detail-2 and English checkboxes. Column 4 is
            // the report name, shown as the button text. Columns 5 and 6 are custom header texts,
            // and column 7 is the tax percent. set_optons writes the same eight values back.
            DataTable dt = new DataTable();
            dt = acc.getOwnerInvOption();
            chkSerial.Checked = Convert.ToBoolean(dt.Rows[0][0].ToString());
            chk1.Checked = Convert.ToBoolean(dt.Rows[0][1].ToString());
            chk2.Checked = Convert.ToBoolean(dt.Rows[0][2].ToString());
            chkEnglish.Checked = Convert.ToBoolean(dt.Rows[0][3].ToString());
            btnSelectReport.Text = dt.Rows[0][4].ToString();
            txtDetales1.Text = dt.Rows[0][5].ToString();
            txtDetales2.Text = dt.Rows[0][6].ToString();
            lblTaxPercent.Text = dt.Rows[0][7].ToString();
            read_col_option();
        }
        /// <summary>
        /// Shows or hides grid columns 2 and 3 from chk1 and chk2, and renames their headers when
        /// the detail text boxes are not empty. It does nothing before the grid has columns.
        /// </summary>
        private void read_col_option()
        {
            if (dataGridView1.Columns.Count == 0) return;

            if (chk1.Checked) dataGridView1.Columns[2].Visible = true;
            else dataGridView1.Columns[2].Visible = false;
            if (chk2.Checked) dataGridView1.Columns[3].Visible = true;
            else dataGridView1.Columns[3].Visible = false;

            if (txtDetales1.Text != string.Empty)
                dataGridView1.Columns[2].HeaderText = txtDetales1.Text;
            if (txtDetales2.Text != string.Empty)
                dataGridView1.Columns[3].HeaderText = txtDetales2.Text;
        }
        /// <summary>
        /// Fills the account autocomplete from column 1 of the main form's AccCard table, and the
        /// project autocomplete from column 0 of its prjCard table. Both tables come from
        /// frmMain.get_main, so that form must already have loaded them.
        /// </summary>
        private void auto()
        {
            //table
            BL.records rc = new BL.records();
            DataTable dt1 = new DataTable();
            DataTable dt2 = new DataTable();
            dt1 = ALTENIX.PL.frmMain.get_main.AccCard;
            dt2 = ALTENIX.PL.frmMain.get_main.prjCard;
            AutoCompleteStringCollection ac1 = new AutoCompleteStringCollection();//ac
            AutoCompleteStringCollection ac2 = new AutoCompleteStringCollection();//ac
            AutoCompleteStringCollection ac3 = new AutoCompleteStringCollection();//ac
            AutoCompleteStringCollection ac4 = new AutoCompleteStringCollection();//ac

            foreach (DataRow row in dt1.Rows) { ac1.Add(row[1].ToString()); }
            foreach (DataRow row in dt2.Rows) { ac4.Add(row[0].ToString()); }
            txtAccID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtAccID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtAccID.AutoCompleteCustomSource = ac1;
            txtAccID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtAccID.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtAccID.AutoCompleteCustomSource = ac1;

            txtPrj.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtPrj.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtPrj.AutoCompleteCustomSource = ac4;
        }
        /// <summary>
        /// Yellow background marks the focused box. txt_leave restores white, and the ComboBox pair
        /// below does the same.
        /// </summary>
        private void txt_enter(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.Yellow;
        }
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
        /// Puts the screen into edit state. It switches to the invoice tab, unlocks the header
        /// fields and row tools, and disables navigation, new, delete, print and export. It also
        /// turns the background white as a visual cue. It does not set edit, so callers set that
        /// themselves.
        /// </summary>
        private void enable_btn()
        {
            if (tabControl1.SelectedIndex != 0) tabControl1.SelectedIndex = 0;

            txtyourRef.ReadOnly = false;
            txtOurRef.ReadOnly = false;
            txtPrj.ReadOnly = false;
            dtpComp.Enabled = true;
            chkTax1.Enabled = true;

            btnSearch4.Enabled = true;
            txtPrj.Enabled = true;
            txtAccID.Enabled = true;
            btnSearch.Enabled = true;
            btnSearch.Enabled = true;
            btnDuplicateAll.Enabled = true;
            btnPrint.Enabled = false;
            dtpDate.Enabled = true;
            btnSave.Enabled = true;
            btnEdit.Enabled = false;
            btnNew.Enabled = false;
            btnDelete.Enabled = false;
            btnDelRow.Enabled = true; btnDuplicate.Enabled = true;
            btnInertRow.Enabled = true; btnNext.Enabled = false;
            btnBack.Enabled = false; txtPosition.Enabled = false;
            btnMoveUp.Enabled = true; btnMoveDown.Enabled = true;
            btnLastest.Enabled = false; btnfirstest.Enabled = false;
            btnAddNewRow.Enabled = true; btnExportToExel.Enabled = false;
            this.BackColor = Color.White;
            tabPage1.BackColor = Color.White; tabPage3.BackColor = Color.White;
            dataGridView1.BackgroundColor = Color.White; txtStage.ReadOnly = false;
            txtPayDown.ReadOnly = false; btnPrintPreviw.Enabled = false;txtEntNo.ReadOnly = false;
        }
        /// <summary>
        /// Reverses enable_btn for browsing: header fields are locked, row tools disabled, record
        /// commands and printing enabled, and backgrounds returned to ButtonFace. The navigation
        /// buttons are left as they are, and callers set them afterwards from position.
        /// </summary>
        private void Disable_btn()
        {
            txtyourRef.ReadOnly = true;
            txtOurRef.ReadOnly = true;
            txtPrj.ReadOnly = true;
            chkTax1.Enabled = false;
            dtpComp.Enabled = false;

            btnSearch4.Enabled = false;
            txtPrj.Enabled = false;
            txtAccID.Enabled = false;
            btnSearch.Enabled = false;
            btnDuplicateAll.Enabled = false;
            btnReload.Enabled = true;
            dtpDate.Enabled = false;
            btnSave.Enabled = false;
            btnNew.Enabled = true;
            btnDelete.Enabled = true;
            txtPosition.Enabled = true;
            btnEdit.Enabled = true;
            btnDelRow.Enabled = false;
            btnDuplicate.Enabled = false;
            btnInertRow.Enabled = false; btnPrint.Enabled = true;
            btnMoveUp.Enabled = false; btnMoveDown.Enabled = false;
            btnAddNewRow.Enabled = false; btnExportToExel.Enabled = true;
            txtStage.ReadOnly = true;
            txtPayDown.ReadOnly = true;
            tabPage1.BackColor = SystemColors.ButtonFace;
            tabPage3.BackColor = SystemColors.ButtonFace;
            this.BackColor = SystemColors.ButtonFace;
            dataGridView1.BackgroundColor = SystemColors.ButtonFace;
            btnPrintPreviw.Enabled = true;txtEntNo.ReadOnly = true;

        }

        /// <summary>
        /// Writes 1-based numbers into column 0 of every row, the footer included. Row tools call
        /// it after each change so the numbers follow the current order.
        /// </summary>
        private void row_num(DataGridView dgv)
        {

            foreach (DataGridViewRow dr in dgv.Rows)
            {

                dr.Cells[0].Value = (dr.Index + 1).ToString();
            }
 
        }
        /// <summary>
        /// Browse mode: every column is read-only and clicks select whole rows.
        /// </summary>
        private void read()
        {
             dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            
            for (int i = 0; i < dataGridView1.Columns.Count; i++)
            {
                dataGridView1.Columns[i].ReadOnly = true;
            }
        }
        private void write()
        {
            
            dataGridView1.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            // Starts at 1 so the row-number column stays read-only while editing.
            for (int i = 1; i < dataGridView1.Columns.Count; i++)
            {
                dataGridView1.Columns[i].ReadOnly = false;
            }
        }

        /// <summary>
        /// Opens the shared project search dialog. When it returns with select == 1, the chosen
        /// project name goes into the project box. Any exception from the dialog is swallowed.
        /// </summary>
        private void btnSearch4_Click(object sender, EventArgs e)
        {
            try
            {
                ALTENIX.PL.frmPrjGenSearch.get_GenSearch.ShowDialog();
                if (ALTENIX.PL.frmPrjGenSearch.get_GenSearch.select == 1)
                {
                    txtPrj.Text = ALTENIX.PL.frmPrjGenSearch.get_GenSearch.prjName;
                    txtPrj.Focus();

                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Opens the shared account search in mode 1. When a row is chosen, its column 0 becomes
        /// the account code and its column 1 the account name.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
            ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtAccID.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtAccName.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                txtAccID.Focus();
            }
        }

        /// <summary>
        /// While editing, a click in the row-number column switches to full-row selection, which
        /// the row context menu and the move up/down tools need. A click anywhere else switches
        /// back to cell editing.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int index = 0;
            try
            {
                index = dataGridView1.CurrentCell.ColumnIndex;
            }
            catch { }
            if (index == 0 && edit == 1)//select full row
            {dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect; }
            else if (edit == 1)
            {dataGridView1.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect; }

        }

        /// <summary>
        /// Recomputes all totals from the grid. The net is tax plus subtotal minus payments. For
        /// example, lines of 600 and 400 give a subtotal of 1,000. At 15 percent the tax is 150, so
        /// the total with tax is 1,150, and with 200 paid the net is 950.
        /// </summary>
        private void call_balance()
        {
            decimal sum = 0;
            // Stops before the last row because that row is the painted totals footer, not an
            // invoice line. Blank amount cells are skipped.
            for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
            {
                if (dataGridView1.Rows[i].Cells[4].FormattedValue.ToString() != string.Empty)
                {
                    sum += Convert.ToDecimal(dataGridView1.Rows[i].Cells[4].FormattedValue.ToString());
                }
            }
            amt1 = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", sum);
            txtSubTotal.Text = amt1;
            txtSubTotal.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtSubTotal.Text));
            // Tax is recalculated only while editing and only when the no-tax box is clear. While
            // browsing, the stored tax value loaded from the record is kept.
            if (!chkTax1.Checked && edit == 1)
            { //calculate tax 
                if (lblTaxPercent.Text != string.Empty)
                {
                  lblTax.Text = (Convert.ToDecimal(txtSubTotal.Text) * (Convert.ToDecimal(lblTaxPercent.Text) / 100)).ToString();
                  lblTax.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(lblTax.Text));
                }
            }
            // An empty tax, or the no-tax box being checked, forces the tax to 0 before it is
            // added to the subtotal.
            if (lblTax.Text == string.Empty || chkTax1.Checked) lblTax.Text = "0";
            txtGenWithTax.Text = (Convert.ToDecimal(lblTax.Text) + Convert.ToDecimal(txtSubTotal.Text)).ToString();
            txtGenWithTax.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtGenWithTax.Text));

            lblTax.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(lblTax.Text));
            // Payments are subtracted only when they are above zero. Otherwise the net equals the
            // total with tax.
            if (txtPayDown.Text == string.Empty) txtPayDown.Text = "0";
            if (Convert.ToDecimal(txtPayDown.Text) > 0)
            {
                txtGenTotal.Text = (Convert.ToDecimal(txtGenWithTax.Text) - Convert.ToDecimal(txtPayDown.Text)).ToString();
            }
            else
                txtGenTotal.Text = txtGenWithTax.Text;

            txtGenTotal.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtGenTotal.Text));
        }
        /// <summary>
        /// After a cell edit while editing, it renumbers the rows, refreshes the totals, and
        /// reformats the current row's amount cell with the owner's decimal format.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (edit == 0) return;
            row_num(dataGridView1);
            call_balance();
            Decimal_Point(4, 18);




        }
        /// <summary>
        /// Commits the pending edit and then, if the current row's cell can be read as a decimal,
        /// rewrites it using the format digits from column col of Point_DT. Cells that are not
        /// numbers are left as they are.
        /// </summary>
        void Decimal_Point(int cell, int col)
        {
            this.dataGridView1.EndEdit();
            decimal num;
            bool isNum = decimal.TryParse(dataGridView1.CurrentRow.Cells[cell].FormattedValue.ToString()
            , out num);
            if (isNum) dataGridView1.CurrentRow.Cells[cell].Value
                    = (Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][col].ToString() + "}", Convert.ToDecimal(dataGridView1.CurrentRow.Cells[cell].Value.ToString()))));


        }
        /// <summary>
        /// While editing, it highlights the entered column's header in orange and the cell in
        /// yellow, both with blue text. Column 0 is never highlighted.
        /// </summary>
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            int index = dataGridView1.CurrentCell.ColumnIndex;
            int row = dataGridView1.CurrentCell.RowIndex;
            if (index != 0 && edit == 1)
            {
                DataGridViewColumn dc = dataGridView1.Columns[index];
                dc.HeaderCell.Style.BackColor = Color.Orange;
                dataGridView1.CurrentCell.Style.BackColor = Color.Yellow;

                dc.HeaderCell.Style.ForeColor = Color.Blue;
                dataGridView1.CurrentCell.Style.ForeColor = Color.Blue;
            }



        }
        /// <summary>
        /// Sets each cell's tooltip to its own value. Null values throw inside the try and leave
        /// the tooltip unset.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DataGridViewCell cell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
                cell.ToolTipText = e.Value.ToString();

            }
            catch { }


        }
        /// <summary>
        /// Commits any pending edit, resets the header colours, and reformats the amount when
        /// editing. It then sets every cell's style to null, removing any highlight left anywhere.
        /// Finally it blanks a non-numeric amount in the current row and refreshes the totals.
        /// </summary>
        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.IsCurrentCellInEditMode)
            { dataGridView1.Focus(); }

            dataGridView1.EndEdit();
            int index = 0;
            int row = 0;
            try
            {
                index = dataGridView1.CurrentCell.ColumnIndex;
                row = dataGridView1.CurrentCell.RowIndex;
                if (index != 0)
                {
                    DataGridViewColumn dc = dataGridView1.Columns[index];
                    dc.HeaderCell.Style.BackColor = SystemColors.ButtonFace;
                    dataGridView1.CurrentCell.Style.BackColor = Color.White;
                    dc.HeaderCell.Style.ForeColor = Color.Black;
                    dataGridView1.CurrentCell.Style.ForeColor = Color.Black;

                }
                if (edit == 1)
                {
                    Decimal_Point(4, 18);

                }
            }
            catch { }

            // Setting Style to null only on cells that have one clears the yellow and blue
            // highlight from CellEnter wherever it was left.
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
            chk_numiric(4);
            call_balance();



        }
        /// <summary>
        /// Empties the given cell of the current row when its formatted text is not a decimal, so
        /// call_balance never sums text.
        /// </summary>
        private void chk_numiric(int cell)
        {
            this.dataGridView1.EndEdit();
            decimal num;
            bool isNum = decimal.TryParse(dataGridView1.CurrentRow.Cells[cell].FormattedValue.ToString()
             , out num);
            if (!isNum) dataGridView1.CurrentRow.Cells[cell].Value
                    = "";


        }

        /// <summary>
        /// Chooses the context menu for a right-click. On the row-number column, while editing in
        /// full-row mode, it shows the row tools menu. On any other column it shows the column sum
        /// menu, but only when the grid has rows.
        /// </summary>
        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int index = 0;
            try
            {
                index = dataGridView1.CurrentCell.ColumnIndex;

            }
            catch { }

            if (e.Button == MouseButtons.Right && edit == 1 && index == 0
                && this.dataGridView1.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            { contextMenuStrip1.Show(Control.MousePosition); }
            if (dataGridView1.Rows.Count == 0) return;

            if (e.Button == MouseButtons.Right && index != 0)
            { contextMenuStrip2.Show(Control.MousePosition); }

        }
        /// <summary>
        /// Paints three areas by hand and marks them handled: header cells, the row-number column,
        /// and the footer row. Other cells keep default painting. An exception, such as having no
        /// current cell, falls back to default painting for that cell.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                SolidBrush sb = new SolidBrush(Color.Black);
                int index = dataGridView1.CurrentCell.ColumnIndex;

                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;

                int x, y;
                y = e.CellBounds.Y;
                x = e.CellBounds.X;
                int width = e.CellBounds.Width;
                int height = e.CellBounds.Height;
                RectangleF rect = new RectangleF(x, y + 5, width, height);
                Pen borderPen = new Pen(dataGridView1.GridColor, 1);

                // The header of the current column gets the selected image and blue text while
                // editing. Other headers get the plain background with black text, which is drawn
                // 5 pixels down and centred.
                for (int i = 0; i < dataGridView1.ColumnCount; i++)
                {
                    if (e.RowIndex < 0 && e.ColumnIndex == i)
                    {
                        Font font2 = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);


                        if (i == index && edit == 1) sb = new SolidBrush(Color.Blue);
                        else sb = new SolidBrush(Color.Black);


                        if (i == index && edit == 1) e.Graphics.DrawImage(Properties.Resources.selectedColumn, e.CellBounds);
                        else e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);

                        e.Graphics.DrawString(dataGridView1.Columns[i].HeaderText, font2, sb, rect, sf);

                        e.Graphics.DrawRectangle(borderPen, x, y, width, height);

                        e.Handled = true;
                        sb.Dispose();
                    }
                }
                // Column 0 shows the row number over the header background image.
                for (int i = 0; i < dataGridView1.RowCount; i++)
                {
                    if (e.RowIndex == i && e.ColumnIndex == 0)
                    {
                        Font font2 = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        SolidBrush sb1 = new SolidBrush(Color.Black);

                        e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                        e.Graphics.DrawString(dataGridView1.Rows[i].Cells[0].Value.ToString(), font2, sb1, e.CellBounds, sf);

                        e.Handled = true;
                        sb1.Dispose();
                    }
                }
                // The last row is the footer. It is drawn after the row-number pass, so its column
                // 0 is painted over with background only. Column 4 gets the subtotal from amt1 and
                // column 1 gets a fixed label.
                for (int i = 0; i < dataGridView1.ColumnCount; i++)
                {
                    if (e.RowIndex == dataGridView1.Rows.Count - 1 && e.ColumnIndex == i)
                    {
                        Font font2 = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        SolidBrush sb1 = new SolidBrush(Color.Black);

                        e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                        if (i == 4) e.Graphics.DrawString(amt1, font2, sb1,
                            rect, sf);
                        if (i == 1) e.Graphics.DrawString("مجـــاميــع", font2, sb1,
                            rect, sf);

                        e.Graphics.DrawRectangle(borderPen, x, y, width, height);
                        e.Handled = true;
                        sb1.Dispose();

                    }

                }
            }
            catch { }
        }
        /// <summary>
        /// Double-clicking a header opens frmColumnsSearch for that column, without blocking. It
        /// passes the grid, the column, and the current row. Column 4 is flagged as numeric, and
        /// enable_replace is set to 1 when the column is read-only.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                int index = dataGridView1.Columns[e.ColumnIndex].Index;
                frmColumnsSearch f = new frmColumnsSearch();
                if (index == 4) f.isNum = true;
                if (dataGridView1.Columns[index].ReadOnly) f.enable_replace = 1;

                f.lblColName.Text = dataGridView1.Columns[index].Name;
                f.dgv = dataGridView1;
                if (dataGridView1.CurrentCell != null) f.selectedRow = dataGridView1.CurrentCell.RowIndex;
                f.col = dataGridView1.Columns[e.ColumnIndex].Index;

                // Closes any instance already open so only one column search window exists at a
                // time.
                Form fc = System.Windows.Forms.Application.OpenForms["frmColumnsSearch"];
                if (fc != null)
                    fc.Close();

                f.Show(this);
            }
        }
        /// <summary>
        /// Rebinding resets the column look, so the Ctrl+S stop-column shading is applied again
        /// after each bind. Columns past stopCol turn orange and the rest white.
        /// </summary>
        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (stopCol == 0) return;
            for (int i = 0; i < dataGridView1.ColumnCount; i++)
            {
                dataGridView1.Columns[i].DefaultCellStyle.BackColor = Color.White;
            }
            try
            {
                for (int i = stopCol + 1; i < dataGridView1.ColumnCount; i++)
                    dataGridView1.Columns[i].DefaultCellStyle.BackColor = Color.Orange;
            }
            catch { stopCol = 0; }
        }

        /// <summary>
        /// The textbox editing control is reused across cells. Removing the handler before adding
        /// it keeps PreviewKeyDown attached once, so Enter is seen while a cell is being typed in
        /// as well as when it is not.
        /// </summary>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                DataGridViewTextBoxEditingControl dataGridViewTextBoxEditingControl = e.Control as DataGridViewTextBoxEditingControl;

                dataGridViewTextBoxEditingControl.PreviewKeyDown -= new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);

                dataGridViewTextBoxEditingControl.PreviewKeyDown += new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);
            }
        }
        /// <summary>
        /// Handles keys for grid data entry. Ctrl+S sets the stop column, and Enter moves to the
        /// next cell the way entry needs.
        /// </summary>
        private void dataGridView1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Ctrl+S while editing marks the current column as the last one in the Enter cycle and
            // shades every column after it orange.
            if (e.KeyData == (Keys.S | Keys.Control) && edit == 1)
            {
                stopCol = dataGridView1.CurrentCell.ColumnIndex;
                for (int i = 0; i < dataGridView1.ColumnCount; i++)
                {
                    dataGridView1.Columns[i].DefaultCellStyle.BackColor = Color.White;
                }
                try
                {
                    for (int i = stopCol + 1; i < dataGridView1.ColumnCount; i++)
                        dataGridView1.Columns[i].DefaultCellStyle.BackColor = Color.Orange;
                }
                catch { stopCol = 0; }

            }
            // Enter while editing moves to the next visible column up to the stop column, then
            // wraps to column 1 of the next row. It does nothing on the footer row itself.
            if (e.KeyData == Keys.Return && edit == 1 && dataGridView1.CurrentCell.RowIndex
                != dataGridView1.Rows.Count - 1)
            {
                dataGridView1.EndEdit();
                int stop;
                // stop is one past the last column to visit. With no stop column and five columns,
                // stop is 5, so Enter on column 4 wraps. With stopCol 2, stop is 3, so Enter on
                // column 2 wraps.
                if (stopCol == 0) stop = dataGridView1.ColumnCount; else stop = stopCol + 1;
                int index = dataGridView1.CurrentCell.ColumnIndex;
                int row = dataGridView1.CurrentCell.RowIndex;
                int prevrow = dataGridView1.CurrentCell.RowIndex;
                if (index < stop - 1)
                {
                    // Skips hidden columns. If Enter is pressed on column 1 while columns 2 and 3
                    // are hidden, index steps to 3, and the increment below lands on 4.
                    for (int i = index; i < dataGridView1.ColumnCount - 1; i++) if (!dataGridView1.Columns[index + 1].Visible)
                        { index++; }
                    index++;
                }
                else { index = 1; row++; }
                // If the move would reach the footer row, a blank line is appended first. The
                // footer stays last and the cursor lands on the new editable row.
                if (row == dataGridView1.RowCount - 1)
                {
                    dt1.Rows.Add();
                    dataGridView1.DataSource = dt1;
                    row_num(dataGridView1);
                }
                try
                {
                    dataGridView1.CurrentCell = dataGridView1[index, row];
                }
                catch
                {
                    // If the target cell cannot be selected, for example because it is hidden, it
                    // falls back to column 1 of the next row. A line is added first when the
                    // previous row was the last editable one.
                    if (prevrow == dataGridView1.RowCount - 2)
                    {
                        dt1.Rows.Add();
                        dataGridView1.DataSource = dt1;
                        row_num(dataGridView1);
                    }
                    dataGridView1.CurrentCell = dataGridView1[1, row + 1];
                }

            }
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            { dataGridView1.EndEdit(); }


        }

        /// <summary>
        /// Re-fits the column widths each time the grid moves to another row.
        /// </summary>
        private void dataGridView1_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
             
            auto_size_col(dataGridView1, 0);
        }

        /// <summary>
        /// Cancels Delete-key row removal, so lines can only be removed through btnDelRow, which
        /// keeps the footer and renumbers the rows.
        /// </summary>
        private void dataGridView1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Form-wide keys, which work because load sets KeyPreview. Enter resolves the account or
        /// project being typed and then advances focus. F-keys and Esc click the matching buttons,
        /// and arrow keys page through records while browsing.
        /// </summary>
        private void frmOwnerInv_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                //--check_accName---------
                try
                {
                    // Enter in the account code box: a single match fills both the name and the
                    // code. Several matches, or none, open the account search dialog with the
                    // typed text prefilled.
                    if (txtAccID.Focused)
                    {
                        if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 1 && txtAccID.Text != string.Empty)
                        {
                            txtAccName.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][1].ToString();
                            txtAccID.Text = rec.Search_acc_name(txtAccID.Text).Rows[0][0].ToString();
                            try
                            {
                                // Rejects the account when column 2 of its record differs from the
                                // expected type text. The account is also cleared when the lookup
                                // throws.
                                if (rec.searach_acc_by_ID(txtAccID.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                                {
                                    frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txtAccName.Text + " ليست من نوع حساب عام تفصيلي ";
                                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                    frmOK.get_Ok.ShowDialog();
                                    txtAccName.Clear();
                                    txtAccID.Clear();
                                }
                            }
                            catch { txtAccName.Clear(); txtAccID.Clear(); }
                        }
                        else
                        {
                            if (txtAccID.Text != string.Empty)
                            {
                                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txtAccID.Text;

                                ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                                {
                                    txtAccID.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                    txtAccName.Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                }
                            }
                        }
                    }
                }
                catch { }
                // Enter in the project box: a single match replaces the typed text with the full
                // project name. Anything else opens the project search dialog with the typed text.
                if (txtPrj.Focused)
                {
                    if (prj.get_all_prj_gen_search(txtPrj.Text).Rows.Count == 1 && txtPrj.Text != string.Empty)
                    {
                        txtPrj.Text = prj.get_all_prj_gen_search(txtPrj.Text).Rows[0][0].ToString();

                    }
                    else
                    {
                        ALTENIX.PL.frmPrjGenSearch.get_GenSearch.txtSearch.Text = txtPrj.Text;
                        ALTENIX.PL.frmPrjGenSearch.get_GenSearch.ShowDialog();
                        if (ALTENIX.PL.frmPrjGenSearch.get_GenSearch.select == 1)
                        {
                            txtPrj.Text = ALTENIX.PL.frmPrjGenSearch.get_GenSearch.prjName;
                        }
                    }
                }

                // Outside the grid, Enter moves focus to the next control, and the key press is
                // suppressed so it does not reach the control. Inside the grid it is only
                // suppressed, because PreviewKeyDown already handled the move.
                if (e.KeyData == Keys.Return && dataGridView1.Focused == false)
                {
                    this.GetNextControl(this.ActiveControl, true)?.Focus();
                    e.SuppressKeyPress = true;
                }
                if (e.KeyData == Keys.Return && dataGridView1.Focused == true) e.SuppressKeyPress = true;
            }
            if (e.KeyCode == Keys.F9)
            {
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

            // Right goes to the next record and Left to the previous one, but only while those
            // buttons are enabled.
            if (e.KeyCode == Keys.Right && btnNext.Enabled)
            {
                btnNext.PerformClick();
            }
            if (e.KeyCode == Keys.Left && btnBack.Enabled)
            {
                btnBack.PerformClick();
            }
           
            // While browsing, the arrow keys are marked handled so controls do not also act on
            // them.
            if (e.KeyCode == Keys.Left && edit == 0
               || e.KeyCode == Keys.Right && edit == 0) e.Handled = true;

        }
        /// <summary>
        /// Stores the eight option values in the same order read_option reads them.
        /// </summary>
        private void set_optons()
        {
            acc.UpdateOnerInvOption(chkSerial.Checked,chk1.Checked,chk2.Checked, chkEnglish.Checked, btnSelectReport.Text,txtDetales1.Text,txtDetales2.Text, lblTaxPercent.Text);
        }
        private void frmOwnerInv_FormClosing(object sender, FormClosingEventArgs e)
        {

            // Options are saved before the unsaved-changes question, so they persist even when
            // closing is cancelled.
            set_optons();
            // While editing, closing needs confirmation. Choosing 1 drops the edit, and any other
            // choice cancels the close.
            if (edit == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                { edit = 0; }
                else
                { e.Cancel = true; }
            }

        }

        private void frmOwnerInv_Enter(object sender, EventArgs e)
        {
            auto_size_col(dataGridView1, 0);
        }

        /// <summary>
        /// Hands the grid and the form title to the export dialog.
        /// </summary>
        private void btnExportToExel_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmExportToExel fee = new frmExportToExel();
            fee.dgv = dataGridView1;
            fee.titl = this.Text;
            fee.ShowDialog();
        }
        //load
        public void get_last_pruch_no()
        {
            // Copies the header row at position into the fields, using columns 0 to 14 in order.
            // Column 11 is converted to the no-tax checkbox. With no headers it leaves the fields
            // unchanged, and position must be inside dt's range.
            if (dt.Rows.Count > 0)
            {
                txtID.Text = dt.Rows[position][0].ToString();
                txtEntNo.Text = dt.Rows[position][1].ToString();
                dtpDate.Text = dt.Rows[position][2].ToString();
                dtpComp.Text= dt.Rows[position][3].ToString();
                txtStage.Text = dt.Rows[position][4].ToString();
                txtPrj.Text = dt.Rows[position][5].ToString();
                txtAccID.Text = dt.Rows[position][6].ToString();
                txtAccName.Text= dt.Rows[position][7].ToString();
                txtSubTotal.Text = dt.Rows[position][8].ToString();
                lblTax.Text = dt.Rows[position][9].ToString();
                txtGenWithTax.Text= dt.Rows[position][10].ToString();
                chkTax1.Checked=Convert.ToBoolean(dt.Rows[position][11].ToString());
                txtPayDown.Text= dt.Rows[position][12].ToString();
                txtOurRef.Text= dt.Rows[position][13].ToString();
                txtyourRef.Text= dt.Rows[position][14].ToString();

            }
        }
        /// <summary>
        /// Rebuilds the grid for the invoice in txtID. It loads the lines, adds rows, binds them,
        /// refreshes the totals and sizes the columns.
        /// </summary>
        public void get_last_pruch_deteles()
        {
             
            try
            {
                dataGridView1.Rows.Clear();  dataGridView1.Columns.Clear();

            }
            catch { }

            // The lines are keyed by the hidden ID box, so get_last_pruch_no has to run first to
            // put the right ID there.
            dt1 = acc.get_last_OwnerInv_deteles(txtID.Text);
            // An invoice with no lines gets two blank rows. Together with the footer row added
            // next, the grid shows three rows.
            if (dt1.Rows.Count == 0)
            {
                dt1.Rows.Add();
                dt1.Rows.Add();
                row_num(dataGridView1);
            }
            // This extra row is the footer, which every loop skips by stopping at Rows.Count - 1.
            dt1.Rows.Add();
            dataGridView1.DataSource = dt1;
            call_balance();
            auto_size_col(dataGridView1, 0);
            resize_dgv(dataGridView1);


        }
        /// <summary>
        /// Full reload. It must run before anything that formats amounts, because it fills
        /// Point_DT. It reads the options, loads all headers, moves to the last invoice, and sets
        /// the navigation buttons from that position.
        /// </summary>
        private void load()
        {
            
            Cursor.Current = Cursors.WaitCursor;
            Point_DT = gen.get_owner();
            // KeyPreview routes key presses to frmOwnerInv_KeyDown before the focused control gets
            // them.
            BringToFront(); Focus(); KeyPreview = true;
            WindowState = FormWindowState.Maximized;
            read_option();
            // The last invoice is shown first. With five invoices, position is 4 and "5" is shown,
            // Next stays disabled (5 < 5 is false), and Back and First are enabled.
            dt = acc.get_last_OwnerInv_no(); position = dt.Rows.Count - 1;
            txtPosition.Text = (position + 1).ToString();
            if (txtPosition.Text == "0") txtPosition.Text = "1";
            // With no invoices, position is -1, so the text "0" becomes "1". The edit, delete and
            // print buttons are then disabled, and the method returns before any record is loaded.
            if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
            {
                btnNext.Enabled = true; btnLastest.Enabled = true;
            }
            if (Convert.ToInt32(txtPosition.Text) > 1)
            { btnBack.Enabled = true; btnfirstest.Enabled = true; }

            if (dt.Rows.Count > 0)
            {
                btnEdit.Enabled = true;
                btnDelete.Enabled = true;
                btnPrint.Enabled = true;
                btnPrintPreviw.Enabled = true;
            }
            else
            {
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
                btnPrint.Enabled = false;btnPrintPreviw.Enabled = false;
                return;
            }
            get_last_pruch_no();
            get_last_pruch_deteles();
            resize_dgv(dataGridView1);

        }
        /// <summary>
        /// Jumps to the first invoice, enables Next and Last, and disables Back and First. Errors
        /// from loading are swallowed.
        /// </summary>
        private void btnfirstest_Click(object sender, EventArgs e)
        {
             
            try
            {
                position = 0; txtPosition.Text = Convert.ToInt32(position + 1).ToString();
                if (Convert.ToInt32(txtPosition.Text) <= position + 2)
                {
                    btnNext.Enabled = true; btnLastest.Enabled = true;
                }
                get_last_pruch_no();
                get_last_pruch_deteles();
                if (position == 0)
                {
                    btnBack.Enabled = false; btnfirstest.Enabled = false;
                }

            }
            catch { }
        }
        /// <summary>
        /// Steps back one invoice. It re-enables Next and Last, disables Back and First on reaching
        /// index 0, and then loads the record.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                position--;
                if (Convert.ToInt32(txtPosition.Text) <= position + 2)
                {
                    btnNext.Enabled = true; btnLastest.Enabled = true;
                }

                if (position == 0)
                {
                    btnBack.Enabled = false; btnfirstest.Enabled = false;
                }
                txtPosition.Text = Convert.ToInt32(position + 1).ToString();
                get_last_pruch_no();get_last_pruch_deteles();
            }
            catch { }
        }
        /// <summary>
        /// Asks for a record number and clamps it to the range 1 to the number of invoices. For
        /// example, with three invoices an entry of 7 becomes 3 and Next is disabled, while 0
        /// becomes 1 and Back is disabled.
        /// </summary>
        private void txtPosition_Click(object sender, EventArgs e)
        {
            frmGoToRecord.get_GoToRecord.lblText.Text = "الذهاب الى السجل رقم";
            frmGoToRecord.get_GoToRecord.lblText.BackColor = SystemColors.ButtonFace;
            frmGoToRecord.get_GoToRecord.lblText.ForeColor = System.Drawing.Color.Black;
            frmGoToRecord.get_GoToRecord.txt.Text = txtPosition.Text;
            frmGoToRecord.get_GoToRecord.ShowDialog();
            if (frmGoToRecord.get_GoToRecord.select == 0) return;
            txtPosition.Text = frmGoToRecord.get_GoToRecord.txt.Text;

            try
            {
                // A non-numeric entry throws here and the catch leaves the record unchanged. The
                // position box has already been overwritten with the typed text by then.
                if (!(Convert.ToInt32(txtPosition.Text) > 1))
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


                if (!(Convert.ToInt32(txtPosition.Text) < dt.Rows.Count))
                {
                    txtPosition.Text = (dt.Rows.Count).ToString();
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }


                if (Convert.ToInt32(txtPosition.Text) > 1)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }
                // The displayed number is 1-based, so position is that number minus 1 before the
                // record is loaded.
                position = Convert.ToInt32(txtPosition.Text) - 1;

                get_last_pruch_no();
                get_last_pruch_deteles();
            }
            catch { }
        }
        /// <summary>
        /// Steps forward one invoice. Back and First are enabled, and Next and Last are disabled
        /// once position reaches the last index.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                position++;
                txtPosition.Text = (Convert.ToInt32(txtPosition.Text) + 1).ToString();
                if (position > 0)
                    { btnBack.Enabled = true;btnfirstest.Enabled = true;}

                if (position >= dt.Rows.Count - 1)
                    { btnNext.Enabled = false;btnLastest.Enabled = false;}
                if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                    { btnNext.Enabled = false; btnLastest.Enabled = false; }
                get_last_pruch_no();
                get_last_pruch_deteles();

            }
            catch { }
        }
        /// <summary>
        /// Jumps to the last index of dt and sets the buttons for that end of the list.
        /// </summary>
        private void btnLastest_Click(object sender, EventArgs e)
        {
            try
            {
                position = dt.Rows.Count - 1;
                txtPosition.Text = (position + 1).ToString();
                if (position > 0) { btnBack.Enabled = true;btnfirstest.Enabled = true; }
                if (position >= dt.Rows.Count - 1) { btnNext.Enabled = false;btnLastest.Enabled = false; }
                get_last_pruch_no();
                get_last_pruch_deteles();
                if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                { btnNext.Enabled = false; btnLastest.Enabled = false; }
            }
            catch { }
        }
        //read&write
       
        private void btnNew_Click(object sender, EventArgs e)
        {/* 26 item*/
            // Permission check with item "26" and action 2. When it returns true the command
            // stops. The same check with 3 guards Edit and with 4 guards Delete.
            if (gen.UserCmdMsg("26", 2)) return;

            // Column 4 of the current user's admin row marks read-only users. They only get the
            // error message.
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                
            }
            else  
            {
                edit = 1;
                // Column 12 of the owner row decides whether a new invoice's date starts as today.
                if (Convert.ToBoolean(gen.get_owner().Rows[0][12].ToString())) dtpDate.Value = DateTime.Now;
                // Reserves a new ID and writes a header for it immediately. The invoice exists in
                // storage before Save, and the blank fields are written to it by UpdateOwnerInvNo
                // below.
                txtID.Text = acc.get_last_OwnerInv_ID().Rows[0][0].ToString();
                acc.Add_Owner_no(txtID.Text);

                txtStage.Clear();txtPrj.Clear();txtAccID.Clear();
                txtAccName.Clear();txtSubTotal.Text = ""; lblTax.Clear() ;
                txtGenWithTax.Text = ""; txtEntNo.Clear();
                txtyourRef.Clear();txtOurRef.Clear(); txtPayDown.Clear();

                try
                {
                    dataGridView1.Rows.Clear();  dataGridView1.Columns.Clear();

                }
                catch { }

                // Unbinding before the new lines are loaded drops the previous invoice's rows and
                // columns from the grid.
                dataGridView1.DataSource = null;

                dt = acc.get_last_OwnerInv_no();

                dt1 = acc.get_last_OwnerInv_deteles(txtID.Text);
                // Ten blank rows. The last one serves as the footer, so nine are editable lines.
                for (int i = 0; i < 10; i++) dt1.Rows.Add();
                dataGridView1.DataSource = dt1;
                resize_dgv(dataGridView1);
                row_num(dataGridView1);
                write();

                try
                {
                    // dt was reloaded after the new header was added, so the count points at the
                    // new record as the last one.
                    txtPosition.Text = dt.Rows.Count.ToString();
                }

                catch { txtPosition.Text = "1"; }
                call_balance();
                enable_btn();
                // Stores the freshly cleared fields against the reserved ID, so the header row
                // matches what is on screen.
                acc.UpdateOwnerInvNo(txtID.Text, txtEntNo.Text, dtpDate.Value, dtpComp.Value, txtStage.Text, txtPrj.Text, txtAccID.Text,
                                txtSubTotal.Text, lblTax.Text, txtGenWithTax.Text, chkTax1.Checked, txtPayDown.Text,txtOurRef.Text,txtyourRef.Text);
            }
        }
        /// <summary>
        /// Switches the current invoice into edit mode after the permission and read-only checks.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            /* 26 item*/
            if (gen.UserCmdMsg("26", 3)) return;

            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                
            }
            else 
            {
                // A grid without rows gets ten blank lines so there is something to type into.
                if(dataGridView1.Rows.Count==0)
                {
                    for (int i = 0; i < 10; i++) dt1.Rows.Add();
                    dataGridView1.DataSource = dt1;
                }
                dt = acc.get_last_OwnerInv_no();
                resize_dgv(dataGridView1);
                row_num(dataGridView1);edit = 1;

                enable_btn();
                write();
            } 
        }
        /// <summary>
        /// Validates and then saves. A project unknown to get_prj_in_voucher is cleared first, so
        /// an unknown or empty project and an empty invoice number both stop the save with a
        /// message.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {

            if (rec.get_prj_in_voucher(txtPrj.Text).Rows.Count == 0)
            {
                txtPrj.Clear();
            }



            if (txtPrj.Text == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "يجب تحديد اسم المشروع ";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                txtPrj.Focus();
            }
           
            else if (txtEntNo.Text == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "يجب تحديد رقم الفاتورة ";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                txtEntNo.Focus();
            }
            else
            {
                call_balance();
                if(txtEntNo.Text==string.Empty)
                    txtEntNo.Text =acc.get_last_OwnerInv_number(txtPrj.Text, chkSerial.Checked).Rows[0][0].ToString();

                call_save();
            }
        }

        /// <summary>
        /// The worker's DoWork marshals straight back to the UI thread, so save() runs inside the
        /// message loop of the modal loading dialog. ShowDialog returns once save(), or its error
        /// handler, closes that dialog.
        /// </summary>
        public void call_save()
        {
            // long save time : add thread 
            System.ComponentModel.BackgroundWorker worker = null;
            //setup the background worker
            worker = new System.ComponentModel.BackgroundWorker();
            worker.DoWork +=
                new DoWorkEventHandler(worker_DoWork);
            worker.RunWorkerAsync();
            frmLoading1.get_loading.ShowDialog();
            frmLoading1.get_loading.Update();


        }
        /// <summary>
        /// Runs save() on the UI thread through Invoke. Any exception closes the loading dialog and
        /// shows the message, so ShowDialog in call_save is released either way.
        /// </summary>
        public void worker_DoWork(Object sender, DoWorkEventArgs e)
        {
            this.Invoke((MethodInvoker)delegate ()
            {
                frmLoading1.get_loading.Update();
                try { save(); }
                catch (Exception ex)
                {
                    frmLoading1.get_loading.Close();
                    frmOK.get_Ok.lblText.Text = ex.Message;
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }


            });

        }

        /// <summary>
        /// Writes the header, deletes all stored lines for the ID, and re-inserts every non-empty
        /// line. It then reloads the record and returns to browse mode with the navigation buttons
        /// set for the saved position.
        /// </summary>
        private void save()
        {
            frmLoading1.get_loading.progressBar1.Maximum = dataGridView1.Rows.Count - 1;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار الحفظ";
            frmLoading1.get_loading.lblMax.Text = (dataGridView1.Rows.Count - 1).ToString();
            frmLoading1.get_loading.Update();

            acc.UpdateOwnerInvNo(txtID.Text, txtEntNo.Text, dtpDate.Value, dtpComp.Value, txtStage.Text, txtPrj.Text, txtAccID.Text,
                                txtSubTotal.Text, lblTax.Text, txtGenWithTax.Text, chkTax1.Checked, txtPayDown.Text, txtOurRef.Text, txtyourRef.Text);
            // Lines are replaced rather than updated, so rows that were deleted or reordered in
            // the grid are stored exactly as shown.
            acc.Delete_OwnerInv_update(txtID.Text); 
            int i = 0;
            // Stops before the footer row. A row counts as a line only when its column 1 text is
            // not empty.
            while (i < dataGridView1.Rows.Count - 1)
            {
                try
                {
                    // A failing line is reported with its 1-based number, and the loop continues
                    // with the remaining lines.
                    if (dataGridView1.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                        acc.AddOwnerInvDetales(txtID.Text, txtEntNo.Text,
                            dataGridView1.Rows[i].Cells[1].FormattedValue.ToString(),
                            dataGridView1.Rows[i].Cells[2].FormattedValue.ToString(),
                            dataGridView1.Rows[i].Cells[3].FormattedValue.ToString(),
                            dataGridView1.Rows[i].Cells[4].FormattedValue.ToString());
                }
                catch (Exception ex)
                {
                    frmOK.get_Ok.lblText.Text = "تعذر حفظ السطر " + (i + 1).ToString() + "\n" + ex.Message;
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                frmLoading1.get_loading.progressBar1.Value = i + 1;
                frmLoading1.get_loading.lblCounter.Text = (i + 1).ToString();
                frmLoading1.get_loading.Update();
                i++;
            }

            // After saving, the headers are reloaded and the same displayed position is loaded
            // again, so the screen shows what was stored.
            dt = acc.get_last_OwnerInv_no();
            position = Convert.ToInt32(txtPosition.Text) - 1; get_last_pruch_no();
            get_last_pruch_deteles();
            if (acc.get_last_OwnerInv_deteles(txtID.Text).Rows.Count > 0)
            { btnEdit.Enabled = true;btnDelete.Enabled = true; }
            edit = 0; read(); Disable_btn();
            if (position > 0) { btnBack.Enabled = true;btnfirstest.Enabled = true; }
            // Next and Last are set from the displayed number against the header count, and the
            // last check wins. With five invoices and "3" shown, both checks pass and they end
            // enabled.
            if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count - 1)
            { btnNext.Enabled = false;btnLastest.Enabled = false; }
            if (Convert.ToInt32(txtPosition.Text) <= dt.Rows.Count - 1)
            { btnNext.Enabled = true;btnLastest.Enabled = true; }
            if (position == 0) { btnBack.Enabled = false;btnfirstest.Enabled = false; }
            frmLoading1.get_loading.Close();
        }

        /// <summary>
        /// After the form is shown, it sizes the grid, replaces blank dates with today, loads data,
        /// and hides the options tab from users without permission.
        /// </summary>
        private void frmOwnerInv_Shown(object sender, EventArgs e)
        {
            auto_size_col(dataGridView1, 0);

            dateTextValidate(dtpDate); dateTextValidate(dtpComp);
            load();
            TabControl t = new TabControl();
             
            // Moving the tab page into a throwaway TabControl removes it from tabControl1 without
            // destroying it, so its option controls stay usable in code.
            if (!Convert.ToBoolean(gen.getUserSecureCmdPermission("26").Rows[0][5].ToString()))
            {
                tabPage3.Parent = t;
                tabControl1.Refresh();
            }
            
        }
        /// <summary>
        /// A picker showing "00/00/0000" or nothing is set to the current date.
        /// </summary>
        private void dateTextValidate(CompleteDateTimePicker.CompleteDateTimePickerControl dtp)
        {
            if (dtp.Text == "00/00/0000" | dtp.Text == string.Empty) dtp.Value = DateTime.Now;
        }
        /// <summary>
        /// Esc or Exit: while editing, it asks for confirmation and, on yes, drops back to browse
        /// mode with the navigation buttons reset. The record is not reloaded. While browsing it
        /// closes the form, which runs FormClosing.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    dt = acc.get_last_OwnerInv_no();
                    read(); Disable_btn();
                    position = Convert.ToInt32(txtPosition.Text) - 1;
                    if (position > 0) { btnBack.Enabled = true;btnfirstest.Enabled = true; }
                    if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count - 1)
                    { btnNext.Enabled = false;btnLastest.Enabled = false; }
                    if (Convert.ToInt32(txtPosition.Text) <= dt.Rows.Count - 1)
                    { btnNext.Enabled = true;btnLastest.Enabled = true; }
                    if (position == 0) { btnBack.Enabled = false;btnfirstest.Enabled = false; }
                    edit = 0;
                }else {  }
            }
            else   Close(); 
        }
         
        /// <summary>
        /// Appends a line to dt1 and rebinds. The new row becomes the last row, the footer, and the
        /// cursor goes to column 1 of the row above it, which is the former footer.
        /// </summary>
        private void btnAddNewRow_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                dt1.Rows.Add();
                dataGridView1.DataSource = dt1;
                dataGridView1.CurrentCell = dataGridView1[1, dataGridView1.Rows.Count - 2];
                row_num(dataGridView1);
                call_balance();
                dataGridView1.Focus();
            }

        }
        /// <summary>
        /// Removes the selected rows after confirmation but always keeps the last row as the
        /// footer. It does nothing when only that row is left.
        /// </summary>
        private void btnDelRow_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 1) return;
            frmTowBtn.get_TowBtn.lblText.Text = "الغاء سطر /اسطر ؟";
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 0) { }
            else
            {
                try
                {
                    foreach (DataGridViewRow delRow in dataGridView1.SelectedRows)
                    {
                        if (delRow.Index == dataGridView1.Rows.Count - 1) { }
                        else
                            dataGridView1.Rows.Remove(delRow);
                    }
                    row_num(dataGridView1);

                }
                catch { }
            }
        }
        private void btnDuplicate_Click(object sender, EventArgs e)
        {
            try
            {if (edit == 1)
                {
                    int ro = dataGridView1.CurrentCell.RowIndex;
                    int col = dataGridView1.CurrentCell.ColumnIndex;

                    // check if null
                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    {
                        // Moves ro up past empty cells in the column, so the value copied comes
                        // from the nearest earlier non-empty row. For example, from row 5 with
                        // rows 4 and 3 empty and row 2 holding a value, ro stops at 3 and row 2 is
                        // copied. Reaching the top throws, and the exception is swallowed.
                        if (dataGridView1.Rows[ro - 1].Cells[col].Value.ToString() == string.Empty) ro--;
                    }
                    dataGridView1.CurrentRow.Cells[col].Value = dataGridView1.Rows[ro - 1].Cells[col].Value;
                    // When copying column 1, column 2 is copied from the same source row too.
                    if (col == 1)
                    {
                        dataGridView1.CurrentRow.Cells[col].Value = dataGridView1.Rows[ro - 1].Cells[col].Value;
                        dataGridView1.CurrentRow.Cells[col + 1].Value = dataGridView1.Rows[ro - 1].Cells[col + 1].Value;
                    }

                }
            } catch { }}
        /// <summary>
        /// Inserts a blank line above the current row. It adds a row at the end, shifts the values
        /// of every row from the current one downward by one (as formatted text), and then blanks
        /// columns 1 and up of the current row.
        /// </summary>
        private void btnInertRow_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                dt1.Rows.Add();
                dataGridView1.DataSource = dt1;
                int row = dataGridView1.CurrentCell.RowIndex;

                // Copies from the bottom up so that no row is overwritten before it has been
                // moved. For example, with current row 1 and a new row 4, rows 3, 2 and 1 move
                // into 4, 3 and 2.
                for (int i = dataGridView1.RowCount - 1; i > row; i--)
                {
                    for (int j = 0; j < dataGridView1.Columns.Count; j++)
                    {
                        dataGridView1.Rows[i].Cells[j].Value = dataGridView1.Rows[i - 1].Cells[j].FormattedValue.ToString();
                    }

                }
                for (int i = 1; i < dataGridView1.Columns.Count; i++)
                {
                    dataGridView1.Rows[row].Cells[i].Value = "";
                }
                row_num(dataGridView1);
            }
        }
        private void btnDuplicateAll_Click(object sender, EventArgs e)
        {
            int ro = dataGridView1.CurrentCell.RowIndex;
            int col = dataGridView1.CurrentCell.ColumnIndex;
            try
            {
                if (edit == 1)
                {
                    // Copies the current cell's value into the same column of every row below it,
                    // to the end of the grid.
                    for (int i = ro + 1; i < dataGridView1.RowCount; i++)
                        dataGridView1.Rows[i].Cells[col].Value = dataGridView1.Rows[ro].Cells[col].Value;

                }
            }
            catch { }
        }
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
               if (edit == 1) row_up();
                row_num(dataGridView1);
            }
            catch { }
        }
        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1) row_down();
                row_num(dataGridView1);
            }
            catch { }
        }
        /// <summary>
        /// Swaps all column values of the selected row with the row above it, then moves the
        /// selection up so repeated clicks keep moving the same line. The first row is left
        /// unchanged.
        /// </summary>
        private void row_up()
        {
            if (dataGridView1.SelectedRows[0].Index != 0)
            {
                object valuetemp;
                for (int i = 0; i < dataGridView1.Columns.Count; ++i)
                {
                    //Stores the current [row and cell] value
                    valuetemp = dataGridView1[i, dataGridView1.SelectedRows[0].Index].Value;
                    //Copy the previous [row] value into the current [row and Cell]
                    dataGridView1[i, dataGridView1.SelectedRows[0].Index].Value = dataGridView1[i, dataGridView1.SelectedRows[0].Index - 1].Value;
                    //Puts the current value into the previous [row and cell]
                    dataGridView1[i, dataGridView1.SelectedRows[0].Index - 1].Value = valuetemp;
                }
                int ro = dataGridView1.SelectedRows[0].Index;
                dataGridView1.ClearSelection();
                dataGridView1.Rows[ro - 1].Selected = true;
            }
        }
        private void row_down()
        {
            // The limit is Rows.Count - 2, so the second-to-last row is never swapped into the
            // footer row.
            if (dataGridView1.SelectedRows[0].Index != dataGridView1.Rows.Count - 2)
            {
                object valuetemp;
                for (int i = 0; i < dataGridView1.Columns.Count; ++i)
                {
                    // تخزين قيمة الصف و العمود الحالي
                    valuetemp = dataGridView1[i, dataGridView1.SelectedRows[0].Index].Value;
                    // نسخ قيمة الصف التالي في الصف و العمود الحاليين
                    dataGridView1[i, dataGridView1.SelectedRows[0].Index].Value = dataGridView1[i, dataGridView1.SelectedRows[0].Index + 1].Value;
                    // وضع القيمة الحالية في الصف و العمود التاليين
                    dataGridView1[i, dataGridView1.SelectedRows[0].Index + 1].Value = valuetemp;
                }
                int ro = dataGridView1.SelectedRows[0].Index;
                dataGridView1.ClearSelection();
                dataGridView1.Rows[ro + 1].Selected = true;
            }
        }
        /// <summary>
        /// The row context menu items only click the matching toolbar buttons, so the same
        /// edit-mode checks apply.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            btnDelRow.PerformClick();
        }
        private void حشرسطرعندالمؤشرToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnInertRow.PerformClick();
        }
        private void نقلالسطرإلىأعلىToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnMoveUp.PerformClick();
        }

        private void نقلالسطرإلىأسفلToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnMoveDown.PerformClick();
        }
        /// <summary>
        /// Sums the selected rows within the current column through the shared column-sum routine.
        /// </summary>
        private void btnSumCol_Click(object sender, EventArgs e)
        {
            BL.Gen g = new BL.Gen(); g.col_sum(dataGridView1);
        }

        /// <summary>
        /// Clears the text box when its text cannot be read as a decimal.
        /// </summary>
        private void chk_numiric(TextBox  txt)
        {
           
            decimal num;
            bool isNum = decimal.TryParse(txt.Text, out num);

            if (!isNum) txt.Clear();


        }

        /// <summary>
        /// Lets the user pick the print report. The chosen name becomes the button text, which
        /// print() uses as the report name, and it is saved with the options at once.
        /// </summary>
        private void btnSelectReport_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
           
            frmPrintDialog f = new frmPrintDialog();
            f.ShowDialog();
            try
            {
                if (f.select == 1)
                {
                    btnSelectReport.Text = f.lstARReports.SelectedItem.ToString();
                    set_optons();
                }
            }
            catch { }

        }
        /// <summary>
        /// Refreshes the owner settings and saves the options. While browsing it reloads everything
        /// from the last invoice. While editing it only reapplies the column options, so unsaved
        /// lines are kept.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            Point_DT = gen.get_owner();
            btnNext.Enabled = false; btnBack.Enabled = false;
            btnLastest.Enabled = false; btnfirstest.Enabled = false;
            set_optons();
            if (edit == 0) load();
            else
                read_col_option();
            tabControl1.SelectedIndex = 0;
            auto_size_col(dataGridView1, 0);
        }

        /// <summary>
        /// Clears both account boxes when the typed code matches no account.
        /// </summary>
        private void txtAccID_Leave(object sender, EventArgs e)
        {
            if (rec.Search_acc_name(txtAccID.Text).Rows.Count == 0)
            {
                txtAccID.Clear();
                txtAccName.Clear();
            }
        }

        /// <summary>
        /// Clears the project box when the name is not found by get_prj_in_voucher, which is the
        /// same check used by Save.
        /// </summary>
        private void txtPrj_Leave(object sender, EventArgs e)
        {
            if (rec.get_prj_in_voucher(txtPrj.Text).Rows.Count == 0)
            {
                txtPrj.Clear();
            }
        }
         
        /// <summary>
        /// Deletes the current invoice after the permission, read-only and confirmation checks,
        /// then shows the previous invoice.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        { /* 26 item*/
            if (gen.UserCmdMsg("26", 4)) return;

            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                
            }
            else { 
            frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا حذف الفاتورة الحالية";
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 1)
            {
                acc.DeleteOwnerInv(txtID.Text);

                // Steps back to the invoice before the deleted one. When the first invoice is
                // deleted and others remain, position -1 is raised to 0 and "1" is shown.
                position--;
                txtPosition.Text = (position + 1).ToString();
                gen.update_all_balance();
                dt = acc.get_last_OwnerInv_no();
                if (position < 0 && dt.Rows.Count > 0) { position = 0; txtPosition.Text = "1"; }
                // When the last invoice is gone, the display falls back to "1" and edit, delete
                // and print are disabled. get_last_pruch_no then changes nothing because dt is
                // empty.
                if (!(Convert.ToInt32(txtPosition.Text) > 0))
                {
                    txtPosition.Text = "1";
                    btnEdit.Enabled = false; btnDelete.Enabled = false;
                    btnPrint.Enabled = false; btnPrintPreviw.Enabled = false;
                }
                if (position > 0) { btnBack.Enabled = true; btnfirstest.Enabled = true; }
                if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count - 1)
                { btnNext.Enabled = false;btnLastest.Enabled = false; }
                if (Convert.ToInt32(txtPosition.Text) <= dt.Rows.Count - 1)
                { btnNext.Enabled = true;btnLastest.Enabled = true; }
                if (position == 0) { btnBack.Enabled = false;btnfirstest.Enabled = false; }

               
                try
                {
                   
                    get_last_pruch_no();
                    get_last_pruch_deteles();

                }
                catch { }


            }
            }
        }

        /// <summary>
        /// Shows the printer selection dialog and prints only when it returns select == 1.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            PrintMode = "print";
            frmSelectPrenter.get_SelectPrenter.ShowDialog();
            if (frmSelectPrenter.get_SelectPrenter.select == 1)
                callPrint();
        }
        public void callPrint()
        {
            // Column 0 of getFastReportRpt chooses the printing path. False uses the Access report
            // through a background worker, the same way save runs. True builds a FastReport
            // directly and shows a message if that fails.
            if (!Convert.ToBoolean(gen.getFastReportRpt().Rows[0][0].ToString()))
            {
                // long save time : add thread 
                System.ComponentModel.BackgroundWorker worker = null;
                //setup the background worker
                worker = new System.ComponentModel.BackgroundWorker();
                worker.DoWork +=
                    new DoWorkEventHandler(Print_DoWork);
                worker.RunWorkerAsync();
                frmLoading1.get_loading.Visible = false; frmLoading1.get_loading.ShowDialog();
                frmLoading1.get_loading.Update();
            }
            else
            {
                try
                {
                    PrintFastReport();
                }
                catch
                {
                    frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
            }
        }
        /// <summary>
        /// Runs print() on the UI thread. The loading dialog is closed whether print succeeds or
        /// not, which releases ShowDialog in callPrint.
        /// </summary>
        public void Print_DoWork(Object sender, DoWorkEventArgs e)
        {
            this.Invoke((MethodInvoker)delegate ()
            {

                try
                {
                    print();
                }
                catch
                {
                    frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                frmLoading1.get_loading.Close();

            });
           

        }
        /// <summary>
        /// Doubles single quotes so text can sit inside a quoted SQL literal. For example, O'Neil
        /// becomes O''Neil, and null becomes an empty string.
        /// </summary>
        private string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
        /// <summary>
        /// Access printing path. It clears the Print table, inserts one row per grid line with the
        /// header, totals and words repeated, and then opens the chosen Access report to print or
        /// preview it.
        /// </summary>
        private void print()
        { 
           string reportName = ""; string Arabic = ""; string English = ""; 
            string Company_NameAR = " "; string Company_NameENG = " ";
            string PoBox = " "; string Tel = "";string prjEnd = "";

            // Customer columns 0 to 2 and project columns 2 and 1 fill the company and project
            // fields. A failed lookup leaves the default values.
            try
            {
                if (txtAccID.Text != string.Empty)
                {
                    Company_NameAR = gen.get_cast_info_to_print(txtAccID.Text).Rows[0][0].ToString();
                    Company_NameENG = gen.get_cast_info_to_print(txtAccID.Text).Rows[0][1].ToString();
                    PoBox = gen.get_cast_info_to_print(txtAccID.Text).Rows[0][2].ToString();
                }
                if (txtPrj.Text != string.Empty)
                {
                    prjEnd = prj.getPrjDelToPrint(txtPrj.Text).Rows[0][2].ToString();
                    Tel = prj.getPrjDelToPrint(txtPrj.Text).Rows[0][1].ToString();

                }
            }
            catch { }
            //progress bar
            frmLoading1.get_loading.progressBar1.Maximum = dataGridView1.Rows.Count - 1;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار تجهيز التقرير";
            frmLoading1.get_loading.lblMax.Text = (dataGridView1.Rows.Count - 1).ToString();
            frmLoading1.get_loading.Update();
            //end
            Microsoft.Office.Interop.Access.Application oAccess = new Microsoft.Office.Interop.Access.Application();

            BL.Gen print = new BL.Gen();
            reportName = btnSelectReport.Text;
            DataAccessLayer1 DataClass = new DataAccessLayer1();
            List<BL.CurrencyInfo> _currencies = new List<BL.CurrencyInfo>();
            _currencies.Add(new BL.CurrencyInfo(BL.CurrencyInfo.Currencies1.Gencurrency));
            BL.ToWord toWord;
            // net total in words
            try
            {
                // Here the variable named Arabic holds the net total in words, and English holds
                // the tax in words. chkEnglish picks the language for both.
                toWord = new BL.ToWord(Convert.ToDecimal(txtGenTotal.Text), _currencies[0]);

                if(!chkEnglish.Checked) Arabic = toWord.ConvertToArabic(); else Arabic = toWord.ConvertToEnglish();
               
            }
            catch { }
            // tax in words
            try
            {
                toWord = new BL.ToWord(Convert.ToDecimal(lblTax.Text), _currencies[0]);//more options
                if (!chkEnglish.Checked) English = toWord.ConvertToArabic(); else English = toWord.ConvertToEnglish();
          }
            catch { }
            print.add_owner_to_rep();
            try
            {
                // If the data connection cannot be opened, the Access instance is closed and quit,
                // and nothing is printed.
                DataClass.open();
            }
            catch { oAccess.CloseCurrentDatabase(); oAccess.Quit(AcQuitOption.acQuitSaveNone); oAccess = null; return; }
            // Print is emptied first, so the report sees only this invoice's lines.
            DataClass.ExecuteCommand("DELETE FROM Print");
            for (int i = 0; i < dataGridView1.RowCount - 1; i++)
            {

                // One row per grid line, stopping before the footer. F1 to F4 come from line
                // columns 1 to 4, and F5 to F24 repeat the header, totals, words, company and
                // project values.
                DataClass.ExecuteCommand("INSERT INTO"
               + " Print(F1,F2,F3,F4,F5,F6,F7,F8,F9,F10,F11,F12,F13,"
               + "F14,F15,F16,F17,F18,F19,F20,F21,F22,F23,F24)"
               + "VALUES('" + SqlText(dataGridView1.Rows[i].Cells[1].Value.ToString()) + "','"
               + SqlText(dataGridView1.Rows[i].Cells[2].Value.ToString()) + "','" + SqlText(dataGridView1.Rows[i].Cells[3].Value.ToString()) + "','"
               + SqlText(dataGridView1.Rows[i].Cells[4].Value.ToString()) + "','" + SqlText(txtAccName.Text) + "','" + SqlText(txtPrj.Text) + "','"
               + SqlText(dtpDate.Text) + "','" + SqlText(txtEntNo.Text) + "','" + SqlText(txtStage.Text) + "','"
               + SqlText(dtpComp.Text) + "','" + SqlText(txtSubTotal.Text) + "','" + SqlText(lblTax.Text) + "','"
               + SqlText(txtGenWithTax.Text) + "','" + SqlText(Arabic) + "','" + SqlText(Company_NameAR) + "','" + SqlText(Company_NameENG) + "','"
               + SqlText(PoBox) + "','" + SqlText(txtPayDown.Text) + "','" + SqlText(txtGenTotal.Text) + "','"
               + SqlText(txtOurRef.Text) + "','" + SqlText(txtyourRef.Text) + "','" + SqlText(prjEnd) + "','" + SqlText(Tel) + "','" + SqlText(English) + "')");


                frmLoading1.get_loading.progressBar1.Value = i + 1;
                frmLoading1.get_loading.lblCounter.Text = (i + 1).ToString();
                frmLoading1.get_loading.Update();
            }
            DataClass.close();
            if (PrintMode == "print")
            {
                oAccess.OpenCurrentDatabase(ALTENIX.Properties.Settings.Default.reportDir.Trim(), false, "");
                oAccess.DoCmd.OpenReport(reportName, AcView.acViewPreview, Type.Missing, Type.Missing, AcWindowMode.acWindowNormal, Type.Missing);
                oAccess.Visible = false;
                try
                {
                    // The copy count comes from the printer dialog's text box. A non-numeric count
                    // throws, and the exception is swallowed.
                    for (int i = 0; i < Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text); i++)
                        oAccess.DoCmd.PrintOut(AcPrintRange.acPrintAll
                           , Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcPrintQuality.acHigh, Type.Missing, Type.Missing);
                }
                catch { }
                // After printing, the database is closed and Access quits without saving.
                oAccess.CloseCurrentDatabase(); oAccess.Quit(AcQuitOption.acQuitSaveNone); oAccess = null;
            }
            else
            {
                // Preview leaves Access open, visible and maximized, so the user can read the
                // report.
                oAccess.OpenCurrentDatabase(ALTENIX.Properties.Settings.Default.reportDir.Trim(), false, "");
                oAccess.Visible = true;
                oAccess.DoCmd.OpenReport(reportName, AcView.acViewPreview, Type.Missing, Type.Missing, AcWindowMode.acWindowNormal, Type.Missing);
                oAccess.DoCmd.Maximize();
            }

        }
        /// <summary>
        /// Sets the preview mode string and prints without asking for a printer.
        /// </summary>
        private void btnPrintPreviw_Click(object sender, EventArgs e)
        {
            PrintMode = "prevew";
            callPrint();
        }

        /// <summary>
        /// Recalculates the net total on every key, after clearing a payment that is not a number.
        /// </summary>
        private void txtPayDown_KeyUp(object sender, KeyEventArgs e)
        {
            chk_numiric(txtPayDown);
            call_balance();
        }

        private void chkTax1_CheckedChanged(object sender, EventArgs e)
        {
            call_balance();
        }

        /// <summary>
        /// Reformats the payment with the owner's decimal digits when focus leaves the box.
        /// </summary>
        private void txtPayDown_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtPayDown);

            txtPayDown.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtPayDown.Text));
        }

        /// <summary>
        /// The tax percent accepts whole numbers only. For example, "15" is kept and "7.5" is
        /// cleared.
        /// </summary>
        private void lblTaxPercent_Leave(object sender, EventArgs e)
        {
            chk_Int(lblTaxPercent);
        }
        private void chk_Int(TextBox txt)
        {
            int num;
            bool isNum = int.TryParse(txt.Text, out num);

            if (!isNum) txt.Clear();
        }

        /// <summary>
        /// Opens the FastReport template screen for voucher "PrjOwnerInv", book "1".
        /// </summary>
        private void btnFastReprt_Click(object sender, EventArgs e)
        {
            frmFastReportVoucher frm = new frmFastReportVoucher();
            frm.voucher = "PrjOwnerInv";
            frm.book = "1";
            frm.RptNum1 = true;
            frm.lblRbtTitle1.Text = "الفاتورة";

            frm.ShowDialog();
        }

        /// <summary>
        /// Rewinds the stream and reads it back with code page 28591 (ISO-8859-1), which maps each
        /// byte to exactly one char. The bytes can then be recovered unchanged later.
        /// </summary>
        public string ReadToEnd(MemoryStream BASE)
        {
            BASE.Position = 0;
            StreamReader reader = new StreamReader(BASE, System.Text.Encoding.GetEncoding(28591), false);
            return reader.ReadToEnd();
        }
        /// <summary>
        /// Appends one TLV record to QRResult. The value is UTF-8 encoded and written with its tag
        /// through the TLV library, and the resulting bytes are added as one-char-per-byte text.
        /// </summary>
        private void EnqryptQR(uint TagNum, string TagValue)
        {
            MemoryStream ms = new MemoryStream();
            byte[] b = System.Text.Encoding.UTF8.GetBytes(TagValue);
            Greensoft.TlvLib.TlvEncoding.WriteTlv(ms, TagNum, b);
            QRResult += ReadToEnd(ms);
        }

        /// <summary>
        /// Builds a flat table with one row per invoice line, repeating the header, company
        /// details, totals, amounts in words and QR text on every row. The table goes to the
        /// FastReport template under the name "ALTENIX".
        /// </summary>
        private void PrintFastReport()
        {
            Cursor.Current = Cursors.WaitCursor;
            DataTable dtOwner = new DataTable();
            dtOwner = gen.get_owner();
            FastReport.Report report = new FastReport.Report();
            DataTable dt = new DataTable();
            DataTable dtlogo = new DataTable();
            dtlogo = gen.get_logo();
            string strAppDir = "";
            // Any old logo.png in the working directory is removed. A new one is written only when
            // the owner has a stored logo.
            try
            {
                if (File.Exists("logo.png"))
                    File.Delete("logo.png");
            }
            catch { }
            try
            {
                if (dtlogo.Rows[0][0] != DBNull.Value)
                {
                    byte[] imgBytes = (byte[])dtlogo.Rows[0][0];
                    MemoryStream ms = new MemoryStream(imgBytes);
                    FileStream fs = new FileStream("logo.png", FileMode.Create, FileAccess.Write);
                    ms.WriteTo(fs);
                    fs.Close();
                    ms.Close();
                }
            }
            catch { }
            try
            {
                // The template receives the logo file's path under the application base directory,
                // not the image itself.
                strAppDir = AppDomain.CurrentDomain.BaseDirectory + "\\" + "logo.png";
            }
            catch { }

            string Arabic = "";
            string English = "";
            List<BL.CurrencyInfo> _currencies = new List<BL.CurrencyInfo>();
            _currencies.Add(new BL.CurrencyInfo(BL.CurrencyInfo.Currencies1.Gencurrency));
            BL.ToWord toWord;
            // tax in words
            try
            {
                toWord = new BL.ToWord(Convert.ToDecimal(lblTax.Text), _currencies[0]);
                // In this method Arabic holds the tax in words and English holds the net total,
                // the reverse of print(). The second test runs after the first and wins. For
                // example, with language "ar" and chkEnglish checked, the English wording is kept.
                if (Properties.Settings.Default.language == "ar" || !chkEnglish.Checked)
                    Arabic = toWord.ConvertToArabic();
                if (Properties.Settings.Default.language == "en" || chkEnglish.Checked)
                    Arabic = toWord.ConvertToEnglish();
            }
            catch { }
            // net total in words
            try
            {
                toWord = new BL.ToWord(Convert.ToDecimal(txtGenTotal.Text), _currencies[0]);//more options
                if (Properties.Settings.Default.language == "ar" || !chkEnglish.Checked)
                    English = toWord.ConvertToArabic();
                if (Properties.Settings.Default.language == "en" || chkEnglish.Checked)
                    English = toWord.ConvertToEnglish();
            }
            catch { }
            //TLV start
            QRResult = "";

            // Five records, tags 1 to 5: owner row columns 0 and 15, the invoice date joined to
            // the current short time with "T", the total with tax, and the tax.
            EnqryptQR(1, dtOwner.Rows[0][0].ToString());
            EnqryptQR(2, dtOwner.Rows[0][15].ToString());
            EnqryptQR(3, dtpDate.Text + "T" + DateTime.Now.ToShortTimeString());
            EnqryptQR(4, txtGenWithTax.Text);
            EnqryptQR(5, lblTax.Text);

            // The joined records are turned back into their bytes and then Base64. That text is what the
            // template receives in the QRCode column.
            var qrBytes = System.Text.Encoding.GetEncoding(28591).GetBytes(QRResult);//convert bytes to base64string
            QRResult = Convert.ToBase64String(qrBytes);

            //TLV end

            dt.Rows.Clear();  dt.Columns.Clear();

            dt.Columns.Add("اسم المنشأة عربي Company Name Arabic", typeof(string));
            dt.Columns.Add("اسم المنشأة انجليزي Company Name English", typeof(string));
            dt.Columns.Add("التلفون Tel", typeof(string));
            dt.Columns.Add("الفاكس Fax", typeof(string));
            dt.Columns.Add("العنوان عربي Adress Arabic", typeof(string));
            dt.Columns.Add("العنوان انجليزي Adress Engilish", typeof(string));
            dt.Columns.Add("صندوق البريد PoBox", typeof(string));
            dt.Columns.Add("الرقم الضريبي Tax No", typeof(string));

            dt.Columns.Add("شعار المنشأة Logo", typeof(string));
            dt.Columns.Add("المستخدم الحالي Current user", typeof(string));
            dt.Columns.Add("كيو ار كود QRCode", typeof(string));

            dt.Columns.Add("التاريخ Date", typeof(string));
            dt.Columns.Add("الرقم No", typeof(string));
            dt.Columns.Add("رمز الحساب AccID", typeof(string));
            dt.Columns.Add("اسم الحساب AccName", typeof(string));
            dt.Columns.Add("المشروع Project", typeof(string));
            dt.Columns.Add("رقم الدفعة Stage No", typeof(string));
            dt.Columns.Add("تاريخ الانجاز Completion date", typeof(string));
            dt.Columns.Add("رقمنا المرجعي Our reference number", typeof(string));
            dt.Columns.Add("رقمكم المرجعي Your reference number", typeof(string));

            dt.Columns.Add("التفاصيل Details", typeof(string));
            dt.Columns.Add("التفاصيل1 Details1", typeof(string));
            dt.Columns.Add("التفاصيل2 Details2", typeof(string));
            dt.Columns.Add("القيمة Amount", typeof(string));
            dt.Columns.Add("المحموع Total", typeof(string));
            dt.Columns.Add("الضريبة Tax", typeof(string));
            dt.Columns.Add("الاجمالي مع الضريبة Total with tax", typeof(string));
            dt.Columns.Add("الدفعات المسددة Payments paid", typeof(string));
            dt.Columns.Add("صافي الفاتورة Net bill", typeof(string));
            dt.Columns.Add("التفقيط Spotting", typeof(string));
            dt.Columns.Add("التفقيط1 Spotting1", typeof(string));
            // One data row per grid line, stopping before the footer. Every row repeats the
            // company, header, totals, words and QR text, so the template can print them from any
            // row.
            for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
            {
                dt.Rows.Add();

                dt.Rows[i]["اسم المنشأة عربي Company Name Arabic"] = dtOwner.Rows[0][0].ToString();
                dt.Rows[i]["اسم المنشأة انجليزي Company Name English"] = dtOwner.Rows[0][1].ToString();
                dt.Rows[i]["التلفون Tel"] = dtOwner.Rows[0][2].ToString();
                dt.Rows[i]["الفاكس Fax"] = dtOwner.Rows[0][3].ToString();
                dt.Rows[i]["العنوان عربي Adress Arabic"] = dtOwner.Rows[0][4].ToString();
                dt.Rows[i]["العنوان انجليزي Adress Engilish"] = dtOwner.Rows[0][5].ToString();
                dt.Rows[i]["صندوق البريد PoBox"] = dtOwner.Rows[0][6].ToString();
                dt.Rows[i]["الرقم الضريبي Tax No"] = dtOwner.Rows[0][15].ToString();

                // The column names and the "ALTENIX" registration name are what the template binds
                // to, so renaming either breaks the template's fields.
                dt.Rows[i]["شعار المنشأة Logo"] = strAppDir;
                dt.Rows[i]["المستخدم الحالي Current user"] = ALTENIX.Properties.Settings.Default.User;
                dt.Rows[i]["كيو ار كود QRCode"] = QRResult;

                dt.Rows[i]["التاريخ Date"] = dtpDate.Text;
                dt.Rows[i]["الرقم No"] = txtEntNo.Text;
                dt.Rows[i]["رمز الحساب AccID"] = txtAccID.Text;
                dt.Rows[i]["اسم الحساب AccName"] = txtAccName.Text;
                dt.Rows[i]["المشروع Project"] = txtPrj.Text;
                dt.Rows[i]["رقم الدفعة Stage No"] = txtStage.Text;
                dt.Rows[i]["تاريخ الانجاز Completion date"] = dtpComp.Text;
                dt.Rows[i]["رقمنا المرجعي Our reference number"] = txtOurRef.Text;
                dt.Rows[i]["رقمكم المرجعي Your reference number"] = txtyourRef.Text;

                dt.Rows[i]["التفاصيل Details"] = dataGridView1.Rows[i].Cells[1].FormattedValue.ToString();
                dt.Rows[i]["التفاصيل1 Details1"] = dataGridView1.Rows[i].Cells[2].FormattedValue.ToString();
                dt.Rows[i]["التفاصيل2 Details2"] = dataGridView1.Rows[i].Cells[3].FormattedValue.ToString();
                dt.Rows[i]["القيمة Amount"] = dataGridView1.Rows[i].Cells[4].FormattedValue.ToString();

                dt.Rows[i]["المحموع Total"] = txtSubTotal.Text;
                dt.Rows[i]["الضريبة Tax"]=lblTax.Text;
                dt.Rows[i]["الاجمالي مع الضريبة Total with tax"]=txtGenWithTax.Text;
                dt.Rows[i]["الدفعات المسددة Payments paid"] =txtPayDown.Text;
                dt.Rows[i]["صافي الفاتورة Net bill"]=txtGenTotal.Text;
                dt.Rows[i]["التفقيط Spotting"] = Arabic;
                dt.Rows[i]["التفقيط1 Spotting1"] = English;


            }
            // The template file name comes from row 0 of getFastReportVoucher("PrjOwnerInv", "1")
            // and is looked for in the FastReport folder under the application directory.
            report.Load(AppDomain.CurrentDomain.BaseDirectory + "\\" + "FastReport\\" + gen.getFastReportVoucher("PrjOwnerInv", "1").Rows[0][0].ToString());
             
            report.RegisterData(dt, "ALTENIX");

            report.PrintSettings.ShowDialog = false;
            // Printing skips the print dialog and uses the copy count from the printer selection
            // dialog.
            if (PrintMode == "print")
            { report.PrintSettings.Copies = Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text); report.Print(); }
            // Preview prepares the report into the preview control of a new window and shows it
            // without blocking. Its print button will show the print dialog.
            if (PrintMode == "prevew")
            {
                frmFastReportPrintPrevew f = new frmFastReportPrintPrevew();

                report.PrintSettings.ShowDialog = true;
                report.Preview = f.preview1;
                report.Prepare();
                report.ShowPrepared();
                f.Show();
            }
        }
        /// <summary>
        /// The invoice number accepts whole numbers only. Any other text is cleared when focus
        /// leaves the box.
        /// </summary>
        private void txtEntNo_Leave(object sender, EventArgs e)
        {
            chk_Int(txtEntNo);
        }
    }
}
