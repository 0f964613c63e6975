/*
 * Shows a warehouse movement statement for a product in a read-only grid, with an embedded search
 * form on the left that supplies every filter. When the form is shown, load() restores the saved
 * display options and docks the search form. The reload button hands the work to a
 * BackgroundWorker and holds the UI with a modal loading dialog. The worker reads the search
 * fields through Invoke, queries StockStatment.WareHoseHistory and binds the result. It then
 * computes totals, sets column captions and visibility and sizes the columns, and closes the
 * dialog. The display options are written back when the form closes, and a static field keeps one
 * shared instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Linq;

namespace ALTENIX.PL.StockStatment {

    public partial class frmWareHouseHestory : Form {

        #region MyRegion
        /// <summary>
        /// Product id and name, copied into the search form's product fields by load() before the
        /// search form is shown.
        /// </summary>
        public string PrdID;
        public string PrdName;
        #endregion
        /// <summary>
        /// Cost method code: "1" when rdbAvg is checked, "2" when rdbLastPrice is checked. It is
        /// restored by read_option, refreshed by get_selected_rdb and passed first to
        /// WareHoseHistory.
        /// </summary>
        string select = "0";
        /// <summary>
        /// When 0, Shown runs a reload at once and starts the resize timer.
        /// </summary>
        public int stat = 1;
        ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
        ALTENIX.BL.StockStatment str = new ALTENIX.BL.StockStatment();
        /// <summary>
        /// True while the search panel is expanded; btnSwtch_Click flips it.
        /// </summary>
        bool IsShow = true;
        /// <summary>
        /// Result of the last query, filled on the worker thread and bound to the grid on the UI
        /// thread.
        /// </summary>
        DataTable dt = new DataTable();
        ALTENIX.BL.AccStatment acc = new ALTENIX.BL.AccStatment();
        public frmSearchOption search = new frmSearchOption();
        /// <summary>
        /// amt1..amt9 hold the formatted totals painted into the last grid row, columns 0-8. The
        /// other strings are header captions, set in resize_dgv only when the language setting is
        /// "ar"; otherwise they keep their default null.
        /// </summary>
        private string amt1,amt2,amt3,amt4,amt5,amt6,amt7,amt8,amt9, price,Cost,In,Out,Balance, BalanceValue;
        /// <summary>
        /// Shared instance, cleared on close so that the next access builds a new form.
        /// </summary>
        public static frmWareHouseHestory frm;
        #region Methods
        /// <summary>
        /// Returns the live instance or creates one, hooking frm_closed so the field is reset when
        /// that form closes.
        /// </summary>
        public static frmWareHouseHestory get_prd_act {
            get {
                if (frm == null) {
                    frm = new frmWareHouseHestory();
                    frm.FormClosed += frm_closed;
                }
                return frm;
            }
        }
        static void frm_closed(object sender, FormClosedEventArgs e){
            frm = null;
        }
        public frmWareHouseHestory() {
            InitializeComponent();
            // A form built directly with new also becomes the shared instance when none exists
            // yet.
            if (frm == null)
                frm = this;
            new ALTENIX.BL.ToolTripText() { frm = this, tip = toolTip1 }.Apply_toolTip();
            // DoubleBuffered is protected on DataGridView, so reflection turns it on to cut
            // flicker from the custom cell painting.
            dataGridView1.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(dataGridView1, true, null);
        }
        /// <summary>
        /// Freezes the current column widths and shares any spare grid width evenly among the
        /// visible columns. Example: grid 900, row headers 41, no scrollbar, visible columns
        /// totalling 700 gives 159 spare. With 3 visible columns each gains 53; with 4 each gains
        /// 39, and 3 pixels stay unused because of integer division.
        /// </summary>
        void auto_col(DataGridView dgv) {
            if (dgv.ColumnCount == 0) return;

            int ColsWidth = 0, RestWidth = 0, TotalWidth = 0, VerticalScroll = 0;

            for (int i = 0; i < dgv.Columns.Count; i++) {
                // Drops the minimum set by an earlier pass (at 636) so that widths can be
                // recomputed from scratch.
                dgv.Columns[i].MinimumWidth = 2;
                int Wid = dgv.Columns[i].Width;
                // Changing AutoSizeMode to None and reassigning the width keeps the auto-sized
                // width as a fixed value.
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[i].Width = Wid;
            }
            for (int i = 0; i < dgv.Columns.Count; i++)
                if (dgv.Columns[i].Visible) {
                    TotalWidth += dgv.Columns[i].Width;
                    ColsWidth++;
                }
            // Reserves room for the vertical scrollbar only when the visible rows are taller than
            // the grid.
            if (dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible)) {
                VerticalScroll = SystemInformation.VerticalScrollBarWidth;
            }
            else {
                VerticalScroll = 0;
            }
            RestWidth = dgv.Width - TotalWidth - dgv.RowHeadersWidth - VerticalScroll;
            // Columns already wider than the grid are left as they are; this method only widens.
            if (RestWidth < 0) return;
            for (int i = 0; i < dgv.Columns.Count; i++) {
                if (dgv.Columns[i].Visible) {
                    dgv.Columns[i].Width += RestWidth / ColsWidth;
                    // Locks each widened column so later layout cannot shrink it below its share.
                    dgv.Columns[i].MinimumWidth = dgv.Columns[i].Width;
                }
            }
        }
        /// <summary>
        /// Captions and shows or hides the 18 per-unit columns and columns 19 and 22, then fits
        /// widths. It expects the bound result to have at least 23 columns in this fixed order.
        /// </summary>
        void resize_dgv(DataGridView dgv) {
            if (dgv.ColumnCount == 0) return;
            foreach (DataGridViewColumn col in dgv.Columns)
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            DataTable dt = new DataTable();
            // The first row's columns 0-2 hold the names of units 1-3 for the product in the
            // search form.
            dt = str.get_unit_Name_in_Statment(search.txtPrdID.Text);
            if (Properties.Settings.Default.language == "ar") {
                price = "السعر";
                Cost = "التكلفة";
                In = "دخول";
                Out = "خروج";
                Balance = "الرصيد";
                BalanceValue = "رصيد مالي";
            }
            // Column layout is six groups of three, each ordered unit 1, 2, 3: in 0-2, out 3-5,
            // balance 6-8, price 9-11, cost 12-14, balance value 15-17.
            if (dt.Rows.Count > 0) {
                dgv.Columns[0].HeaderText = In + " " + dt.Rows[0][0].ToString();
                dgv.Columns[1].HeaderText = In + " " + dt.Rows[0][1].ToString();
                dgv.Columns[2].HeaderText = In + " " + dt.Rows[0][2].ToString();

                dgv.Columns[3].HeaderText = Out + " " + dt.Rows[0][0].ToString();
                dgv.Columns[4].HeaderText = Out + " " + dt.Rows[0][1].ToString();
                dgv.Columns[5].HeaderText = Out + " " + dt.Rows[0][2].ToString();

                dgv.Columns[6].HeaderText = Balance + " " + dt.Rows[0][0].ToString();
                dgv.Columns[7].HeaderText = Balance + " " + dt.Rows[0][1].ToString();
                dgv.Columns[8].HeaderText = Balance + " " + dt.Rows[0][2].ToString();

                dgv.Columns[9].HeaderText = price + " " + dt.Rows[0][0].ToString();
                dgv.Columns[10].HeaderText = price + " " + dt.Rows[0][1].ToString();
                dgv.Columns[11].HeaderText = price + " " + dt.Rows[0][2].ToString();

                dgv.Columns[12].HeaderText = Cost + " " + dt.Rows[0][0].ToString();
                dgv.Columns[13].HeaderText = Cost + " " + dt.Rows[0][1].ToString();
                dgv.Columns[14].HeaderText = Cost + " " + dt.Rows[0][2].ToString();

                dgv.Columns[15].HeaderText = BalanceValue + " " + dt.Rows[0][0].ToString();
                dgv.Columns[16].HeaderText = BalanceValue + " " + dt.Rows[0][1].ToString();
                dgv.Columns[17].HeaderText = BalanceValue + " " + dt.Rows[0][2].ToString();
            }

            // Without unit names, all three columns of a group get the bare group caption.
            if (dt.Rows.Count == 0) {
                dgv.Columns[0].HeaderText = In;
                dgv.Columns[1].HeaderText = In;
                dgv.Columns[2].HeaderText = In;

                dgv.Columns[3].HeaderText = Out;
                dgv.Columns[4].HeaderText = Out;
                dgv.Columns[5].HeaderText = Out;

                dgv.Columns[6].HeaderText = Balance;
                dgv.Columns[7].HeaderText = Balance;
                dgv.Columns[8].HeaderText = Balance;

                dgv.Columns[9].HeaderText = price;
                dgv.Columns[10].HeaderText = price;
                dgv.Columns[11].HeaderText = price;

                dgv.Columns[12].HeaderText = Cost;
                dgv.Columns[13].HeaderText = Cost;
                dgv.Columns[14].HeaderText = Cost;

                dgv.Columns[15].HeaderText = BalanceValue;
                dgv.Columns[16].HeaderText = BalanceValue;
                dgv.Columns[17].HeaderText = BalanceValue;

            }
            // Each unit checkbox controls its own column in every group; for example, ChkUnit2
            // toggles 1, 4, 7, 10, 13 and 16.
            if (ChkUnit1.Checked) {
                dataGridView1.Columns[0].Visible = true;
                dataGridView1.Columns[3].Visible = true;
                dataGridView1.Columns[6].Visible = true;

                dataGridView1.Columns[9].Visible = true;
                dataGridView1.Columns[12].Visible = true;
                dataGridView1.Columns[15].Visible = true;
            }
            else {
                dataGridView1.Columns[0].Visible = false;
                dataGridView1.Columns[3].Visible = false;
                dataGridView1.Columns[6].Visible = false;

                dataGridView1.Columns[9].Visible = false;
                dataGridView1.Columns[12].Visible = false;
                dataGridView1.Columns[15].Visible = false;
            }

            if (ChkUnit2.Checked) {
                dataGridView1.Columns[1].Visible = true;
                dataGridView1.Columns[4].Visible = true;
                dataGridView1.Columns[7].Visible = true;

                dataGridView1.Columns[10].Visible = true;
                dataGridView1.Columns[13].Visible = true;
                dataGridView1.Columns[16].Visible = true;
            }
            else {
                dataGridView1.Columns[1].Visible = false;
                dataGridView1.Columns[4].Visible = false;
                dataGridView1.Columns[7].Visible = false;

                dataGridView1.Columns[10].Visible = false;
                dataGridView1.Columns[13].Visible = false;
                dataGridView1.Columns[16].Visible = false;
            }

            if (ChkUnit3.Checked) {
                dataGridView1.Columns[2].Visible = true;
                dataGridView1.Columns[5].Visible = true;
                dataGridView1.Columns[8].Visible = true;

                dataGridView1.Columns[11].Visible = true;
                dataGridView1.Columns[14].Visible = true;
                dataGridView1.Columns[17].Visible = true;
            }
            else {
                dataGridView1.Columns[2].Visible = false;
                dataGridView1.Columns[5].Visible = false;
                dataGridView1.Columns[8].Visible = false;

                dataGridView1.Columns[11].Visible = false;
                dataGridView1.Columns[14].Visible = false;
                dataGridView1.Columns[17].Visible = false;
            }

            // Column 19 follows chkStor and column 22 follows chkSno.
            if (chkStor.Checked) {
                dataGridView1.Columns[19].Visible = true;
            }
            else {
                dataGridView1.Columns[19].Visible = false;
            }

            if (chkSno.Checked) {
                dataGridView1.Columns[22].Visible = true;
            }
            else {
                dataGridView1.Columns[22].Visible = false;
            }

            // Column 7 of the user's permission row gates cost figures. Because this runs after
            // the unit toggles, it hides the cost and balance value columns 12-17 even when their
            // units are checked.
            if (! System.Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][7].ToString())) {
                dataGridView1.Columns[12].Visible = false;
                dataGridView1.Columns[13].Visible = false;
                dataGridView1.Columns[14].Visible = false;
                dataGridView1.Columns[15].Visible = false;
                dataGridView1.Columns[16].Visible = false;
                dataGridView1.Columns[17].Visible = false;
            }

            // Widths are fitted last, once visibility is final, because auto_col counts only
            // visible columns.
            auto_col(dataGridView1);

        }
        /// <summary>
        /// Sums the in (0-2) and out (3-5) columns over every row except the last, the blank totals
        /// row appended in load_acc_statment. It takes the balance columns 6-8 from the last data
        /// row (Rows.Count - 2) instead of summing them. Values are parsed from FormattedValue, the
        /// displayed text.
        /// </summary>
        void total() {
            double amtUnit1 = 0;
            double amtUnit2 = 0;
            double amtUnit3 = 0;
            double AmtUnit1 = 0;
            double AmtUnit2 = 0;
            double AmtUnit3 = 0;
            double AmtUnitBalance1 = 0;
            double AmtUnitBalance2 = 0;
            double AmtUnitBalance3 = 0;
            try {
                for (int i = 0; i < dataGridView1.Rows.Count - 1; i++) {
                    if (dataGridView1.Rows[i].Cells[0].FormattedValue.ToString() != string.Empty)
                        amtUnit1 += Convert.ToDouble(dataGridView1.Rows[i].Cells[0].FormattedValue.ToString());
                    if (dataGridView1.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                        amtUnit2 += Convert.ToDouble(dataGridView1.Rows[i].Cells[1].FormattedValue.ToString());
                    if (dataGridView1.Rows[i].Cells[2].FormattedValue.ToString() != string.Empty)
                        amtUnit3 += Convert.ToDouble(dataGridView1.Rows[i].Cells[2].FormattedValue.ToString());
                    if (dataGridView1.Rows[i].Cells[3].FormattedValue.ToString() != string.Empty)
                        AmtUnit1 += Convert.ToDouble(dataGridView1.Rows[i].Cells[3].FormattedValue.ToString());
                    if (dataGridView1.Rows[i].Cells[4].FormattedValue.ToString() != string.Empty)
                        AmtUnit2 += Convert.ToDouble(dataGridView1.Rows[i].Cells[4].FormattedValue.ToString());
                    if (dataGridView1.Rows[i].Cells[5].FormattedValue.ToString() != string.Empty)
                        AmtUnit3 += Convert.ToDouble(dataGridView1.Rows[i].Cells[5].FormattedValue.ToString());
                }

                int row = dataGridView1.Rows.Count - 2;
                if (row >= 0 && dataGridView1.Rows[row].Cells[6].Value.ToString() != string.Empty)
                    AmtUnitBalance1 = Convert.ToDouble(dataGridView1.Rows[row].Cells[6].FormattedValue.ToString());
                if (row >= 0 && dataGridView1.Rows[row].Cells[7].Value.ToString() != string.Empty)
                    AmtUnitBalance2 = Convert.ToDouble(dataGridView1.Rows[row].Cells[7].FormattedValue.ToString());
                if (row >= 0 && dataGridView1.Rows[row].Cells[8].Value.ToString() != string.Empty)
                    AmtUnitBalance3 = Convert.ToDouble(dataGridView1.Rows[row].Cells[8].FormattedValue.ToString());

                // Column 19 of the owner row is inserted after the decimal point as the fraction
                // pattern. For example, "00" gives "{0:#,0.00}", so 1234.5 becomes "1,234.50".
                amt1 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][19].ToString() + "}", Convert.ToDouble(amtUnit1)));
                amt2 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][19].ToString() + "}", Convert.ToDouble(amtUnit2)));
                amt3 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][19].ToString() + "}", Convert.ToDouble(amtUnit3)));
                amt4 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][19].ToString() + "}", Convert.ToDouble(AmtUnit1)));
                amt5 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][19].ToString() + "}", Convert.ToDouble(AmtUnit2)));
                amt6 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][19].ToString() + "}", Convert.ToDouble(AmtUnit3)));
                amt7 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][19].ToString() + "}", Convert.ToDouble(AmtUnitBalance1)));
                amt8 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][19].ToString() + "}", Convert.ToDouble(AmtUnitBalance2)));
                amt9 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][19].ToString() + "}", Convert.ToDouble(AmtUnitBalance3)));
            }
            catch { }
            string txt = "";
            // The caption names the chosen store, or all stores when the store filter is empty.
            if (search.txtStor.Text == string.Empty) txt = "حركة جميع المستودعات"; else txt = "حركة المستودع  " + search.txtStor.Text;

            if (dataGridView1.Rows.Count > 0) {
                lblAcc.BackColor = SystemColors.ButtonFace;
                lblAcc.Visible = true;
            }else lblAcc.Visible = false; 

            DataTable dr = new DataTable();
            // The default range is the minimum and maximum operation dates. The period, single-day
            // and month filters then overwrite the text in that order, so a month filter wins over
            // the others.
            dr = gen.get_min_max_op_date();
            lblAcc.Text = txt + " من تاريخ " + dr.Rows[0][0].ToString() + " لغاية " + dr.Rows[0][1].ToString();
            if (search.chkSp.Checked)
                lblAcc.Text = txt + " من تاريخ " + search.DtpSpFrom.Text + " لغاية " + search.DtpSpTo.Text;

            if (search.chkDate.Checked) lblAcc.Text = txt + " في يوم " + search.dtpDate.Text;
            if (search.txtMonth.Text != string.Empty)
                lblAcc.Text = txt + " عن شهر " + search.txtMonth.Text;
            // One row means only the appended blank row, so no movements matched; the label turns
            // red with that message.
            if (dataGridView1.Rows.Count == 1) {
                lblAcc.BackColor = Color.Red;
                lblAcc.Visible = true;
                lblAcc.Text = "لا يوجد حركات على حسب البحث المحدد";
            }

        }
        private void btnExit_Click(object sender, EventArgs e) {
            Close();
        }
        /// <summary>
        /// TopLevel must be false before the search form can be added as a child control of
        /// tabControl2. Setting search.btn to btnRload gives the search form the reload button, and
        /// KeyPreview lets Escape reach frmPrdAcion_KeyDown from any control.
        /// </summary>
        void load() {
            Cursor.Current = Cursors.WaitCursor;
            read_option();
            search.TopLevel = false;
            search.Size = new System.Drawing.Size(this.tabControl2.Size.Width, this.tabControl2.Size.Height);
            search.Dock = DockStyle.Fill;
            search.btn = btnRload;
            this.tabControl2.Controls.Add(search);
            search.txtPrdID.Text = PrdID;
            search.txtPrdName.Text = PrdName;
            search.IsStock = true;
            search.Show();
            this.BringToFront();
            this.Focus();
            this.KeyPreview = true;
        }
        /// <summary>
        /// Restores the saved options from row 0: columns 0-4 are the checkbox states and column 5
        /// the cost method. On any failure the designer defaults stay, and select stays at its
        /// initial "0", which matches neither radio button.
        /// </summary>
        void read_option() {
            DataTable dt = new DataTable();
            dt = str.get_item_history_option();
            try {
                ChkUnit1.Checked = Convert.ToBoolean(dt.Rows[0][0].ToString());
                ChkUnit2.Checked = Convert.ToBoolean(dt.Rows[0][1].ToString());
                ChkUnit3.Checked = Convert.ToBoolean(dt.Rows[0][2].ToString());
                chkStor.Checked = Convert.ToBoolean(dt.Rows[0][3].ToString());
                chkSno.Checked = Convert.ToBoolean(dt.Rows[0][4].ToString());
                select = dt.Rows[0][5].ToString();
            }
            catch{}
            if (select == "1") rdbAvg.Checked = true;
            if (select == "2") rdbLastPrice.Checked = true;
        }
        /// <summary>
        /// Refreshes select from the radio buttons before saving, so the stored code matches what
        /// is on screen.
        /// </summary>
        void Set_option() { get_selected_rdb();
           str.Update_WareHous_history_option(ChkUnit1.Checked, ChkUnit2.Checked, ChkUnit3.Checked, chkStor.Checked, chkSno.Checked, select);
        }
        void get_selected_rdb() {
            if (rdbAvg.Checked) select = "1";
            if (rdbLastPrice.Checked) select = "2";
        }
        #endregion

        /// <summary>
        /// When owner flag column 26 is set, the search is widened to the full operation range.
        /// btnFalg is shown whenever the searched range differs from that full range. Owner column
        /// 11 makes the search panel fold away after a reload. select is refreshed here because the
        /// worker reads it.
        /// </summary>
        private void btnRload_Click(object sender, EventArgs e) {
            ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
            if (Convert.ToBoolean(gen.get_owner().Rows[0][26].ToString())) {
                search.txtOpMin.Text = gen.get_max_min_op().Rows[0][0].ToString();
                search.txtOpMax.Text = gen.get_max_min_op().Rows[0][1].ToString();
            }
            if (search.txtOpMin.Text == gen.get_max_min_op().Rows[0][0].ToString() && search.txtOpMax.Text == gen.get_max_min_op().Rows[0][1].ToString())
                btnFalg.Visible = false;
            else btnFalg.Visible = true;

            if (gen.get_owner().Rows[0][11].ToString() == "True" && tabControl2.Visible)
                btnSwtch.PerformClick();
            get_selected_rdb();
            tabControl1.SelectedIndex = 0;
            call_laod_acc_statment();
        }
        /// <summary>
        /// Runs on the worker thread. The selected-cost list is written before the statement query
        /// runs.
        /// </summary>
        public void worker_DoWork(object sender, DoWorkEventArgs e) {
            updat_selected_cost();
            load_acc_statment();
        }
        /// <summary>
        /// The worker starts first, then ShowDialog blocks the caller while its message loop still
        /// serves the worker's Invoke calls. On success load_acc_statment closes the dialog; on
        /// error the completion handler closes it and shows the message in red.
        /// </summary>
        void call_laod_acc_statment() {
            BackgroundWorker BackgroundWorker1 = null; BackgroundWorker1 = new BackgroundWorker(); BackgroundWorker1.DoWork += new DoWorkEventHandler(worker_DoWork);
            BackgroundWorker1.RunWorkerCompleted += (s, ev) => { if (ev.Error != null) { frmLoading.get_frmLoading.Close(); frmOK.get_Ok.lblText.Text = ev.Error.Message; frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red; frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption; frmOK.get_Ok.ShowDialog(); } };
            BackgroundWorker1.RunWorkerAsync();
            frmLoading.get_frmLoading.ShowDialog();
        }
        /// <summary>
        /// Copies columns 0 and 1 of each row in the search form's dataGridView3 on the UI thread,
        /// then sends each pair to update_selected_cost_list from the worker.
        /// </summary>
        void updat_selected_cost()
        {
            // The search form's controls are read on the UI thread; the worker only sends them.
            List<string[]> rows = new List<string[]>();
            this.Invoke(new MethodInvoker(() =>
            {
                for (int i = 0; i < search.dataGridView3.RowCount; i++)
                    rows.Add(new[] { search.dataGridView3.Rows[i].Cells[0].Value.ToString(), search.dataGridView3.Rows[i].Cells[1].Value.ToString() });
            }));
            foreach (string[] r in rows)
            {
                acc.update_selected_cost_list(r[0], r[1]);
            }
        }
        /// <summary>
        /// Snapshots 18 text filters and 3 dates on the UI thread. The query then runs on the
        /// worker without touching controls, and only binding and layout go back through Invoke.
        /// </summary>
        void load_acc_statment() {
            string[] s = null;
            DateTime[] d = null;
            this.Invoke(new MethodInvoker(() =>
            {
                s = new[] { search.txtAccID.Text, search.txtDoc.Text, search.txtDeteles.Text, search.txtAccID1.Text, search.txtMonth.Text, search.txtPrdID.Text, search.txtAccBook.Text, search.txtPrj.Text,
                    search.txtDebit.Text, search.txtCredit.Text, search.txtPrdID1.Text, search.txtDeteles1.Text, search.txtTel.Text, search.txtOpMin.Text, search.txtOpMax.Text, search.txtStor.Text, search.txtRak.Text, search.txtStockBook.Text };
                d = new[] { search.DtpSpFrom.Value, search.DtpSpTo.Value, search.dtpDate.Value };
            }));
            // Argument order follows WareHoseHistory's parameters: s[] indexes the text fields
            // captured above and d[] the period start, period end and single day.
            dt = str.WareHoseHistory(select, s[0], d[0], d[1], s[1], s[2], s[3], s[4], s[5], s[6], s[7], d[2], s[8], s[9], s[10], s[11], s[12], s[13], s[14], s[15], s[16], s[17]);
            // Appends an empty row that becomes the totals row: total() skips it and CellPainting
            // draws amt1..amt9 into it.
            dt.Rows.Add(new object[] { });
            this.Invoke(new MethodInvoker(() => {
                dataGridView1.DataSource = dt;
                total();
                // For each result column, finds the longest text among all rows; on ties the first
                // one found stays. For example, values "5", "120", "12" give "120", whose measured
                // width in the grid font becomes that column's minimum. Columns with no text are
                // skipped.
                List<string> sampleData = Enumerable.Range(0, dt.Columns.Count).Select(col => dt.AsEnumerable().Select(Rows => Rows[col].ToString()).OfType<string>().Aggregate("", (output, next) => next.Length > output.Length ? next : output)).ToList();
                for (int i= 0; i < dataGridView1.Columns.Count; i++)              
                    if(sampleData[i].Length!=0)dataGridView1.Columns[i].MinimumWidth = TextRenderer.MeasureText(sampleData[i].ToString(), dataGridView1.Font).Width;
                // Closing the loading dialog releases the ShowDialog call in
                // call_laod_acc_statment.
                resize_dgv(dataGridView1);
                frmLoading.get_frmLoading.Close();
            }));        
        }
        /// <summary>
        /// Collapses or restores the search panel and resizes the grid so its columns take the
        /// freed or lost width.
        /// </summary>
        private void btnSwtch_Click(object sender, EventArgs e) {
            Cursor.Current = Cursors.WaitCursor;
            if (IsShow) {
                splitContainer1.Panel1Collapsed = true;
                btnSwtch.ToolTipText = "اظهار خيارات البحث";
                btnSwtch.Image = Properties.Resources.Show;
                resize_dgv(dataGridView1);
                IsShow = false;
                tabControl2.Visible = false;
            }
            else {
                splitContainer1.Panel1Collapsed = false;
                resize_dgv(dataGridView1);
                IsShow = true;
                btnSwtch.ToolTipText = "اخفاء خيارات البحث";
                btnSwtch.Image = Properties.Resources.Hide;
                tabControl2.Visible = true;
            }
        }
        private void btnExpandAll_Click(object sender, EventArgs e) {
            search.expand_all();
        }
        private void btnColleps_Click(object sender, EventArgs e){
            search.eclops_all();
        }
        /// <summary>
        /// Paints three kinds of cells itself: column headers, including the corner cell at -1 with
        /// no text; row headers, numbered from 1; and every cell of the last row. In that last row,
        /// only columns 0-8 get a total drawn; other columns get only the background and border.
        /// Text is drawn 5 pixels below the cell top.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
            StringFormat strFormat = new StringFormat();
            strFormat.Trimming = StringTrimming.Word;
            strFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            strFormat.Alignment = StringAlignment.Center;
            SolidBrush sb = new SolidBrush(Color.Black);

            int y = e.CellBounds.Y;
            int x = e.CellBounds.X;
            int width = e.CellBounds.Width;
            int height = e.CellBounds.Height;
            RectangleF rect = new RectangleF(x, y + 5, width, height);
            Pen gridLinePen = new Pen(dataGridView1.GridColor, 1);

            #region  رسم أعمدة الشبكه

            //// رسم اعمدة header
            for (int i = -1; i < dataGridView1.ColumnCount; i++)
                if (e.RowIndex == -1 && e.ColumnIndex == i) {
                    Font fmCell = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                    e.Graphics.DrawImage(global::ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                    if (i != -1)
                        e.Graphics.DrawString(dataGridView1.Columns[i].HeaderText, fmCell, sb, rect, strFormat);
                    e.Graphics.DrawRectangle(gridLinePen, x, y, width, height);
                    e.Handled = true;
                    sb.Dispose();

                }
            #endregion

            #region  رسم أعمدة الصفوف
            //// رسم اعمدة الصفوف
            for (int i = 0; i < dataGridView1.RowCount; i++)
                if (e.RowIndex == i && e.ColumnIndex == -1) {
                    Font fmCell = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                    SolidBrush sbr = new SolidBrush(Color.Black);
                    e.Graphics.DrawImage(global::ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                    e.Graphics.DrawString((i + 1).ToString(), fmCell, sbr, e.CellBounds, strFormat);
                    e.Handled = true;
                    sbr.Dispose();

                }
            #endregion

            #region  رسم الصف الاخير
            if (e.RowIndex == dataGridView1.Rows.Count - 1) {
                Font fmCell = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                SolidBrush sbr = new SolidBrush(Color.Black);
                e.Graphics.DrawImage(global::ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                if (e.ColumnIndex == 0) e.Graphics.DrawString(amt1, fmCell, sbr, rect, strFormat);
                if (e.ColumnIndex == 1) e.Graphics.DrawString(amt2, fmCell, sbr, rect, strFormat);
                if (e.ColumnIndex == 2) e.Graphics.DrawString(amt3, fmCell, sbr, rect, strFormat);
                if (e.ColumnIndex == 3) e.Graphics.DrawString(amt4, fmCell, sbr, rect, strFormat);
                if (e.ColumnIndex == 4) e.Graphics.DrawString(amt5, fmCell, sbr, rect, strFormat);
                if (e.ColumnIndex == 5) e.Graphics.DrawString(amt6, fmCell, sbr, rect, strFormat);
                if (e.ColumnIndex == 6) e.Graphics.DrawString(amt7, fmCell, sbr, rect, strFormat);
                if (e.ColumnIndex == 7) e.Graphics.DrawString(amt8, fmCell, sbr, rect, strFormat);
                if (e.ColumnIndex == 8) e.Graphics.DrawString(amt9, fmCell, sbr, rect, strFormat);
                e.Graphics.DrawRectangle(gridLinePen, x, y, width, height);
                e.Handled = true;
                sbr.Dispose();

            }
            #endregion

            // These styles are reapplied on every paint event; the last row's back colour marks it
            // as the totals row.
            dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = SystemColors.ControlLight;
            dataGridView1.EnableHeadersVisualStyles = false;
            if (dataGridView1.Rows.Count > 0)
                dataGridView1.Rows[dataGridView1.Rows.Count - 1].DefaultCellStyle.BackColor = SystemColors.ControlLight;
        }
        /// <summary>
        /// Opens the document of the clicked row through searchDoc, taking the value from the
        /// column named "المستند". If no column has that name, the current cell's own column is
        /// used.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1) return;
            int row = dataGridView1.CurrentCell.RowIndex;
            int col = dataGridView1.CurrentCell.ColumnIndex;
            #region Selected Cells
            for (int i = 0; i < dataGridView1.Columns.Count; i++)
                if (dataGridView1.Columns[i].Name == "المستند")
                    col = i;
            #endregion
            searchDoc search = new searchDoc();
            search.search_doc(dataGridView1.Rows[row].Cells[col].Value.ToString(), this);
        }
        /// <summary>
        /// Opens a column search window for the double-clicked header, closing any open one first
        /// so only one exists. enable_replace is set to 1 when the column is read-only.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e) {
            if (e.RowIndex == -1 ) {
                Int16 idx = (Int16)dataGridView1.Columns[e.ColumnIndex].Index;
                frmColumnsSearch frm = new frmColumnsSearch();
                if (dataGridView1.Columns[idx].ReadOnly)frm.enable_replace = 1;
                frm.lblColName.Text = dataGridView1.Columns[e.ColumnIndex].HeaderText;
                frm.dgv = dataGridView1;
                if (dataGridView1.CurrentCell != null) frm.selectedRow = dataGridView1.CurrentCell.RowIndex;
                frm.col = (Int16)dataGridView1.Columns[e.ColumnIndex].Index;
                Form fc = Application.OpenForms["frmColumnsSearch"];
                if (fc != null) fc.Close();
                frm.Show(this);
            }
        }
        /// <summary>
        /// Saves the display options, then clears the shared instance.
        /// </summary>
        private void frmPrdAcion_FormClosing(object sender, FormClosingEventArgs e) {
            Set_option();
            frm = null;
        }
        private void frmPrdAcion_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }
        /// <summary>
        /// Export and print (below) do nothing on an empty grid; print uses the range caption in
        /// lblAcc as its title.
        /// </summary>
        private void btnExportToExel_Click(object sender, EventArgs e) {
            if (dataGridView1.Rows.Count == 0) return;
            Cursor.Current = Cursors.WaitCursor;
                frmExportToExel frm = new frmExportToExel();
                frm.dgv = dataGridView1;
                frm.titl = this.Text;
                frm.ShowDialog();
            
        }
        private void btnPrint_Click(object sender, EventArgs e) {
            if (dataGridView1.Rows.Count == 0) return;
            BL.PrintDGV.Print_DataGridView(dataGridView1, lblAcc.Text,this.Name);
        }
        /// <summary>
        /// Shows each cell's full value as its tooltip.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e){
            var cell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
            cell.ToolTipText = e.Value.ToString();
        }
        private void frmPrdAcion_Enter(object sender, EventArgs e) {
            auto_col(dataGridView1);
        }
        /// <summary>
        /// load() runs here rather than in Load, so the search form is embedded after the window
        /// has its final size.
        /// </summary>
        private void frmPrdAcion_Shown(object sender, EventArgs e) {
            load();     
            if( stat == 0){ 
                btnRload_Click(sender, e);
                this.timer1.Start();
            }
        }
        /// <summary>
        /// The designer enables this timer, so it also ticks after a normal show. It runs one
        /// resize, ignores any failure (such as no bound columns yet) and stops itself.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                resize_dgv(dataGridView1);
            }
            catch { }
            timer1.Stop();
        }
        /// <summary>
        /// Sums the selected rows of the current column through Gen.col_sum.
        /// </summary>
        private void btnSumCol_Click(object sender, EventArgs e) {
            ALTENIX.BL.Gen r = new ALTENIX.BL.Gen();
            r.col_sum(dataGridView1);
        }
        /// <summary>
        /// The context menu appears on right-click only when the grid has rows.
        /// </summary>
        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
            if (dataGridView1.Rows.Count== 0) return;
            if (e.Button == MouseButtons.Right) {
                contextMenuStrip2.Show(Control.MousePosition);            
            }
        }
        /// <summary>
        /// Store settings columns 10 and 11 choose the caption of the average option. When column
        /// 26 is true and column 25 is "1" or "2", both cost-method buttons are disabled, which
        /// keeps the saved choice.
        /// </summary>
        private void frmWareHouseHestory_Load(object sender, EventArgs e)      {
            ALTENIX.BL.Stor stor = new BL.Stor();
            DataTable dt = new DataTable();
            dt = stor.get_storSetting();
            if (Convert.ToBoolean(dt.Rows[0][11]) || Convert.ToBoolean(dt.Rows[0][10]))
                rdbAvg.Text = "المتوسط المرجًح المتحرك";
            if (!Convert.ToBoolean(dt.Rows[0][11]) && !Convert.ToBoolean(dt.Rows[0][10]))
                rdbAvg.Text = "متوسط سعــر الشــراء";
            if (Convert.ToBoolean((dt.Rows[0][26])) && (dt.Rows[0][25].ToString() == "1" || dt.Rows[0][25].ToString() == "2")) {
                rdbAvg.Enabled = false;
                rdbLastPrice.Enabled = false;
            }
        }
    }
}
