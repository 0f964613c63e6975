/*
 * Shows the vouchers of one book, one at a time, with their line items in DGV_voucher. load picks
 * the book, fetches every header row for it into dt and jumps to a record, and the navigation
 * buttons move a zero-based position through dt. Each move runs get_last_pruch_no first, which
 * copies the header into the form and sets txtLastIntID, and then get_last_pruch_deteles, which
 * uses that id to bind the lines and calls call_balance for line totals and footer sums. Number
 * formats come from Point_DT, so load fills it before any lines are shown. Per-book column options
 * are read by read_option and applied to the grid by read_col_option.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL.Stock
{
    public partial class frmPrdRequist : Form
    {
        int tabxL;
        int tabyL;
        int tabH;
        int tabW;
        int dgvW;
        int dgvH;
        int dgvLocX;
        int dgvLocY;

        int UnitIndex = 0;
        int UnitRdb = 0;
        ALTENIX.BL.EinvoiceCls Einvoice = new ALTENIX.BL.EinvoiceCls();
        bool IsShow;

        bool IsFallScreen = false;
        /// <summary>
        /// Set from column 13 of the current header row in get_last_pruch_no; false when that value
        /// does not parse as a boolean.
        /// </summary>
        bool printed = false;
        string PrintMode = "";

        #region Colors
        /// <summary>
        /// Focus highlight for text boxes: yellow while focused, white again on LostFocus. The cast
        /// holds because the constructor attaches this handler only to TextBox controls.
        /// </summary>
        private void txt_enter(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.Yellow;
        }


        private void txt_leave(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.White;
        }


        /// <summary>
        /// Same highlight for combo boxes; the constructor attaches it only to ComboBox controls,
        /// so the cast holds.
        /// </summary>
        private void cmb_enter(object sender, EventArgs e)
        {
            ((ComboBox)sender).BackColor = Color.Yellow;

        }


        private void cmb_leave(object sender, EventArgs e)
        {
            ((ComboBox)sender).BackColor = Color.White;
        }
        #endregion

        /// <summary>
        /// Attachment navigator for the shown voucher; get_last_pruch_no hands it the document
        /// number whenever tabControl2 is visible.
        /// </summary>
        frmDocNovigatAttach DocNovigatAttach = new frmDocNovigatAttach();

        bool printGroup = false;

        /// <summary>
        /// Builds the controls, applies tooltips through ToolTripText, loads the remarks
        /// autocomplete and hooks the focus colours. No voucher is read here; that happens in load.
        /// </summary>
        public frmPrdRequist()
        {
            InitializeComponent();
            // The alternating-row style comes from the form's resources, where a cell style (not
            // serializable) cannot be kept: without it the grid keeps a style of its own.
            if (DGV_voucher.AlternatingRowsDefaultCellStyle == null) DGV_voucher.AlternatingRowsDefaultCellStyle = new DataGridViewCellStyle();
            ALTENIX.BL.ToolTripText tool = new ALTENIX.BL.ToolTripText();
            tool.frm = this;
            tool.tip = toolTip1;
            tool.Apply_toolTip();

            auto();
            #region Colors
            // DoubleBuffered is protected on Control, so it is set through reflection to reduce
            // flicker while the grid repaints its rows.
            typeof(Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(DGV_voucher, true, null);

            // GetAll gathers controls of the given type under this form; the is-checks in the
            // loops keep each cast to the matching type.
            IEnumerable<Control> TextBoxes = GetAll(this, typeof(TextBox));
            IEnumerable<Control> cboxes = GetAll(this, typeof(ComboBox));

            foreach (Control c in TextBoxes)
            {
                if (c is TextBox)
                {
                    ((TextBox)c).LostFocus += new System.EventHandler(this.txt_leave);
                    ((TextBox)c).Enter += new System.EventHandler(this.txt_enter);
                }

            }

            foreach (Control c in cboxes)
            {
                if (c is ComboBox)
                {
                    ((ComboBox)c).LostFocus += new System.EventHandler(this.cmb_leave);
                    ((ComboBox)c).Enter += new System.EventHandler(this.cmb_enter);
                }
            }

            #endregion
        }
        #region Finctions click
        
        ALTENIX.BL.Product prd = new ALTENIX.BL.Product();
        #region Class's
        VoucherSetting set = new VoucherSetting();
        PrdRecuest acc = new PrdRecuest();
        DataTable dt = new DataTable();
        DataTable dt1 = new DataTable();
        Gen book = new Gen();
        #endregion

        /// <summary>
        /// Public flag set from outside; when it is 1, call_balance back-computes the unit price of
        /// the current row from an edited total in column 8.
        /// </summary>
        public int edit = 0;

        records rec = new records();
        Coast cst = new Coast();
        Project prj = new Project();
        Gen gen = new Gen();
        Gen set1 = new Gen();
        Stor str = new Stor();
        #region Method
        /// <summary>
        /// Fills txtRemarks' suggest-and-append list from column 0 of each stored remark row; a
        /// second collection is filled from column 1 of the rec.get_acc_name rows.
        /// </summary>
        void auto()
        {
            records rec = new records();
            DataTable dtt = new DataTable();
            DataTable dt = new DataTable();

            //Select
            dtt = rec.get_remarks();
            dt = rec.get_acc_name();

            AutoCompleteStringCollection accNames = new AutoCompleteStringCollection();

            AutoCompleteStringCollection remarksList = new AutoCompleteStringCollection();

            foreach (DataRow dr in dtt.Rows)
            {
                remarksList.Add(dr[0].ToString());

            }

            foreach (DataRow dr in dt.Rows)
            {
                accNames.Add(dr[1].ToString());
            }

            txtRemarks.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtRemarks.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtRemarks.AutoCompleteCustomSource = remarksList;
        }    
       
        /// <summary>
        /// Locks every column and selects whole rows; resize_dgv calls this, so each reload leaves
        /// the grid read-only until write runs.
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
        /// Opposite of read: columns 1 and 4 to 9 become editable, every other column keeps its
        /// current read-only state, and clicks select cells rather than whole rows.
        /// </summary>
        void write()
        {
            //يمكن الكتابة فقط بالخانات الخاصة بالاسعار والكميات
            DGV_voucher.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            DGV_voucher.Columns[1].ReadOnly = false;
            DGV_voucher.Columns[4].ReadOnly = false;
            DGV_voucher.Columns[6].ReadOnly = false;
            DGV_voucher.Columns[7].ReadOnly = false;
            DGV_voucher.Columns[5].ReadOnly = false;
            DGV_voucher.Columns[9].ReadOnly = false;
            DGV_voucher.Columns[8].ReadOnly = false;
        }
       

        /// <summary>
        /// Runs after data is bound: header clicks can no longer sort, so lines stay in their
        /// loaded order; then the grid is locked, column visibility is reapplied and the columns
        /// are widened with column 0 left to size itself.
        /// </summary>
        void resize_dgv(DataGridView dgv)
        {
            foreach (DataGridViewColumn dgvc in DGV_voucher.Columns)
            {
                dgvc.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            read();
            read_col_option();
            // RowTemplate applies to rows created after this point, not to rows already shown.
            DGV_voucher.RowTemplate.Height = 25;

            //0 رمز التوسيع
            auto_size_col(dgv, 0);

        }
        /// <summary>
        /// Writes 1-based line numbers into cell 0 of each row, e.g. the third row gets "3".
        /// </summary>
        void row_num(DataGridView dgv)
        {
            foreach (DataGridViewRow r in dgv.Rows)
            {
                r.Cells[0].Value = ((r.Index) + 1).ToString();

            }

        }
        int stopCol = 0;
        /// <summary>
        /// Spreads spare grid width evenly over the visible columns other than col, then lets col
        /// size to its content. Example: grid 800 px wide, col 0 is 40 px, three other visible
        /// columns total 500 px, no scrollbar: 260 px remain, each of the three gains 260 / 3 = 86
        /// px (2 px lost to integer division), and each new width also becomes its minimum.
        /// </summary>
        private void auto_size_col(DataGridView dgv, int col)
        {
            // With no columns there is nothing to measure, and Columns[col] below would throw.
            if (dgv.ColumnCount == 0) return;
            int sum_width = 0;
            int remaining_width = 0;
            int col_count = 0;
            int vertical_scrollbar_width = 0;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                dgv.Columns[i].MinimumWidth = 2;
                // Measuring with DisplayedCells and then switching to None keeps the measured
                // width but stops it from changing as rows scroll into view.
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                int w = dgv.Columns[i].Width;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[i].Width = w;
            }
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible && col != i)
                {
                    sum_width += dgv.Columns[i].Width;
                    col_count++;
                }
            }
            // A vertical scrollbar appears only when the visible rows are taller than the grid, so
            // its width is reserved just then.
            if (dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
            {
                vertical_scrollbar_width = SystemInformation.VerticalScrollBarWidth;
            }
            remaining_width = dgv.Width - sum_width - dgv.Columns[col].Width - vertical_scrollbar_width;
            // Negative means the content is already wider than the grid; widths stay as measured
            // and col keeps AutoSizeMode None.
            if (remaining_width < 0)
                return;

            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible && col != i)
                {
                    dgv.Columns[i].Width += remaining_width / col_count;
                    // Raising MinimumWidth to the new width keeps the column from being narrowed
                    // below its share.
                    dgv.Columns[i].MinimumWidth = dgv.Columns[i].Width;
                }
            }

            dgv.Columns[col].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
        }

        /// <summary>
        /// Column 9 follows chkRemarks, 5 follows ChkQty and 6 follows ChkQty1; column 11, the one
        /// the lines table defaults to false, is always hidden.
        /// </summary>
        private void read_col_option()
        {
            if (!chkRemarks.Checked)
                DGV_voucher.Columns[9].Visible = false;
            else
                DGV_voucher.Columns[9].Visible = true;

            if (ChkQty.Checked)
                DGV_voucher.Columns[5].Visible = true;
            else
                DGV_voucher.Columns[5].Visible = false;

            if (ChkQty1.Checked)
                DGV_voucher.Columns[6].Visible = true;
            else
                DGV_voucher.Columns[6].Visible = false;

            DGV_voucher.Columns[11].Visible = false;
        }

        #region حساب
        /// <summary>
        /// Formatted footer sums filled by call_balance: quantity (column 4), column 5, column 6
        /// and line total (column 8).
        /// </summary>
        string amt1 = "";
        string amt2 = "";
        string amt3 = "";
        string amt4 = "";
        /// <summary>
        /// Recomputes line totals and footer sums over every row but the last, which is the blank
        /// row get_last_pruch_deteles appends. Only rows with text in column 1 count. Each row's
        /// column 8 becomes column 4 × column 7, or empty if either is missing; an exception on a
        /// row, such as non-numeric text, skips that row's remaining steps and the loop moves on.
        /// </summary>
        void call_balance()
        {
            decimal qty = 0, bonus = 0, tot_qty = 0, tot = 0;

            // The back-calculation needs edit mode, the cursor on column 8 and a non-zero
            // quantity: a total of 150 with quantity 4 gives price 37.5, which the loop below
            // turns back into 4 × 37.5 = 150.
            if (edit == 1)
            {
                chk_numiric(8);
                if (DGV_voucher.CurrentRow.Cells[8].FormattedValue.ToString() != string.Empty &&
                    DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString() != string.Empty && edit == 1 && DGV_voucher.CurrentCell.ColumnIndex == 8 &&
                    Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString()) != 0)
                {
                    DGV_voucher.CurrentRow.Cells[7].Value = (Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[8].FormattedValue.ToString()) / Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[4].FormattedValue.ToString()));
                    // Point_DT row 0 column 18 is spliced after "#,0." to form the pattern; if it
                    // held "00", 1234.5 would show as "1,234.50".
                    DGV_voucher.CurrentRow.Cells[7].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.CurrentRow.Cells[7].Value.ToString())));
                }
            }



            for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
            {
                try
                {
                    if (DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                        qty = qty + Convert.ToDecimal(DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString());
                    if (DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                        bonus = bonus + Convert.ToDecimal(DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString());
                    if (DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                        tot_qty = tot_qty + Convert.ToDecimal(DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString());
                    if (DGV_voucher.Rows[i].Cells[8].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                        tot = tot + Convert.ToDecimal(DGV_voucher.Rows[i].Cells[8].FormattedValue.ToString());

                    if (DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString() != string.Empty && DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                        DGV_voucher.Rows[i].Cells[8].Value = (Convert.ToDecimal(DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString()) * Convert.ToDecimal(DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString())).ToString();
                    else
                        DGV_voucher.Rows[i].Cells[8].Value = "";

                    if (DGV_voucher.Rows[i].Cells[8].FormattedValue.ToString() != string.Empty)
                        DGV_voucher.Rows[i].Cells[8].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[i].Cells[8].Value.ToString())));
                }
                catch
                {
                }
            }

            // Quantity sums take their decimal pattern from column 19 of Point_DT, the amount from
            // column 18.
            amt1 = string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", qty);
            amt2 = string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", bonus);
            amt3 = string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", tot_qty);
            amt4 = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", tot);
            txtSubTotal.Text = amt4;
            lblQtyCount.Text = amt1;


            // The subtotal text is parsed back and reformatted with the same pattern, and the
            // grand-amount label copies the result.
            txtSubTotal.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtSubTotal.Text));



            lblGrandAmoun.Text = txtSubTotal.Text;
        }
        #endregion
        /// <summary>
        /// Rebinds the grid to the lines of the header whose id is in txtLastIntID, so
        /// get_last_pruch_no (or the book setup in load) must set that id first. Old rows and
        /// columns are dropped so the new table brings its own columns.
        /// </summary>
        public void get_last_pruch_deteles()
        {
            try
            {
                DGV_voucher.Rows.Clear();
                DGV_voucher.Columns.Clear();
            }
            catch
            {

            }
            dt1 = acc.get_last_PrdRecuestDetales(txtLastIntID.Text);
            // A new line is not done yet (save reads the box as true or false; Mono shows an empty box as no text).
            dt1.Columns[11].DefaultValue = false;

            // A voucher without lines gets two blank rows here; with the one added below, an empty
            // voucher shows three blank rows and any other shows its lines plus one.
            if (dt1.Rows.Count == 0)
            {
                dt1.Rows.Add();
                dt1.Rows.Add();
                row_num(DGV_voucher);
            }
            dt1.Rows.Add();
            DGV_voucher.DataSource = dt1;
            // Totals are computed right after binding, before resize_dgv locks the columns.
            call_balance();

            auto_size_col(DGV_voucher, 0);
            resize_dgv(DGV_voucher);
        }
        /// <summary>
        /// Zero-based index into dt; txtPosition shows position + 1.
        /// </summary>
        public int position = 0;
        /// <summary>
        /// 0 makes load jump to the last voucher; any other value keeps a position set from outside
        /// and builds the book caption from txtBookNo and txtBookName.
        /// </summary>
        public int mode = 0;

        /// <summary>
        /// Copies header row position of dt into the form by column index: 0 txtEntNo, 1 dtpDate, 2
        /// txtRemarks, 3 txtDoc, 4 txtBookNo, 5 txtLastIntID, 8 btnTrgStor, 7 btnSrcStor, 9
        /// txtBookName, 10 txtStartNo. Throws when position lies outside dt; the navigation
        /// handlers catch that.
        /// </summary>
        public void get_last_pruch_no()
        {
            txtEntNo.Text = dt.Rows[position][0].ToString();
            dtpDate.Text = dt.Rows[position][1].ToString();
            txtRemarks.Text = dt.Rows[position][2].ToString();
            txtDoc.Text = dt.Rows[position][3].ToString();
            txtBookNo.Text = dt.Rows[position][4].ToString();
            txtLastIntID.Text = dt.Rows[position][5].ToString();
            btnTrgStor.Text = dt.Rows[position][8].ToString();
            btnSrcStor.Text = dt.Rows[position][7].ToString();
            txtBookName.Text = dt.Rows[position][9].ToString();
            txtStartNo.Text = dt.Rows[position][10].ToString();
            if (tabControl2.Visible)
            {
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }
            try
            {
                printed = Convert.ToBoolean(dt.Rows[position][13].ToString());
            }
            catch
            {
                printed = false;
            }
        }

        #region Setting

        /// <summary>
        /// Saves the current column options for the book in txtBookNo; read_option reads them back
        /// in the same order.
        /// </summary>
        private void set_optons()
        {
            set.update_PrdReques_option(txtBookNo.Text, txtDocName.Text, chkRemarks.Checked.ToString(), ChkQty.Checked, ChkQty1.Checked, cmbDefultPrice.Text);
        }

        /// <summary>
        /// Reads the book's saved options; if the row is missing or a value is not a boolean, the
        /// catch leaves the remaining controls as they were. An empty document name then falls back
        /// to a fixed default.
        /// </summary>
        private void read_option()
        {
            DataTable dtOption = new DataTable();
            dtOption = set.get_PrdRequest_option(txtBookNo.Text);
            try
            {
                txtDocName.Text = dtOption.Rows[0][0].ToString();
                chkRemarks.Checked = Convert.ToBoolean(dtOption.Rows[0][1].ToString());
                ChkQty.Checked = Convert.ToBoolean(dtOption.Rows[0][2].ToString());
                ChkQty1.Checked = Convert.ToBoolean(dtOption.Rows[0][3].ToString());
                cmbDefultPrice.Text = dtOption.Rows[0][4].ToString();
            }
            catch
            {
            }

            if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                txtDocName.Text = "طـ/مواد";
            }

            // When the first price entry ends up selected, the price name from column 8 of the
            // store settings replaces it.
            if (cmbDefultPrice.SelectedIndex == 0) cmbDefultPrice.Text = str.get_storSetting().Rows[0][8].ToString();

        }
        #endregion
        /// <summary>
        /// Owner settings from gen.get_owner(); call_balance reads the decimal patterns in row 0,
        /// columns 18 and 19, so this is filled at the top of load.
        /// </summary>
        DataTable Point_DT = new DataTable();

        #endregion

        #region Events
        /// <summary>
        /// Prepares the form, settles which book to work in, checks its password and shows a
        /// voucher. A simplified edition always uses book "1"; otherwise either the book dialog is
        /// shown or the first book from get_books("30") is used. Any path that ends without a book
        /// shows a message and disables the editing buttons.
        /// </summary>
        private void load()
        {
            Cursor.Current = Cursors.WaitCursor;
            Point_DT = gen.get_owner();
            this.BringToFront();
            this.Focus();
            KeyPreview = true;
            WindowState = FormWindowState.Maximized;

           
            // The price names are bound before read_option sets cmbDefultPrice.Text, so the saved
            // name can match an entry.
            cmbDefultPrice.DataSource = prd.get_price_name_output();
            cmbDefultPrice.DisplayMember = "PriceName";
            cmbDefultPrice.ValueMember = "PriceName";


           


            if (!gen.IsSimpyfiedEddition())
            {
                // && binds tighter than ||: the dialog opens when the first book's name is empty,
                // or when owner column 8 is "True" while mode is 0 and no document is shown.
                if (book.get_books("30").Rows[0][1].ToString() == string.Empty ||
                   set1.get_owner().Rows[0][8].ToString() == "True" && mode == 0 && txtDoc.Text == string.Empty)
                {

                    frmPrdRequistBook.get_StorInBook.ShowDialog();
                    // select 1 means the user picked a row; reading CurrentRow throws when the
                    // list has none, which lands in the catch below.
                    if (frmPrdRequistBook.get_StorInBook.select == 1)
                    {
                        try
                        {
                            txtBook.Text = "دفتر :" + frmPrdRequistBook.get_StorInBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            txtBook.Text += " - " + frmPrdRequistBook.get_StorInBook.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                            txtBookNo.Text = frmPrdRequistBook.get_StorInBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            txtStartNo.Text = frmPrdRequistBook.get_StorInBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                            txtBookName.Text = frmPrdRequistBook.get_StorInBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            btnNew.Enabled = true;
                        
                            btnPrint.Enabled = true;

                            btnDuplicatVocher.Enabled = true;
                            btnAddAttach.Enabled = true;
                            get_last_pruch_deteles();
                            resize_dgv(DGV_voucher);
                            read_option();
                            read_col_option();
                        }
                        catch
                        {
                            frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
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

                    // select 0 means the dialog was closed without a choice.
                    if (frmPrdRequistBook.get_StorInBook.select == 0)
                    {
                        frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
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
                    if (mode == 0)
                    {
                        // Without the dialog, the first row of get_books("30") supplies the book
                        // number, name and start number.
                        txtBook.Text = "دفتر :" + book.get_books("30").Rows[0][0].ToString();
                        txtBook.Text += " - " + book.get_books("30").Rows[0][1].ToString();
                        txtBookNo.Text = book.get_books("30").Rows[0][0].ToString();
                        txtStartNo.Text = book.get_books("30").Rows[0][2].ToString();
                        txtBookName.Text = book.get_books("30").Rows[0][1].ToString();

                    }
                    else
                        txtBook.Text = "دفتر :" + txtBookNo.Text + " - " + txtBookName.Text;
                    read_option();
                }
            }
            else
            {
                 btnBook.Visible = false;
                txtBookNo.Text = "1";
                txtStartNo.Text = "1";
                txtBookName.Text = "1";
                txtBook.Text = "1";
                read_option();
            }

            // If the book's password check fails, the form closes and nothing is loaded.
            if (!gen.BookPasswordRequr(txtBookNo.Text, "PrdRecuest"))
            {
                this.Close();
            }
            else
            {

                // All headers of the book, in the order the query returns them; position indexes
                // this table.
                dt = acc.getLastPrdRequestNo(Convert.ToInt32(txtBookNo.Text));

                if (mode == 0)
                {
                    position = dt.Rows.Count - 1;
                    txtPosition.Text = (position + 1).ToString();
                }
                // An empty book leaves position at -1 and shows 0, so the display is raised to 1;
                // the empty branch below returns before any header is read.
                if (txtPosition.Text == "0")
                    txtPosition.Text = "1";


                // Next and Last are enabled only when records lie past the shown one, Back and
                // First only when records lie before it.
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

                if (dt.Rows.Count > 0)
                {
                    btnEdit.Enabled = true;
                    btnDelete.Enabled = true;
                    btnPrint.Enabled = true;
                    btnDuplicatVocher.Enabled = true;
                    btnExportToExel.Enabled = true;
                    btnAccStatment.Enabled = true;
                    btnAddAttach.Enabled = true;
                }
                else
                {
                    btnEdit.Enabled = false;
                    btnDelete.Enabled = false;
                    btnPrint.Enabled = false;
                    btnDuplicatVocher.Enabled = false;
                    btnExportToExel.Enabled = false;
                    btnAccStatment.Enabled = false;
                    btnAddAttach.Enabled = false;
                    return;
                }
                    // Header first, so txtLastIntID is set before the lines are fetched.
                    get_last_pruch_no();
                get_last_pruch_deteles();
                resize_dgv(DGV_voucher);
                read_col_option();
            }
        }
        #region القفز والتنقل بين الرقوم

        /// <summary>
        /// Jumps to the first voucher. Any exception from the loaders is swallowed and the form
        /// keeps what it showed.
        /// </summary>
        private void btnfirstest_Click(object sender, EventArgs e)
        {
            try
            {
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
        /// <summary>
        /// Moves one voucher back. txtPosition still shows the old number when compared, e.g. 5
        /// after position drops from 4 to 3, so 5 ≤ 5 and Next and Last are enabled.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {

            try
            {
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
        /// <summary>
        /// Asks for a record number and clamps it to 1..dt.Rows.Count: with 10 vouchers, entering
        /// 15 shows 10, disables Next and Last, enables Back and First and loads position 9. A
        /// cancelled dialog changes nothing.
        /// </summary>
        private void txtPosition_Click(object sender, EventArgs e)
        {
            frmGoToRecord.get_GoToRecord.lblText.Text = "الذهاب الى السجل رقم";
            frmGoToRecord.get_GoToRecord.lblText.BackColor = SystemColors.ButtonFace;
            frmGoToRecord.get_GoToRecord.lblText.ForeColor = Color.Black;
            frmGoToRecord.get_GoToRecord.txt.Text = txtPosition.Text;
            frmGoToRecord.get_GoToRecord.ShowDialog();

            if (frmGoToRecord.get_GoToRecord.select == 0) return;

            txtPosition.Text = frmGoToRecord.get_GoToRecord.txt.Text;

            try
            {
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
        /// <summary>
        /// Moves one voucher forward and resets mode to 0. Next and Last turn off once position
        /// reaches the last index, e.g. index 9 of 10 rows.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                mode = 0;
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
        /// <summary>
        /// Jumps to the last voucher, index dt.Rows.Count - 1.
        /// </summary>
        private void btnLastest_Click(object sender, EventArgs e)
        {

            try
            {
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
        #endregion
        #endregion

        /// <summary>
        /// Hands the grid and the form title to the export dialog.
        /// </summary>
        private void btnExportToExel_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmExportToExel frm = new frmExportToExel();
            frm.dgv = DGV_voucher;
            frm.titl = this.Text;
            frm.ShowDialog();
        }

        private void btnEmportFromExel_Click(object sender, EventArgs e)
        {
            // Opens the import menu (whole table or one column), offset from the button by its
            // width on both axes.
            contextMenuImprtExel.Show(btnEmportFromExel, new Point(btnEmportFromExel.Width, btnEmportFromExel.Width));
        }
     

        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only when disposing from code; the base form then
            // disposes its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrdRequist));
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabControl2 = new System.Windows.Forms.Panel();
            this.DGV_voucher = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnSumCol = new System.Windows.Forms.ToolStripMenuItem();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblGrandAmoun = new System.Windows.Forms.Label();
            this.lblQtyCount = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtSubTotal = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btnDuplicateAll = new System.Windows.Forms.Button();
            this.btnDeleteAll = new System.Windows.Forms.Button();
            this.btnAddNewRow = new System.Windows.Forms.Button();
            this.btnMoveDown = new System.Windows.Forms.Button();
            this.btnMoveUp = new System.Windows.Forms.Button();
            this.btnInertRow = new System.Windows.Forms.Button();
            this.btnDelRow = new System.Windows.Forms.Button();
            this.btnDuplicate = new System.Windows.Forms.Button();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.btnSwtch = new System.Windows.Forms.ToolStripButton();
            this.btnBookPass = new System.Windows.Forms.Button();
            this.txtPosition = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnfirstest = new System.Windows.Forms.Button();
            this.btnLastest = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnReload = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.btnTrgStor = new System.Windows.Forms.Button();
            this.lblRes = new System.Windows.Forms.Label();
            this.btnSrcStor = new System.Windows.Forms.Button();
            this.ChkQty1 = new System.Windows.Forms.CheckBox();
            this.txtBookName = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.ChkQty = new System.Windows.Forms.CheckBox();
            this.btnPrintGroup = new System.Windows.Forms.Button();
            this.btnAddGroup = new System.Windows.Forms.Button();
            this.chkRemarks = new System.Windows.Forms.CheckBox();
            this.btnChkSort = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.btnGetPrd = new System.Windows.Forms.Button();
            this.txtDocName = new System.Windows.Forms.TextBox();
            this.txtStartNo = new System.Windows.Forms.TextBox();
            this.txtBookNo = new System.Windows.Forms.TextBox();
            this.txtLastIntID = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.btnSort = new System.Windows.Forms.Button();
            this.cmbDefultPrice = new System.Windows.Forms.ComboBox();
            this.btnBook = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.txtBook = new System.Windows.Forms.TextBox();
            this.txtDoc = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.txtEntNo = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.dtpDate = new CompleteDateTimePicker.CompleteDateTimePickerControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label10 = new System.Windows.Forms.Label();
            this.btnPrintPreviw = new System.Windows.Forms.Button();
            this.btnFastReprt = new System.Windows.Forms.Button();
            this.btnFullSecreen = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnDuplicatVocher = new System.Windows.Forms.Button();
            this.contextMenuImprtExel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemImportTable = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemImportColumn = new System.Windows.Forms.ToolStripMenuItem();
            this.btnEmportFromExel = new System.Windows.Forms.Button();
            this.btnExportToExel = new System.Windows.Forms.Button();
            this.btnAccStatment = new System.Windows.Forms.Button();
            this.btnAddAttach = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.حشرسطرعندالمؤشرToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.نقلالسطرإلىأعلىToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.نقلالسطرإلىأسفلToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sfd = new System.Windows.Forms.SaveFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_voucher)).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.contextMenuImprtExel.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.tabControl1);
            this.panel1.Controls.Add(this.btnPrintPreviw);
            this.panel1.Controls.Add(this.btnFastReprt);
            this.panel1.Controls.Add(this.btnFullSecreen);
            this.panel1.Controls.Add(this.btnNew);
            this.panel1.Controls.Add(this.btnEdit);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Controls.Add(this.btnDuplicatVocher);
            this.panel1.Controls.Add(this.btnEmportFromExel);
            this.panel1.Controls.Add(this.btnExportToExel);
            this.panel1.Controls.Add(this.btnAccStatment);
            this.panel1.Controls.Add(this.lblRes);
            this.panel1.Controls.Add(this.btnAddAttach);
            this.panel1.Controls.Add(this.btnPrint);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tabControl2);
            this.tabPage1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.DGV_voucher, this.panel3, this.txtEntNo, this.label1, this.dtpDate, this.label2, this.txtDoc, this.label4,
            this.btnBook, this.txtBook, this.btnSrcStor, this.label14, this.btnTrgStor, this.label16, this.txtRemarks, this.label3,
            this.btnfirstest, this.btnBack, this.txtPosition, this.btnNext, this.btnLastest, this.btnReload, this.btnBookPass,
            this.button1, this.toolStrip2, this.btnAddNewRow, this.btnInertRow, this.btnDelRow, this.btnDuplicate, this.btnMoveUp,
            this.btnMoveDown, this.btnDuplicateAll, this.btnDeleteAll, this.btnAddGroup, this.btnPrintGroup, this.btnSort,
            this.btnChkSort, this.btnGetPrd});
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabControl2
            // 
            this.tabControl2.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.tabControl2, "tabControl2");
            this.tabControl2.Name = "tabControl2";
            // 
            // DGV_voucher
            // 
            this.DGV_voucher.AllowUserToAddRows = false;
            this.DGV_voucher.AllowUserToDeleteRows = false;
            this.DGV_voucher.AllowUserToResizeColumns = false;
            this.DGV_voucher.AllowUserToResizeRows = false;
            this.DGV_voucher.AlternatingRowsDefaultCellStyle = ((System.Windows.Forms.DataGridViewCellStyle)(resources.GetObject("DGV_voucher.AlternatingRowsDefaultCellStyle")));
            this.DGV_voucher.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.DGV_voucher.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DGV_voucher.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.DGV_voucher, "DGV_voucher");
            this.DGV_voucher.Name = "DGV_voucher";
            this.DGV_voucher.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DGV_voucher.ContextMenuStrip = this.contextMenuStrip2;
            this.DGV_voucher.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dataGridView1_PreviewKeyDown);
            this.DGV_voucher.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.DGV_voucher.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_RowLeave);
            this.DGV_voucher.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dataGridView1_UserDeletingRow);
            this.DGV_voucher.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellLeave);
            this.DGV_voucher.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridView1_DataBindingComplete);
            this.DGV_voucher.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.DGV_voucher.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.DGV_voucher.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEnter);
            this.DGV_voucher.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            this.DGV_voucher.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseClick);
            this.DGV_voucher.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.DGV_voucher.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseDoubleClick);
            this.DGV_voucher.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSumCol});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            resources.ApplyResources(this.contextMenuStrip2, "contextMenuStrip2");
            // 
            // btnSumCol
            // 
            resources.ApplyResources(this.btnSumCol, "btnSumCol");
            this.btnSumCol.Name = "btnSumCol";
            this.btnSumCol.Click += new System.EventHandler(this.btnSumCol_Click);
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.BackColor = System.Drawing.SystemColors.Control;
            this.panel3.Controls.Add(this.lblGrandAmoun);
            this.panel3.Controls.Add(this.lblQtyCount);
            this.panel3.Controls.Add(this.label13);
            this.panel3.Controls.Add(this.txtSubTotal);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Name = "panel3";
            // 
            // lblGrandAmoun
            // 
            resources.ApplyResources(this.lblGrandAmoun, "lblGrandAmoun");
            this.lblGrandAmoun.BackColor = System.Drawing.SystemColors.Control;
            this.lblGrandAmoun.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblGrandAmoun.Name = "lblGrandAmoun";
            // 
            // lblQtyCount
            // 
            this.lblQtyCount.BackColor = System.Drawing.SystemColors.Control;
            this.lblQtyCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblQtyCount, "lblQtyCount");
            this.lblQtyCount.Name = "lblQtyCount";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label13.Name = "label13";
            // 
            // txtSubTotal
            // 
            this.txtSubTotal.BackColor = System.Drawing.SystemColors.Control;
            this.txtSubTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtSubTotal, "txtSubTotal");
            this.txtSubTotal.Name = "txtSubTotal";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Name = "label5";
            // 
            // btnDuplicateAll
            // 
            resources.ApplyResources(this.btnDuplicateAll, "btnDuplicateAll");
            this.btnDuplicateAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDuplicateAll.Name = "btnDuplicateAll";
            this.toolTip1.SetToolTip(this.btnDuplicateAll, resources.GetString("btnDuplicateAll.ToolTip"));
            this.btnDuplicateAll.UseVisualStyleBackColor = true;
            this.btnDuplicateAll.Click += new System.EventHandler(this.btnDuplicateAll_Click);
            // 
            // btnDeleteAll
            // 
            resources.ApplyResources(this.btnDeleteAll, "btnDeleteAll");
            this.btnDeleteAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.toolTip1.SetToolTip(this.btnDeleteAll, resources.GetString("btnDeleteAll.ToolTip"));
            this.btnDeleteAll.UseVisualStyleBackColor = true;
            this.btnDeleteAll.Click += new System.EventHandler(this.btnDeleteAll_Click);
            // 
            // btnAddNewRow
            // 
            this.btnAddNewRow.BackColor = System.Drawing.SystemColors.Control;
            this.btnAddNewRow.BackgroundImage = global::ALTENIX.Properties.Resources.addrr;
            this.btnAddNewRow.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnAddNewRow, "btnAddNewRow");
            this.btnAddNewRow.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAddNewRow.Name = "btnAddNewRow";
            this.toolTip1.SetToolTip(this.btnAddNewRow, resources.GetString("btnAddNewRow.ToolTip"));
            this.btnAddNewRow.UseVisualStyleBackColor = false;
            this.btnAddNewRow.Click += new System.EventHandler(this.btnAddNewRow_Click);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.BackColor = System.Drawing.SystemColors.Control;
            this.btnMoveDown.BackgroundImage = global::ALTENIX.Properties.Resources.go_down;
            this.btnMoveDown.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnMoveDown, "btnMoveDown");
            this.btnMoveDown.Name = "btnMoveDown";
            this.toolTip1.SetToolTip(this.btnMoveDown, resources.GetString("btnMoveDown.ToolTip"));
            this.btnMoveDown.UseVisualStyleBackColor = false;
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.BackColor = System.Drawing.SystemColors.Control;
            this.btnMoveUp.BackgroundImage = global::ALTENIX.Properties.Resources.go_up;
            this.btnMoveUp.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnMoveUp, "btnMoveUp");
            this.btnMoveUp.Name = "btnMoveUp";
            this.toolTip1.SetToolTip(this.btnMoveUp, resources.GetString("btnMoveUp.ToolTip"));
            this.btnMoveUp.UseVisualStyleBackColor = false;
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // btnInertRow
            // 
            this.btnInertRow.BackColor = System.Drawing.SystemColors.Control;
            this.btnInertRow.BackgroundImage = global::ALTENIX.Properties.Resources.Inertrr;
            this.btnInertRow.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnInertRow, "btnInertRow");
            this.btnInertRow.Name = "btnInertRow";
            this.toolTip1.SetToolTip(this.btnInertRow, resources.GetString("btnInertRow.ToolTip"));
            this.btnInertRow.UseVisualStyleBackColor = false;
            this.btnInertRow.Click += new System.EventHandler(this.btnInertRow_Click);
            // 
            // btnDelRow
            // 
            this.btnDelRow.BackColor = System.Drawing.SystemColors.Control;
            this.btnDelRow.BackgroundImage = global::ALTENIX.Properties.Resources.Del_row;
            this.btnDelRow.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnDelRow, "btnDelRow");
            this.btnDelRow.Name = "btnDelRow";
            this.toolTip1.SetToolTip(this.btnDelRow, resources.GetString("btnDelRow.ToolTip"));
            this.btnDelRow.UseVisualStyleBackColor = false;
            this.btnDelRow.Click += new System.EventHandler(this.btnDelRow_Click);
            // 
            // btnDuplicate
            // 
            this.btnDuplicate.BackColor = System.Drawing.SystemColors.Control;
            this.btnDuplicate.BackgroundImage = global::ALTENIX.Properties.Resources.copy_64;
            this.btnDuplicate.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnDuplicate, "btnDuplicate");
            this.btnDuplicate.Name = "btnDuplicate";
            this.toolTip1.SetToolTip(this.btnDuplicate, resources.GetString("btnDuplicate.ToolTip"));
            this.btnDuplicate.UseVisualStyleBackColor = false;
            this.btnDuplicate.Click += new System.EventHandler(this.btnDuplicate_Click);
            // 
            // toolStrip2
            // 
            this.toolStrip2.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSwtch});
            resources.ApplyResources(this.toolStrip2, "toolStrip2");
            this.toolStrip2.Name = "toolStrip2";
            // 
            // btnSwtch
            // 
            resources.ApplyResources(this.btnSwtch, "btnSwtch");
            this.btnSwtch.Image = global::ALTENIX.Properties.Resources.switchauto;
            this.btnSwtch.Name = "btnSwtch";
            this.btnSwtch.Click += new System.EventHandler(this.btnSwtch_Click);
            // 
            // btnBookPass
            // 
            this.btnBookPass.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnBookPass.BackgroundImage = global::ALTENIX.Properties.Resources.lock_pass;
            this.btnBookPass.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnBookPass, "btnBookPass");
            this.btnBookPass.Name = "btnBookPass";
            this.toolTip1.SetToolTip(this.btnBookPass, resources.GetString("btnBookPass.ToolTip"));
            this.btnBookPass.UseCompatibleTextRendering = true;
            this.btnBookPass.UseVisualStyleBackColor = false;
            this.btnBookPass.Click += new System.EventHandler(this.btnBookPass_Click);
            // 
            // txtPosition
            // 
            this.txtPosition.BackColor = System.Drawing.Color.Transparent;
            this.txtPosition.BackgroundImage = global::ALTENIX.Properties.Resources.Btn;
            this.txtPosition.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.txtPosition, "txtPosition");
            this.txtPosition.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.txtPosition.FlatAppearance.BorderSize = 0;
            this.txtPosition.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.txtPosition.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.txtPosition.ForeColor = System.Drawing.Color.White;
            this.txtPosition.Name = "txtPosition";
            this.txtPosition.UseCompatibleTextRendering = true;
            this.txtPosition.UseVisualStyleBackColor = false;
            this.txtPosition.Click += new System.EventHandler(this.txtPosition_Click);
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.Transparent;
            this.btnBack.BackgroundImage = global::ALTENIX.Properties.Resources.prev1;
            this.btnBack.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnBack.Name = "btnBack";
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnfirstest
            // 
            this.btnfirstest.BackColor = System.Drawing.Color.White;
            this.btnfirstest.BackgroundImage = global::ALTENIX.Properties.Resources.first;
            this.btnfirstest.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnfirstest, "btnfirstest");
            this.btnfirstest.Name = "btnfirstest";
            this.btnfirstest.UseVisualStyleBackColor = false;
            this.btnfirstest.Click += new System.EventHandler(this.btnfirstest_Click);
            // 
            // btnLastest
            // 
            this.btnLastest.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLastest.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            resources.ApplyResources(this.btnLastest, "btnLastest");
            this.btnLastest.Name = "btnLastest";
            this.btnLastest.UseVisualStyleBackColor = true;
            this.btnLastest.Click += new System.EventHandler(this.btnLastest_Click);
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.Transparent;
            this.btnNext.BackgroundImage = global::ALTENIX.Properties.Resources.Next1;
            this.btnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnNext.Name = "btnNext";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnReload
            // 
            this.btnReload.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnReload.BackgroundImage = global::ALTENIX.Properties.Resources.Reload;
            resources.ApplyResources(this.btnReload, "btnReload");
            this.btnReload.Name = "btnReload";
            this.toolTip1.SetToolTip(this.btnReload, resources.GetString("btnReload.ToolTip"));
            this.btnReload.UseVisualStyleBackColor = false;
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // lblRes
            // 
            resources.ApplyResources(this.lblRes, "lblRes");
            this.lblRes.ForeColor = System.Drawing.Color.Red;
            this.lblRes.Name = "lblRes";
            this.lblRes.Visible = false;
            // 
            // btnTrgStor
            // 
            this.btnTrgStor.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnTrgStor.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnTrgStor, "btnTrgStor");
            this.btnTrgStor.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnTrgStor.Name = "btnTrgStor";
            this.toolTip1.SetToolTip(this.btnTrgStor, resources.GetString("btnTrgStor.ToolTip"));
            this.btnTrgStor.UseCompatibleTextRendering = true;
            this.btnTrgStor.UseVisualStyleBackColor = false;
            this.btnTrgStor.Click += new System.EventHandler(this.btnTrgStor_Click);
            // 
            // btnSrcStor
            // 
            this.btnSrcStor.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnSrcStor.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnSrcStor, "btnSrcStor");
            this.btnSrcStor.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSrcStor.Name = "btnSrcStor";
            this.toolTip1.SetToolTip(this.btnSrcStor, resources.GetString("btnSrcStor.ToolTip"));
            this.btnSrcStor.UseCompatibleTextRendering = true;
            this.btnSrcStor.UseVisualStyleBackColor = false;
            this.btnSrcStor.Click += new System.EventHandler(this.btnSrcStor_Click);
            // 
            // ChkQty1
            // 
            resources.ApplyResources(this.ChkQty1, "ChkQty1");
            this.ChkQty1.Checked = true;
            this.ChkQty1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChkQty1.Name = "ChkQty1";
            this.toolTip1.SetToolTip(this.ChkQty1, resources.GetString("ChkQty1.ToolTip"));
            this.ChkQty1.UseVisualStyleBackColor = true;
            this.ChkQty1.CheckedChanged += new System.EventHandler(this.ChkQty1_CheckedChanged);
            // 
            // txtBookName
            // 
            this.txtBookName.BackColor = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.txtBookName, "txtBookName");
            this.txtBookName.Name = "txtBookName";
            this.toolTip1.SetToolTip(this.txtBookName, resources.GetString("txtBookName.ToolTip"));
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // ChkQty
            // 
            resources.ApplyResources(this.ChkQty, "ChkQty");
            this.ChkQty.Name = "ChkQty";
            this.toolTip1.SetToolTip(this.ChkQty, resources.GetString("ChkQty.ToolTip"));
            this.ChkQty.UseVisualStyleBackColor = true;
            this.ChkQty.CheckedChanged += new System.EventHandler(this.chkQty_CheckedChanged);
            // 
            // btnPrintGroup
            // 
            this.btnPrintGroup.BackColor = System.Drawing.Color.Transparent;
            this.btnPrintGroup.BackgroundImage = global::ALTENIX.Properties.Resources.group2;
            this.btnPrintGroup.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnPrintGroup, "btnPrintGroup");
            this.btnPrintGroup.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPrintGroup.Name = "btnPrintGroup";
            this.toolTip1.SetToolTip(this.btnPrintGroup, resources.GetString("btnPrintGroup.ToolTip"));
            this.btnPrintGroup.UseVisualStyleBackColor = false;
            this.btnPrintGroup.Click += new System.EventHandler(this.btnPrintGroup_Click);
            // 
            // btnAddGroup
            // 
            this.btnAddGroup.BackColor = System.Drawing.Color.Transparent;
            this.btnAddGroup.BackgroundImage = global::ALTENIX.Properties.Resources.grp;
            resources.ApplyResources(this.btnAddGroup, "btnAddGroup");
            this.btnAddGroup.Name = "btnAddGroup";
            this.btnAddGroup.UseVisualStyleBackColor = false;
            this.btnAddGroup.Click += new System.EventHandler(this.btnAddGroup_Click);
            // 
            // chkRemarks
            // 
            resources.ApplyResources(this.chkRemarks, "chkRemarks");
            this.chkRemarks.Name = "chkRemarks";
            this.toolTip1.SetToolTip(this.chkRemarks, resources.GetString("chkRemarks.ToolTip"));
            this.chkRemarks.UseVisualStyleBackColor = true;
            this.chkRemarks.CheckedChanged += new System.EventHandler(this.chkRemarks_CheckedChanged);
            // 
            // btnChkSort
            // 
            this.btnChkSort.BackColor = System.Drawing.SystemColors.Control;
            this.btnChkSort.BackgroundImage = global::ALTENIX.Properties.Resources.sort;
            resources.ApplyResources(this.btnChkSort, "btnChkSort");
            this.btnChkSort.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChkSort.Name = "btnChkSort";
            this.toolTip1.SetToolTip(this.btnChkSort, resources.GetString("btnChkSort.ToolTip"));
            this.btnChkSort.UseVisualStyleBackColor = false;
            this.btnChkSort.Click += new System.EventHandler(this.btnChkSort_Click);
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Name = "label20";
            // 
            // btnGetPrd
            // 
            this.btnGetPrd.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnGetPrd, "btnGetPrd");
            this.btnGetPrd.Name = "btnGetPrd";
            this.btnGetPrd.UseVisualStyleBackColor = false;
            this.btnGetPrd.Click += new System.EventHandler(this.btnGetPrd_Click);
            // 
            // txtDocName
            // 
            this.txtDocName.BackColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.txtDocName, "txtDocName");
            this.txtDocName.Name = "txtDocName";
            // 
            // txtStartNo
            // 
            resources.ApplyResources(this.txtStartNo, "txtStartNo");
            this.txtStartNo.Name = "txtStartNo";
            this.txtStartNo.ReadOnly = true;
            // 
            // txtBookNo
            // 
            resources.ApplyResources(this.txtBookNo, "txtBookNo");
            this.txtBookNo.Name = "txtBookNo";
            this.txtBookNo.ReadOnly = true;
            // 
            // txtLastIntID
            // 
            resources.ApplyResources(this.txtLastIntID, "txtLastIntID");
            this.txtLastIntID.Name = "txtLastIntID";
            this.txtLastIntID.ReadOnly = true;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // btnSort
            // 
            this.btnSort.BackColor = System.Drawing.SystemColors.Control;
            this.btnSort.BackgroundImage = global::ALTENIX.Properties.Resources.sort;
            this.btnSort.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnSort, "btnSort");
            this.btnSort.Name = "btnSort";
            this.toolTip1.SetToolTip(this.btnSort, resources.GetString("btnSort.ToolTip"));
            this.btnSort.UseVisualStyleBackColor = false;
            this.btnSort.Click += new System.EventHandler(this.btnSort_Click);
            // 
            // cmbDefultPrice
            // 
            this.cmbDefultPrice.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cmbDefultPrice.FormattingEnabled = true;
            this.cmbDefultPrice.Items.AddRange(new object[] {
            resources.GetString("cmbDefultPrice.Items"),
            resources.GetString("cmbDefultPrice.Items1"),
            resources.GetString("cmbDefultPrice.Items2")});
            resources.ApplyResources(this.cmbDefultPrice, "cmbDefultPrice");
            this.cmbDefultPrice.Name = "cmbDefultPrice";
            // 
            // btnBook
            // 
            this.btnBook.BackColor = System.Drawing.Color.Transparent;
            this.btnBook.BackgroundImage = global::ALTENIX.Properties.Resources.option;
            this.btnBook.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnBook, "btnBook");
            this.btnBook.UseCompatibleTextRendering = true;
            this.btnBook.UseVisualStyleBackColor = false;
            this.btnBook.Click += new System.EventHandler(this.btnBook_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.BackgroundImage = global::ALTENIX.Properties.Resources.setting;
            this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.button1, "button1");
            this.button1.UseCompatibleTextRendering = true;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // txtBook
            // 
            resources.ApplyResources(this.txtBook, "txtBook");
            this.txtBook.BackColor = System.Drawing.SystemColors.ControlDark;
            this.txtBook.Name = "txtBook";
            this.txtBook.ReadOnly = true;
            // 
            // txtDoc
            // 
            this.txtDoc.BackColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.txtDoc, "txtDoc");
            this.txtDoc.Name = "txtDoc";
            this.txtDoc.ReadOnly = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.label3.Click += new System.EventHandler(this.label3_Click);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtRemarks
            // 
            this.txtRemarks.BackColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.txtRemarks, "txtRemarks");
            this.txtRemarks.Name = "txtRemarks";
            // 
            // txtEntNo
            // 
            this.txtEntNo.BackColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.txtEntNo, "txtEntNo");
            this.txtEntNo.Name = "txtEntNo";
            this.txtEntNo.ReadOnly = true;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // dtpDate
            // 
            this.dtpDate.BackColor = System.Drawing.Color.White;
            this.dtpDate.BorderColor = System.Drawing.Color.White;
            resources.ApplyResources(this.dtpDate, "dtpDate");
            this.dtpDate.Name = "dtpDate";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label10);
            this.tabPage3.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.cmbDefultPrice, this.label12, this.chkRemarks, this.ChkQty, this.ChkQty1, this.txtDocName, this.label20});
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // btnPrintPreviw
            // 
            this.btnPrintPreviw.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.btnPrintPreviw.BackgroundImage = global::ALTENIX.Properties.Resources.preview;
            this.btnPrintPreviw.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnPrintPreviw, "btnPrintPreviw");
            this.btnPrintPreviw.Name = "btnPrintPreviw";
            this.toolTip1.SetToolTip(this.btnPrintPreviw, resources.GetString("btnPrintPreviw.ToolTip"));
            this.btnPrintPreviw.UseVisualStyleBackColor = false;
            this.btnPrintPreviw.Click += new System.EventHandler(this.btnPrintPreviw_Click);
            // 
            // btnFastReprt
            // 
            this.btnFastReprt.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.btnFastReprt.BackgroundImage = global::ALTENIX.Properties.Resources.FastReport_YellowWhite_icon;
            this.btnFastReprt.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnFastReprt, "btnFastReprt");
            this.btnFastReprt.Name = "btnFastReprt";
            this.toolTip1.SetToolTip(this.btnFastReprt, resources.GetString("btnFastReprt.ToolTip"));
            this.btnFastReprt.UseVisualStyleBackColor = false;
            this.btnFastReprt.Click += new System.EventHandler(this.btnFastReprt_Click);
            // 
            // btnFullSecreen
            // 
            this.btnFullSecreen.BackColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.btnFullSecreen, "btnFullSecreen");
            this.btnFullSecreen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFullSecreen.Name = "btnFullSecreen";
            this.toolTip1.SetToolTip(this.btnFullSecreen, resources.GetString("btnFullSecreen.ToolTip"));
            this.btnFullSecreen.UseVisualStyleBackColor = false;
            this.btnFullSecreen.Click += new System.EventHandler(this.btnFullSecreen_Click);
            // 
            // btnNew
            // 
            this.btnNew.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.btnNew.BackgroundImage = global::ALTENIX.Properties.Resources.new_s;
            resources.ApplyResources(this.btnNew, "btnNew");
            this.btnNew.Name = "btnNew";
            this.btnNew.UseVisualStyleBackColor = false;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.btnEdit.BackgroundImage = global::ALTENIX.Properties.Resources.edit;
            this.btnEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.btnSave.BackgroundImage = global::ALTENIX.Properties.Resources.save;
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseMnemonic = false;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.btnDelete.BackgroundImage = global::ALTENIX.Properties.Resources.delete;
            this.btnDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.btnExit.BackgroundImage = global::ALTENIX.Properties.Resources.Ext;
            this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnDuplicatVocher
            // 
            this.btnDuplicatVocher.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.btnDuplicatVocher.BackgroundImage = global::ALTENIX.Properties.Resources.duplicat;
            this.btnDuplicatVocher.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnDuplicatVocher, "btnDuplicatVocher");
            this.btnDuplicatVocher.Name = "btnDuplicatVocher";
            this.btnDuplicatVocher.UseVisualStyleBackColor = false;
            this.btnDuplicatVocher.Click += new System.EventHandler(this.btnDuplicatVocher_Click);
            // 
            // contextMenuImprtExel
            // 
            this.contextMenuImprtExel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemImportTable,
            this.MenuItemImportColumn});
            this.contextMenuImprtExel.Name = "contextMenuImprtExel";
            resources.ApplyResources(this.contextMenuImprtExel, "contextMenuImprtExel");
            // 
            // MenuItemImportTable
            // 
            resources.ApplyResources(this.MenuItemImportTable, "MenuItemImportTable");
            this.MenuItemImportTable.Name = "MenuItemImportTable";
            this.MenuItemImportTable.Click += new System.EventHandler(this.MenuItemImportTable_Click);
            // 
            // MenuItemImportColumn
            // 
            resources.ApplyResources(this.MenuItemImportColumn, "MenuItemImportColumn");
            this.MenuItemImportColumn.Name = "MenuItemImportColumn";
            this.MenuItemImportColumn.Click += new System.EventHandler(this.MenuItemImportColumn_Click);
            // 
            // btnEmportFromExel
            // 
            this.btnEmportFromExel.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.btnEmportFromExel.BackgroundImage = global::ALTENIX.Properties.Resources.emportexel;
            this.btnEmportFromExel.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnEmportFromExel, "btnEmportFromExel");
            this.btnEmportFromExel.Name = "btnEmportFromExel";
            this.btnEmportFromExel.UseVisualStyleBackColor = false;
            this.btnEmportFromExel.Click += new System.EventHandler(this.btnEmportFromExel_Click);
            // 
            // btnExportToExel
            // 
            this.btnExportToExel.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.btnExportToExel.BackgroundImage = global::ALTENIX.Properties.Resources.export_exel;
            this.btnExportToExel.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnExportToExel, "btnExportToExel");
            this.btnExportToExel.Name = "btnExportToExel";
            this.btnExportToExel.UseVisualStyleBackColor = false;
            this.btnExportToExel.Click += new System.EventHandler(this.btnExportToExel_Click);
            // 
            // btnAccStatment
            // 
            this.btnAccStatment.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.btnAccStatment.BackgroundImage = global::ALTENIX.Properties.Resources.accstatment;
            this.btnAccStatment.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnAccStatment, "btnAccStatment");
            this.btnAccStatment.Name = "btnAccStatment";
            this.btnAccStatment.UseVisualStyleBackColor = false;
            this.btnAccStatment.Click += new System.EventHandler(this.btnAccStatment_Click);
            // 
            // btnAddAttach
            // 
            this.btnAddAttach.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.btnAddAttach.BackgroundImage = global::ALTENIX.Properties.Resources.Attatch;
            this.btnAddAttach.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnAddAttach, "btnAddAttach");
            this.btnAddAttach.Name = "btnAddAttach";
            this.btnAddAttach.UseVisualStyleBackColor = false;
            this.btnAddAttach.Click += new System.EventHandler(this.btnAddAttach_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.btnPrint.BackgroundImage = global::ALTENIX.Properties.Resources.print1;
            this.btnPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnPrint, "btnPrint");
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.حشرسطرعندالمؤشرToolStripMenuItem,
            this.نقلالسطرإلىأعلىToolStripMenuItem,
            this.نقلالسطرإلىأسفلToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // toolStripMenuItem1
            // 
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // حشرسطرعندالمؤشرToolStripMenuItem
            // 
            resources.ApplyResources(this.حشرسطرعندالمؤشرToolStripMenuItem, "حشرسطرعندالمؤشرToolStripMenuItem");
            this.حشرسطرعندالمؤشرToolStripMenuItem.Name = "حشرسطرعندالمؤشرToolStripMenuItem";
            this.حشرسطرعندالمؤشرToolStripMenuItem.Click += new System.EventHandler(this.حشرسطرعندالمؤشرToolStripMenuItem_Click);
            // 
            // نقلالسطرإلىأعلىToolStripMenuItem
            // 
            resources.ApplyResources(this.نقلالسطرإلىأعلىToolStripMenuItem, "نقلالسطرإلىأعلىToolStripMenuItem");
            this.نقلالسطرإلىأعلىToolStripMenuItem.Name = "نقلالسطرإلىأعلىToolStripMenuItem";
            this.نقلالسطرإلىأعلىToolStripMenuItem.Click += new System.EventHandler(this.نقلالسطرإلىأعلىToolStripMenuItem_Click);
            // 
            // نقلالسطرإلىأسفلToolStripMenuItem
            // 
            resources.ApplyResources(this.نقلالسطرإلىأسفلToolStripMenuItem, "نقلالسطرإلىأسفلToolStripMenuItem");
            this.نقلالسطرإلىأسفلToolStripMenuItem.Name = "نقلالسطرإلىأسفلToolStripMenuItem";
            this.نقلالسطرإلىأسفلToolStripMenuItem.Click += new System.EventHandler(this.نقلالسطرإلىأسفلToolStripMenuItem_Click);
            // 
            // sfd
            // 
            resources.ApplyResources(this.sfd, "sfd");
            // 
            // frmPrdRequist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panel1);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.Name = "frmPrdRequist";
            this.Enter += new System.EventHandler(this.frmStorIn_Enter);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmStorIn_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmStorIn_KeyDown);
            this.Shown += new System.EventHandler(this.frmStorIn_Shown);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGV_voucher)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.contextMenuImprtExel.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnDeleteAll;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox ChkQty1;
        private System.Windows.Forms.CheckBox ChkQty;
        private System.Windows.Forms.Button btnPrintGroup;
        private System.Windows.Forms.CheckBox chkRemarks;
        private System.Windows.Forms.Button btnChkSort;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtDocName;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btnSort;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.Button btnPrintPreviw;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnExit;
        public System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnDuplicatVocher;
        private System.Windows.Forms.Button btnEmportFromExel;
        private System.Windows.Forms.Button button1;
        public System.Windows.Forms.Button btnBook;
        public System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnExportToExel;
        public System.Windows.Forms.Button btnReload;
        private System.Windows.Forms.Button btnLastest;
        private System.Windows.Forms.Button btnfirstest;
        private System.Windows.Forms.Button btnAddAttach;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnAccStatment;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem حشرسطرعندالمؤشرToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem نقلالسطرإلىأعلىToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem نقلالسطرإلىأسفلToolStripMenuItem;
        /// <summary>
        /// A button, not a text box: its text is the 1-based record number, and clicking it opens
        /// the go-to dialog.
        /// </summary>
        public System.Windows.Forms.Button txtPosition;
        private System.Windows.Forms.SaveFileDialog sfd;
        private System.Windows.Forms.ToolStripButton btnSwtch;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.Label lblRes;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem btnSumCol;
        private System.Windows.Forms.Button btnBookPass;
        /// <summary>
        /// A Panel despite its name; while it is visible, each header load refreshes the attachment
        /// navigator.
        /// </summary>
        public System.Windows.Forms.Panel tabControl2;
        private System.Windows.Forms.ContextMenuStrip contextMenuImprtExel;
        private System.Windows.Forms.ToolStripMenuItem MenuItemImportTable;
        private System.Windows.Forms.ToolStripMenuItem MenuItemImportColumn;
        private System.Windows.Forms.TabPage tabPage1;
        public CompleteDateTimePicker.CompleteDateTimePickerControl dtpDate;
        private System.Windows.Forms.Button btnAddGroup;
        private System.Windows.Forms.Button btnGetPrd;
        private System.Windows.Forms.Button btnSrcStor;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button btnTrgStor;
        private System.Windows.Forms.Label label18;

        public System.Windows.Forms.TextBox txtBookName;
         /// <summary>
         /// Holds the header id from column 5 that get_last_pruch_deteles uses to fetch the lines;
         /// read-only to the user.
         /// </summary>
         public System.Windows.Forms.TextBox txtLastIntID;
        public System.Windows.Forms.TextBox txtStartNo;
        public System.Windows.Forms.TextBox txtBookNo;
        private System.Windows.Forms.Label lblGrandAmoun;
        private System.Windows.Forms.Label lblQtyCount;
        private System.Windows.Forms.Label label13;
        /// <summary>
        /// A Label: call_balance writes the formatted subtotal here and parses it back.
        /// </summary>
        private System.Windows.Forms.Label txtSubTotal;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnDuplicateAll;
        private System.Windows.Forms.Button btnAddNewRow;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox txtDoc;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox txtBook;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox txtRemarks;
        public System.Windows.Forms.TextBox txtEntNo;
        private System.Windows.Forms.Button btnMoveDown;
        /// <summary>
        /// Columns are addressed by index throughout (0, 1, 4 to 9, 11), so the bound lines table
        /// must keep that column order.
        /// </summary>
        private System.Windows.Forms.DataGridView DGV_voucher;
        private System.Windows.Forms.Button btnMoveUp;
        private System.Windows.Forms.Button btnInertRow;
        private System.Windows.Forms.Button btnDelRow;
        private System.Windows.Forms.Button btnDuplicate;
        private System.Windows.Forms.Button btnFastReprt;
        /// <summary>
        /// Public; saved per book by set_optons and filled by read_option.
        /// </summary>
        public System.Windows.Forms.ComboBox cmbDefultPrice;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btnFullSecreen;
    }
}
