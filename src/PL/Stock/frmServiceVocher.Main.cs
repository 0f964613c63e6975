/*
 * Keeps the service invoice form's shared state and the grid and account helpers its other parts
 * call. get_last_pruch_deteles loads the lines of the invoice in txtLastIntID, pads them with
 * blank rows, binds them to DGV_voucher and hands the grid to resize_dgv. resize_dgv locks the
 * grid through read, shows or hides the option columns from the two checkboxes, then sizes the
 * columns with auto_size_col. write reopens only the columns a user may type in, so it must follow
 * read to put the grid into editing. grt_acc_info fills four account id and name pairs for the
 * book in txtBookNo, falling back to general settings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.Properties;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// The service invoice's state, constructor and grid helpers, which its other parts use (as in
    /// the sales invoice frmSalesVoucher and the sales return).
    /// </summary>
    public partial class frmServiceVocher : Form
    {
        // Command-permission columns UserCmdMsg reads (2: add).
        static class ModuleType { public const int ServiceInvoice = 2; }
        static class Permissions { public const int Duplicte = 2; }

        // The lines grid (get_last_service_deteles): 0 row, 1 item, 2 quantity, 3 price, 4 value, 5 row
        // discount, 6 tax factor, 7 tax amount, 8 net with tax, 9 remarks, 10 tax type, 11 item type, 12 item id.
        int PrdID = 1, Qty = 2, Price = 3, value = 4, RowDescount1 = 5, TaxFaxtor = 6, TaxAmount1 = 7, NetWTax1 = 8;
        /// <summary>
        /// Indexed by the item-type value shown in column 11; the third entry is empty.
        /// </summary>
        string[] ItemType = new string[3] { "سلعة", "خدمة", "" };

        ServiceVoucher acc = new ServiceVoucher();
        string cashPay = "", CashAccID = "", CashRet = "", CashDes = "";
        frmCashPay CashPay = new frmCashPay();
        frmDocNovigatAttach DocNovigatAttach = new frmDocNovigatAttach();
        private ALTENIX.BL.EinvoiceCls Einvoice = new BL.EinvoiceCls();
        string FixValue1;
        string FixValue2;
        string FixValue3;
        string FixValue4;
        string FixValue5;
        bool IsFallScreen = false;
        bool IsShow = false;
        string Item_orgin = "";
        string PercentValue1;
        string PercentValue2;
        string PercentValue3;
        string PercentValue4;
        string PercentValue5;
        DataTable Point_DT = new DataTable();
        string PorFix1;
        string PorFix2;
        string PorFix3;
        string PorFix4;
        string PorFix5;
        string PrintMode = "";
        private string QRResult = "";
        private double RDescValue = 0;
        bool TaxTotal = true;
        string TaxType1;
        string TaxType2;
        string TaxType3;
        string TaxType4;
        string TaxType5;
        string amt1 = "", amt2 = "", amt3 = "", amt4 = "", amt5 = "", amt6 = "", amt7 = "";
        ALTENIX.BL.Gen book = new ALTENIX.BL.Gen();
        ALTENIX.BL.Coast cst = new ALTENIX.BL.Coast();
        int dgvW, dgvH, dgvLocX, dgvLocY;
        DataTable dt = new DataTable();
        DataTable dt1 = new DataTable();
        public int edit = 0;
        int error = 0;
        ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
        public int mode = 0;
        public int position = 0;
        ALTENIX.BL.Product prd = new Product();
        bool printGroup = false;
        private bool printed=false;
        ALTENIX.BL.records rec = new ALTENIX.BL.records();
        private ALTENIX.BL.VoucherSetting set = new VoucherSetting();
        ALTENIX.BL.Gen set1 = new ALTENIX.BL.Gen();
        int stopCol = 0;
        ALTENIX.BL.Stor str = new ALTENIX.BL.Stor();
        DataTable summry = new DataTable();
        int tabH;
        int tabW;
        int tabxL;
        int tabyL;
        bool tax1Enable = false;
        bool tax2Enable = false;
        bool tax3Enable = false;
        bool tax4Enable = false;
        bool tax5Enable = false;
        DataTable taxDT = new DataTable();
        string taxFactor1 = "";
        string taxID1 = "";
        string taxID2 = "";
        string taxID3 = "";
        string taxID4 = "";
        string taxID5 = "";
        int type = 0;

        public frmServiceVocher()
        {
            InitializeComponent();
            new ToolTripText() { frm = this, tip = toolTip1 }.Apply_toolTip();
            // DoubleBuffered is protected on Control, so reflection is the only way to set it on
            // an existing grid; it reduces flicker while many cells repaint.
            typeof(Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(DGV_voucher, true, null);
        }

        private void read()
        {
            DGV_voucher.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // Every column is locked, including the ones write later reopens, so browsing a saved
            // invoice cannot change it.
            for (int i = 0; i < DGV_voucher.Columns.Count; i++)
                DGV_voucher.Columns[i].ReadOnly = true;
        }

        private void write()
        {
            DGV_voucher.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            // Only item, quantity, price, row discount and remarks (column 9) become editable;
            // value, tax and net columns stay read-only as read left them.
            DGV_voucher.Columns[PrdID].ReadOnly = false;
            DGV_voucher.Columns[Qty].ReadOnly = false;
            DGV_voucher.Columns[Price].ReadOnly = false;
            DGV_voucher.Columns[RowDescount1].ReadOnly = false;
            DGV_voucher.Columns[9].ReadOnly = false;
        }

        // The option columns: 10 tax type, 11 item type.
        void read_col_option()
        {
            DGV_voucher.Columns[10].Visible = chkTaxType.Checked;
            DGV_voucher.Columns[11].Visible = chkPrdType.Checked;
            // Column 12, the item id, is always hidden whatever the checkboxes say.
            DGV_voucher.Columns[12].Visible = false;
        }

        /// <summary>Stretches the visible columns but col to the grid's width; col sizes to its content.</summary>
        private void auto_size_col(DataGridView dgv, int col)
        {
            if (dgv.ColumnCount == 0) return;
            int others = 0, count = 0;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                dgv.Columns[i].MinimumWidth = 2;
                // Each column is measured by its displayed cells and then frozen at that width
                // with AutoSizeMode None, so the widening below can add to it.
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                int k = dgv.Columns[i].Width;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[i].Width = k;
                if (dgv.Columns[i].Visible && i != col) { others += k; count++; }
            }
            // When the visible rows are taller than the grid a vertical scrollbar takes part of
            // the width, so its width is held back from the spare space.
            int h = dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible) ? SystemInformation.VerticalScrollBarWidth : 0;
            // Example: a grid 800 wide, five other visible columns totalling 500, column col at 50
            // and no scrollbar gives spare 250, so each other column grows by 50; integer division
            // drops any remainder.
            int spare = dgv.Width - others - dgv.Columns[col].Width - h;
            // With no room left, or no other visible column, the widths stay as measured and col
            // stays frozen rather than auto-sized.
            if (spare < 0 || count == 0) return;
            for (int i = 0; i < dgv.Columns.Count; i++)
                if (dgv.Columns[i].Visible && i != col)
                    dgv.Columns[i].Width += spare / count;
            dgv.Columns[col].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
        }

        private void resize_dgv(DataGridView dgv)
        {
            foreach (DataGridViewColumn c in dgv.Columns)
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            read();
            read_col_option();
            dgv.RowTemplate.Height = 25;
            // Runs after read_col_option so the measurement uses the final column visibility;
            // get_last_pruch_deteles sizes once before this, while visibility may still differ.
            auto_size_col(dgv, 0);
        }

        private void row_num(DataGridView dgv)
        {
            foreach (DataGridViewRow r in dgv.Rows)
                r.Cells[0].Value = (r.Index + 1).ToString();
        }

        /// <summary>The shown invoice's lines, with one blank row after them (three for an empty invoice).</summary>
        public void get_last_pruch_deteles()
        {
            dt1 = acc.get_last_service_deteles(txtLastIntID.Text);
            // An empty invoice gets two extra blank rows here plus the one added below, giving
            // three rows to type into.
            if (dt1.Rows.Count == 0)
            {
                dt1.Rows.Add();
                dt1.Rows.Add();
                row_num(DGV_voucher);
            }
            // One trailing blank row is always added, so a loaded invoice has room for a new line.
            dt1.Rows.Add();
            DGV_voucher.DataSource = dt1;
            call_balance();
            auto_size_col(DGV_voucher, 0);
            resize_dgv(DGV_voucher);
        }

        /// <summary>
        /// The book's accounts (get_Acc_setting_in_vocher, slots 0 cash, 1 sales, 2 discount, 3 the
        /// discount's counter account, as set_optons writes them); an empty slot takes the general
        /// account setting (1 cash, 2 sales, 3 discount).
        /// </summary>
        private void grt_acc_info()
        {
            // Rows are read by position: row i holds the id in column 0 and the name in column 1
            // for slot i.
            DataTable info = rec.get_Acc_setting_in_vocher("ServiceVoucher", txtBookNo.Text);
            TextBox[] ids = { txtCashID, txtSalesID, txtDescounID, txtRDescounID };
            TextBox[] accNames = { txtCashName, txtSalesName, txtDescounName, txtRDescounName };
            // Slots 2 and 3 both fall back to general setting 3, so the discount and its counter
            // account share one default.
            string[] general = { "1", "2", "3", "3" };
            for (int i = 0; i < ids.Length; i++)
            {
                // A slot is taken from the book only when that row exists and its name is not
                // empty; otherwise the general setting is fetched, e.g. a missing row 1 yields
                // setting 2 for the sales pair.
                DataTable row = info.Rows.Count > i && info.Rows[i][1].ToString() != string.Empty ? null : rec.get_acc_setting(general[i]);
                // If the general setting also has no row, both id and name are left empty.
                ids[i].Text = row == null ? info.Rows[i][0].ToString() : (row.Rows.Count > 0 ? row.Rows[0][0].ToString() : "");
                accNames[i].Text = row == null ? info.Rows[i][1].ToString() : (row.Rows.Count > 0 ? row.Rows[0][1].ToString() : "");
            }
        }
    }
}
