/*
 * Maintains batches of opening cheques. Each batch is a header (date, remarks, internal ID,
 * number, document code, posted status) plus grid lines with debit, credit, account, cheque
 * details, cost centre and project. The header list in dt drives navigation through position and
 * txtPosition; each move reloads the header with get_last_ent_no and the lines with get_open_ent
 * into dt1, which is bound to the grid. Edit mode is the edit flag: Edit or New reserve the batch
 * and unlock chosen columns, and save deletes and reinserts every line, validates it and may post
 * it. The last bound grid row always serves as a painted totals row, and most row logic skips it.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Office.Interop.Access;
using System.Data.OleDb;
using ALTENIX.BL;
using ALTENIX.DAL;
using ALTENIX.PL.Account;
using System.ComponentModel;
using System.Collections.Generic;

namespace ALTENIX.PL.Voucher
{
    public partial class frmOpenChic : Form
    {
        #region اوبجكتات وفاريبلات
        //---
        private int tabxL, tabyL, tabH, tabW;
        /// <summary>
        /// True while the attachment side panel tabControl2 is showing; btnSwtch_Click reads it to
        /// decide whether to shrink tabControl1 or restore it.
        /// </summary>
        bool IsShow = false;
        /// <summary>
        /// Attachment viewer embedded in tabControl2. It is created once and reused, so Doc and
        /// IsChic are reassigned whenever the batch changes while the panel is visible.
        /// </summary>
        frmDocNovigatAttach DocNovigatAttach = new frmDocNovigatAttach();
        //---
        int stopCol = 0; 
        /// <summary>
        /// Either "print" or "prevew". btnPrint_Click and btnPrintPreviw_Click set it, and print()
        /// and PrintFastReport() read it to choose between printing copies and opening a preview.
        /// </summary>
        String PrintMode = "";
        /// <summary>
        /// Business object for opening cheques. It supplies the header list, the lines of one batch
        /// and the stored options, and carries every insert, update, delete and posting call this
        /// form makes.
        /// </summary>
        ALTENIX.BL.OpenChic acc = new ALTENIX.BL.OpenChic();
        /// <summary>
        /// Header list of all batches from get_Chic_no. Navigation indexes it with position, and
        /// its row count bounds the value shown in txtPosition.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Lines of the current batch, bound to dataGridView1. New lines are appended to it, and
        /// its last row is the one painted as the totals row.
        /// </summary>
        DataTable dt1 = new DataTable();
        /// <summary>
        /// Set to 1 while a batch is being edited or created and 0 while read-only. Almost every
        /// grid handler and row button checks it before changing data.
        /// </summary>
        public int edit = 0;
        /// <summary>
        /// Account lookup helper; Search_acc_name validates and resolves the codes typed into
        /// column 3.
        /// </summary>
        ALTENIX.BL.records rec = new ALTENIX.BL.records();
        ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
        /// <summary>
        /// Second Gen instance, used only by save() to find or fetch the operation ID that the
        /// stored lines are linked to.
        /// </summary>
        ALTENIX.BL.Gen set1 = new ALTENIX.BL.Gen();
        //خلال الادخال
        string amt1 = "";
        /// <summary>
        /// amt1 and amt2 hold the debit and credit totals formatted by call_balance. They are
        /// painted on the totals row and copied into both print paths.
        /// </summary>
        string amt2 = "";
        /// <summary>
        /// Index into chiType for the cheque type column. It is one counter for the whole form, so
        /// a double-click on column 7 of any row advances it through 1, 2 and 3 and then back to 0.
        /// </summary>
        int type = 0;
        /// <summary>
        /// Entry 0 is empty, so cycling past the last type clears the cell again.
        /// </summary>
        string[] chiType = new string[] { "", "شيك تحصيل", "شيك سداد", "شيك ضمان" };
        //مصدر التعديلات والنتائج
        public int position = 0;
        /// <summary>
        /// position is the zero-based index into dt of the batch shown, and txtPosition shows
        /// position plus one. With mode 0, load1 jumps to the newest batch; any other value leaves
        /// position as it already is.
        /// </summary>
        public int mode = 0;
        //خاصة بمراكز الكلفة
        ALTENIX.BL.Coast cst = new ALTENIX.BL.Coast();
        //خاصة بالمشاريع
        ALTENIX.BL.Project prj = new ALTENIX.BL.Project();
        #endregion
        //تغير لون الصف الحالي
        private void txt_enter(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.Yellow;
        }
        /// <summary>
        /// The constructor attaches these four handlers to every TextBox and ComboBox that GetAll
        /// finds. They paint the focused control yellow on Enter and white again on LostFocus.
        /// </summary>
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
        //---
        public frmOpenChic()
        {
            // InitializeComponent must run first, because the tooltip pass, the remarks
            // autocomplete and the control scan below all work on the controls it creates.
            InitializeComponent();
            // Applies tooltips across this form's controls through a helper that receives the form
            // and its ToolTip.
            new ALTENIX.BL.ToolTripText { frm = this, tip = toolTip1 }.Apply_toolTip();
            // Loads the remarks autocomplete list before the form is shown.
            auto();
            //زيادة سرعة الجدول مع تحميل كاف للبيانات
            typeof(Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(dataGridView1, true, null);
            // DoubleBuffered is protected on Control, so the line above sets it on the grid
            // through reflection to cut flicker from the custom cell painting. GetAll matches
            // exact runtime types, so only plain TextBox and ComboBox controls are collected.
            IEnumerable<Control> tbs = this.GetAll(this, typeof(TextBox));
            IEnumerable<Control> cmbs = this.GetAll(this, typeof(ComboBox));
            // The constructor runs once, so each control gets exactly one pair of highlight
            // handlers.
            foreach (Control crt in tbs)
            {
                if (crt is TextBox)
                {
                    crt.LostFocus += new EventHandler(this.txt_leave);
                    crt.Enter += new EventHandler(this.txt_enter);
                }
            }
            foreach (Control crt in cmbs)
            {
                if (crt is ComboBox)
                {
                    crt.LostFocus += new EventHandler(this.cmb_leave);
                    crt.Enter += new EventHandler(this.cmb_enter);
                }
            }
            //---
        }

        /// <summary>
        /// Builds the autocomplete list for txtRemarks from the first column of the remarks table
        /// held by the main form. An empty table gives an empty list.
        /// </summary>
        private void auto()
        {
            records rec = new records();
            DataTable dt = new DataTable();
            dt = frmMain.get_main.Remarks;
            AutoCompleteStringCollection col = new AutoCompleteStringCollection();
            foreach (DataRow rw in dt.Rows)
            {
                col.Add(rw[0].ToString());
            }
            // SuggestAppend both shows a dropdown and completes the text inline, using only the
            // custom list built above.
            txtRemarks.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtRemarks.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.txtRemarks.AutoCompleteCustomSource = col;
        }

        /// <summary>
        /// Read-only view: every column is locked and clicks select whole rows. write() is the
        /// counterpart, and the edit flag decides which of the two is current.
        /// </summary>
        private void read()
        {
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            for (int c = 0; c < dataGridView1.Columns.Count; c++)
            {
                dataGridView1.Columns[c].ReadOnly = true;
            }
        }

        /// <summary>
        /// Unlocks only the columns that are typed into directly: debit 1, credit 2, account code
        /// 3, details 5, cheque number 6, document 12, cost centre code 14 and project 16. Names in
        /// 4 and 15 come from lookups, and the type, bank and cheque date in 7, 8 and 10 come from
        /// double-click pickers, so they stay locked. RowHeaderSelect lets a single cell be
        /// selected for editing.
        /// </summary>
        private void write()
        {
            dataGridView1.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            dataGridView1.Columns[1].ReadOnly = false;
            dataGridView1.Columns[2].ReadOnly = false;
            dataGridView1.Columns[3].ReadOnly = false;
            dataGridView1.Columns[5].ReadOnly = false;
            dataGridView1.Columns[6].ReadOnly = false;
            dataGridView1.Columns[12].ReadOnly = false;
            dataGridView1.Columns[14].ReadOnly = false;
            dataGridView1.Columns[16].ReadOnly = false;
        }

        /// <summary>
        /// Fits the columns to the grid width. Each column is sized to its displayed content and
        /// frozen at that width. Any spare width is then shared evenly among the visible columns
        /// other than col, and col alone is left to auto-size. Example: a grid 1000 wide with five
        /// other visible columns totalling 600, col at 50 and no vertical scrollbar gives rem =
        /// 350, so each of the five grows by 70.
        /// </summary>
        private void auto_size_col(DataGridView dgv, int col)
        {
            // With no columns, as before the first binding, there is nothing to size.
            if (dgv.ColumnCount == 0) return;
            int wsize = 0, rwsize = 0, woCurCol = 0, rem = 0, scol = 0, w;
            for (int c = 0; c < dgv.Columns.Count; c++)
            {
                // DisplayedCells measures the content. Reading Width and then setting the mode
                // back to None keeps that measured width fixed.
                dgv.Columns[c].MinimumWidth = 2;
                dgv.Columns[c].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                w = dgv.Columns[c].Width;
                dgv.Columns[c].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[c].Width = w;
            }
            for (int c = 0; c < dgv.Columns.Count; c++)
            {
                // wsize counts the visible columns that will share the spare width, and woCurCol
                // is their combined width.
                if (dgv.Columns[c].Visible && col != c)
                {
                    woCurCol += dgv.Columns[c].Width;
                    wsize++;
                }
            }
            // Visible rows taller than the grid mean a vertical scrollbar is showing, so its width
            // is taken out of the spare space.
            if (dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
                scol = SystemInformation.VerticalScrollBarWidth;
            else
                scol = 0;
            // rem is the horizontal space left after every visible column, including col, and the
            // scrollbar.
            rem = dgv.Width - woCurCol - dgv.Columns[col].Width - scol;
            // If the content is already wider than the grid, widths stay as measured and the grid
            // scrolls horizontally.
            if (rem < 0) return;
            for (int c = 0; c < dgv.Columns.Count; c++)
            {
                if (dgv.Columns[c].Visible && col != c)
                {
                    // Integer division drops the remainder. For example, 350 shared by 3 columns
                    // adds 116 to each and leaves 2 pixels unused.
                    dgv.Columns[c].Width += rem / wsize;
                    // Raising MinimumWidth to the new width keeps the final auto-size of col from
                    // squeezing the other columns.
                    dgv.Columns[c].MinimumWidth = dgv.Columns[c].Width;
                }
            }
            dgv.Columns[col].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
        }

        /// <summary>
        /// Sorting is turned off because row order carries meaning: the last bound row is the
        /// totals row, and row_up and row_down move lines by index. The grid is then locked, column
        /// visibility is reapplied from the options, and widths are refitted around column 0.
        /// </summary>
        private void resize_dgv(DataGridView dgv)
        {
            foreach (DataGridViewColumn col in dataGridView1.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            read();
            read_col_option();
            // Row height is reset on the template, so it applies to rows created by later
            // bindings.
            dataGridView1.RowTemplate.Height = 25;
            auto_size_col(dgv, 0);
        }

        /// <summary>
        /// Column 0 stores a 1-based line number in the cell rather than computing it at paint
        /// time, so it is rewritten after every insert, delete, move or import. The totals row is
        /// numbered too, but CellPainting paints over that cell.
        /// </summary>
        private void row_num(DataGridView dgv)
        {
            foreach (DataGridViewRow row in dgv.Rows)
            {
                row.Cells[0].Value = (row.Index + 1).ToString();
            }
        }

        /// <summary>
        /// Applies the options tab. The bank column 8 and cheque number column 6 show only when
        /// their boxes are ticked. The cost centre pair 14/15 and project column 16 are hidden when
        /// theirs are ticked. read_option loads the same checkboxes and set_optons stores them.
        /// </summary>
        private void read_col_option()
        {
            //اظهار أو عدم اظهار عامود بنك العميل
            if (chkBank.Checked == false)
                dataGridView1.Columns[8].Visible = false;
            else
                dataGridView1.Columns[8].Visible = true;
            //اظهار أو عدم اظهار عامود رقم الشيك
            if (chkChicNo.Checked == false)
                dataGridView1.Columns[6].Visible = false;
            else
                dataGridView1.Columns[6].Visible = true;
            //اظهار أو عدم اظهار عامود المركز
            if (chkCost.Checked == true)
            {
                // Cost centre code and name are hidden or shown together.
                dataGridView1.Columns[14].Visible = false;
                dataGridView1.Columns[15].Visible = false;
            }
            else
            {
                dataGridView1.Columns[14].Visible = true;
                dataGridView1.Columns[15].Visible = true;
            }
            if (chkPrj.Checked == true)
                dataGridView1.Columns[16].Visible = false;
            else
                dataGridView1.Columns[16].Visible = true;
        }

        //حساب فرق القيود و تنسيق الأرقام
        private double call_balance()
        {
            // Returns the debit total minus the credit total, rounded to two places, and stores
            // both totals formatted in amt1 and amt2. chk_numiric first blanks a non-numeric debit
            // or credit in the current row, so every non-empty cell summed below can be parsed.
            chk_numiric(1);
            chk_numiric(2);
            double debit = 0, credit = 0, total = 0;
            // The last row is the totals row. Its own debit and credit cells are cleared so they
            // never carry a stale value, and the loop below stops before that row.
            dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[1].Value = "";
            dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[2].Value = "";
            // Formatted values are summed, so amounts already shown with group separators parse
            // under the current culture.
            for (int c = 0; c < dataGridView1.Rows.Count - 1; c++)
            {
                // Empty cells count as zero. Example: debits of 100.5 and 50 against one credit of
                // 150.5 give a total of 0, a balanced batch.
                if (dataGridView1.Rows[c].Cells[1].FormattedValue.ToString() != string.Empty)
                    debit += Convert.ToDouble(dataGridView1.Rows[c].Cells[1].FormattedValue.ToString());
                if (dataGridView1.Rows[c].Cells[2].FormattedValue.ToString() != string.Empty)
                    credit += Convert.ToDouble(dataGridView1.Rows[c].Cells[2].FormattedValue.ToString());
            }
            total = debit - credit;
            amt1 = debit.ToString();
            amt2 = credit.ToString();
            // Column 18 of the owner row is spliced in as the fractional part of the format. If it
            // held "00", a debit total of 1234.5 would show as "1,234.50".
            amt1 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDecimal(amt1)));
            amt2 = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDecimal(amt2)));
            return Math.Round(total, 2);
        }

        /// <summary>
        /// Reloads the lines of the batch whose internal ID is in txtLastIntID into dt1 and rebinds
        /// the grid. It always ends with one extra blank row, which becomes the totals row. A batch
        /// with no lines first gets two blank rows to type into.
        /// </summary>
        public void get_open_ent()
        {
            try
            {
                // Clearing a grid that is bound to a table can throw; the empty catch ignores
                // that, and the new binding below replaces the contents anyway.
                dataGridView1.Rows.Clear();
                dataGridView1.Columns.Clear();
            }
            catch
            {

            }
            // The lines are selected by the internal ID, so get_last_ent_no must have filled
            // txtLastIntID first.
            dt1 = acc.get_open_chic(txtLastIntID.Text);
            if (dt1.Rows.Count == 0)
            {
                //اضافة سطرين
                dt1.Rows.Add();
                dt1.Rows.Add();
                row_num(dataGridView1);
            }
            // This blank row is the one call_balance clears and CellPainting draws as totals.
            dt1.Rows.Add();
            dataGridView1.DataSource = dt1;
            //حساب المجاميع
            call_balance();
            //تعديل عرض الأعمدة
            auto_size_col(dataGridView1, 0);
        }
        /// <summary>
        /// Shows the header of the batch at position. Date and remarks come from dt; posted status,
        /// internal ID, number and document code come from a fresh get_Chic_no query. position must
        /// be a valid index into both; out-of-range values throw, and the navigation handlers
        /// swallow that in their catch blocks.
        /// </summary>
        public void get_last_ent_no()
        {
            //تهيئة البيانات لاظهارها
            dtpDate.Text = dt.Rows[position][0].ToString();
            txtRemarks.Text = dt.Rows[position][1].ToString();
            // Columns 2 to 5 of the header row are status, internal ID, number and document code,
            // in that order.
            lblPost.Text = acc.get_Chic_no().Rows[position][2].ToString();
            txtLastIntID.Text = acc.get_Chic_no().Rows[position][3].ToString();
            txtEntNo.Text = acc.get_Chic_no().Rows[position][4].ToString();
            txtDoc.Text = acc.get_Chic_no().Rows[position][5].ToString();
            //----
            if (lblPost.Text == "مرحل")
            {
                // Posted batches show light blue and all others yellow. The same pair of colours
                // is set wherever the status changes.
                lblPost.BackColor = Color.LightBlue;
            }
            else
            {
                lblPost.BackColor = Color.Yellow;
            }
            // When the attachment panel is open, it follows the batch being shown.
            if (tabControl2.Visible)
            {
                DocNovigatAttach.IsChic = true;
                DocNovigatAttach.Doc = txtLastIntID.Text;
                DocNovigatAttach.get_attachNovigate();
            }
        }
        /// <summary>
        /// Loads the column options and the document name from the stored option row, whose columns
        /// 0 to 4 are cheque number, bank, document name, cost centre and project. If the row is
        /// missing or a value is not a boolean, the catch leaves the remaining controls unchanged.
        /// A blank name then falls back to the default title.
        /// </summary>
        private void read_option()
        {
            DataTable dt = new DataTable();
            try
            {
                dt = acc.get_open_chic_option();
                // Convert.ToBoolean accepts only "True" or "False" text here; anything else jumps
                // to the catch.
                chkChicNo.Checked = Convert.ToBoolean(dt.Rows[0][0].ToString());
                chkBank.Checked = Convert.ToBoolean(dt.Rows[0][1].ToString());
                txtDocName.Text = dt.Rows[0][2].ToString();
                chkCost.Checked = Convert.ToBoolean(dt.Rows[0][3].ToString());
                chkPrj.Checked = Convert.ToBoolean(dt.Rows[0][4].ToString());
            }
            catch
            {

            }
            //عند عدم ادخال اسم للقائمة
            if (txtDocName.Text == string.Empty) txtDocName.Text = "شيكات البداية";
        }
        //-----
        private void load1()
        {
            // Processes pending window messages so the form is painted before the queries below
            // run.
            System.Windows.Forms.Application.DoEvents();
            this.BringToFront();
            this.Focus();
            // KeyPreview sends key presses to frmOpenChic_KeyDown first, which is what makes the
            // F-key shortcuts work wherever focus is on the form.
            this.KeyPreview = true;
            dt = acc.get_Chic_no();
            read_option();
            if (mode == 0)
            {
                // With mode 0 the form opens on the newest batch. Example: with 7 batches,
                // position becomes 6 and the box shows 7.
                position = dt.Rows.Count - 1;
                txtPosition.Text = (position + 1).ToString();
            }
            // With no batches the box would read 0, so it is shown as 1 instead.
            if (txtPosition.Text == "0")
                txtPosition.Text = "1";
            //تشغيل او عدم تشغيل اسهم الانتقال وسهم الأخير
            if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
            {
                // Next and Last turn on only when there is a batch after the one shown; Back and
                // First turn on only when there is one before it.
                btnNext.Enabled = true;
                btnLastest.Enabled = true;
            }
            if (Convert.ToInt32(txtPosition.Text) > 1)
            {
                btnBack.Enabled = true;
                btnfirstest.Enabled = true;
            }
            // With no batches there is nothing to edit, print, export, delete or attach to, so the
            // method returns before loading any lines.
            if (dt.Rows.Count > 0)
            {
                //عمليات الرقابة على التسجيلات
                btnEdit.Enabled = true;
                btnPrint.Enabled = true;
                btnExportToExel.Enabled = true;
                btnDelete.Enabled = true;
                btnAddAttach.Enabled = true;
                //---
            }
            else
            {
                //عمليات الرقابة على التسجيلات
                btnEdit.Enabled = false;
                btnPrint.Enabled = false;
                btnExportToExel.Enabled = false;
                btnDelete.Enabled = false;
                btnAddAttach.Enabled = false;
                //---
                return;
            }
            try
            {
                // The header is loaded before the lines because get_open_ent reads the internal ID
                // that get_last_ent_no has just placed in txtLastIntID.
                get_last_ent_no();
                get_open_ent();
            }
            catch
            {
            }
            // Options are applied after binding, because the columns only exist once dt1 is bound.
            read_col_option();
            resize_dgv(dataGridView1);
            read();
        }
        //---
        private void btnExportToExel_Click(object sender, EventArgs e)
        {
            // Opens the export form modally with the grid and the form title.
            Cursor.Current = Cursors.WaitCursor;
            new frmExportToExel { dgv = dataGridView1, titl = this.Text }.ShowDialog();
        }
        private void btnEmportFromExel_Click(object sender, EventArgs e)
        {
            // The import choices (whole table or single column) appear as a menu anchored at the
            // button.
            contextMenuImprtExel.Show(btnEmportFromExel, new System.Drawing.Point(btnEmportFromExel.Width, btnEmportFromExel.Width));
        }
        /// <summary>
        /// Switches the shown batch into edit mode only after a chain of checks: the user's command
        /// permission for this screen, the read-only flag in column 4 of the user's admin row, a
        /// reservation held by another machine, and, for a posted batch, an unpost step that needs
        /// column 3 of that admin row. When every check passes it reloads dt, unlocks the grid and
        /// reserves the batch through enable_btn.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            //خاص بملف الصلاحيات لمستخدم النظام
            if (gen.UserCmdMsg("6", 3)) return;
            //---
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                // Read-only users get the message and the method does nothing more.
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\n" +
                                            "Security error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (gen.ChkDocRes(txtLastIntID.Text, "OpenChic").Rows.Count > 0)
            {
                // The first column of the reservation row is shown as the name of the machine
                // holding the batch.
                frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + gen.ChkDocRes(txtLastIntID.Text, "OpenChic").Rows[0][0];
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                //--
                if (lblPost.Text == "مرحل")
                {
                    //التنبيه في حال كون حالة السجل مرحل
                    frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا" + "\n" + "Document Status is Posted";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    frmTowBtn.get_TowBtn.lblText.Text = "الغاء ترحيل السند رقم " + txtEntNo.Text + "\n" + "Delete Doument Posting";
                    frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    // Confirming unposts both the header and its detail lines. Declining leaves
                    // the batch posted and edit mode is not entered.
                    if (frmTowBtn.get_TowBtn.select == 1)
                    {
                        if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][3].ToString()) == false)
                        {
                            frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لإلغاء الترحيل ,راجع مدير النظام";
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                            return;
                        }
                        else
                        {
                            // The header and its lines change status together, so they never
                            // disagree about being posted.
                            acc.post_open_chic("غير مرحل", txtLastIntID.Text);
                            acc.post_ent_deteles(txtLastIntID.Text, "غير مرحل");
                            lblPost.Text = "غير مرحل";
                            lblPost.BackColor = Color.Yellow;
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                // If the grid loaded no rows, ten blank rows are added so editing can start.
                if (dataGridView1.Rows.Count == 0)
                {
                    for (int c = 0; c < 10; c++)
                        dt1.Rows.Add();
                    dataGridView1.DataSource = dt1;
                }
                // dt is refreshed so later position checks use the current header count.
                dt = acc.get_Chic_no();
                resize_dgv(dataGridView1);
                row_num(dataGridView1);
                // From this point the grid handlers treat the batch as editable.
                edit = 1;
                write();
                enable_btn();
            }
        }
        /// <summary>
        /// Puts the form into edit state. It jumps to the lines tab and reserves the batch under
        /// this machine's name. Saving and the row tools are enabled, while navigation, new,
        /// delete, print and export are disabled. The background turns white as a cue. Disable_btn
        /// undoes each of these steps.
        /// </summary>
        private void enable_btn()
        {
            // The row tools and the grid are on the first tab, so editing always starts there.
            if (tabControl1.SelectedIndex != 0) tabControl1.SelectedIndex = 0;
            ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
            gen.update_all_balance();
            lblRes.Visible = true;
            lblRes.Text = "محجوز من قبل الجهاز " + Environment.MachineName;
            // Other machines see this reservation through ChkDocRes and are refused Edit and
            // Delete until Disable_btn or a close releases it.
            gen.DocRes(txtLastIntID.Text, "OpenChic", true);
            btnAddAttach.Enabled = true;
            btnDuplicateAll.Enabled = true;
            btnPrint.Enabled = false;
            txtRemarks.Enabled = true;
            dtpDate.Enabled = true;
            btnSave.Enabled = true;
            btnEdit.Enabled = false;
            btnNew.Enabled = false;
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
            btnEmportFromExel.Enabled = true;
            btnExportToExel.Enabled = false;
            // A white background marks edit mode, and Disable_btn restores the grey one.
            this.BackColor = Color.White;
            tabPage1.BackColor = Color.White;
            dataGridView1.BackgroundColor = Color.White;
        }
        /// <summary>
        /// Stores the four column checkboxes and the document name. Reload and every close call it,
        /// so the options carry over to the next session.
        /// </summary>
        private void set_optons()
        {
            acc.update_open_chic_option(chkChicNo.Checked, chkBank.Checked, txtDocName.Text, chkCost.Checked, chkPrj.Checked);
        }
        /// <summary>
        /// Saves the options, then reloads everything when read-only. In edit mode it only
        /// reapplies column visibility, so unsaved lines in the grid are kept.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            set_optons();
            if (edit == 0)
                load1();
            else
                read_col_option();
            tabControl1.SelectedIndex = 0;
            auto_size_col(dataGridView1, 0);
        }
        /// <summary>
        /// The new row is appended to dt1 after the old totals row. That row becomes an ordinary
        /// blank line, and the cursor goes to its debit cell at Rows.Count - 2.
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
            }
        }
        /// <summary>
        /// Deletes the selected rows after a confirmation. A grid with a single row holds only the
        /// totals row, so nothing happens; the totals row is also skipped inside the loop.
        /// SelectedRows needs full-row selection, which CellClick switches on when column 0 is
        /// clicked.
        /// </summary>
        private void btnDelRow_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 1) return;
            frmTowBtn.get_TowBtn.lblText.Text = "الغاء سطر /اسطر ؟";
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
            frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            frmTowBtn.get_TowBtn.ShowDialog();
            // Choosing no in the two-button form returns select 0 and leaves every row in place.
            if (frmTowBtn.get_TowBtn.select == 0) return;
            try
            {
                foreach (DataGridViewRow row in dataGridView1.SelectedRows)
                {
                    if (row.Index == dataGridView1.Rows.Count - 1)
                    {
                        continue;
                    }
                    else
                        dataGridView1.Rows.Remove(row);
                }
                // Remaining rows are renumbered so the line numbers stay consecutive.
                row_num(dataGridView1);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Copies into the current cell the value from the nearest row above that is not empty in
        /// the same column. Example: on row 5, with rows 4 and 3 empty and row 2 filled, r steps
        /// from 5 down to 3 and row 2's value is copied. Account code and name in 3 and 4 are
        /// copied together so they stay paired. On row 0 the lookup at index -1 throws, and the
        /// catch leaves the cell unchanged.
        /// </summary>
        private void btnDuplicate_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                {
                    // r starts at the current row, and r - 1 is the candidate source row.
                    int r = dataGridView1.CurrentCell.RowIndex;
                    int c = dataGridView1.CurrentCell.ColumnIndex;
                    for (int a = 0; a < dataGridView1.Rows.Count; a++)
                    {
                        if (dataGridView1.Rows[r - 1].Cells[c].Value.ToString() == string.Empty) r--;
                    }
                    dataGridView1.CurrentRow.Cells[c].Value = dataGridView1.Rows[r - 1].Cells[c].Value;
                    if (c == 3)
                    {
                        dataGridView1.CurrentRow.Cells[c].Value = dataGridView1.Rows[r - 1].Cells[c].Value;
                        dataGridView1.CurrentRow.Cells[c + 1].Value = dataGridView1.Rows[r - 1].Cells[c + 1].Value;
                    }
                    if (c == 4)
                    {
                        dataGridView1.CurrentRow.Cells[c].Value = dataGridView1.Rows[r - 1].Cells[c].Value;
                        dataGridView1.CurrentRow.Cells[c - 1].Value = dataGridView1.Rows[r - 1].Cells[c - 1].Value;
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Copies the current cell's value down to every following row except the totals row,
        /// keeping account code and name paired as btnDuplicate does. Nothing happens in read-only
        /// mode or in the number column 0. Example: on row 2 of a six-row grid, rows 3 and 4
        /// receive the value and row 5, the totals row, is left alone.
        /// </summary>
        private void btnDuplicateAll_Click(object sender, EventArgs e)
        {
            int r = dataGridView1.CurrentCell.RowIndex;
            int c = dataGridView1.CurrentCell.ColumnIndex;
            try
            {
                // r and c are read before the try, so a missing current cell throws outside it.
                if (edit == 0 || c == 0) return;
                for (int a = r + 1; a < dataGridView1.RowCount - 1; a++)
                    dataGridView1.Rows[a].Cells[c].Value = dataGridView1.Rows[r].Cells[c].Value;
                if (c == 3)
                {
                    for (int a = r + 1; a < dataGridView1.RowCount - 1; a++)
                    {
                        dataGridView1.Rows[a].Cells[c].Value = dataGridView1.Rows[r].Cells[c].Value;
                        dataGridView1.Rows[a].Cells[c + 1].Value = dataGridView1.Rows[r].Cells[c + 1].Value;
                    }
                }
                if (c == 4)
                {
                    for (int a = r + 1; a < dataGridView1.RowCount - 1; a++)
                    {
                        dataGridView1.Rows[a].Cells[c].Value = dataGridView1.Rows[r].Cells[c].Value;
                        dataGridView1.Rows[a].Cells[c - 1].Value = dataGridView1.Rows[r].Cells[c - 1].Value;
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Inserts a blank line at the current row. A row is appended to dt1, then each row from
        /// the bottom up takes the formatted text of the row above. Finally the current row is
        /// blanked from column 1 on. Example: current row 2 with rows 0 to 5 after the append: rows
        /// 5, 4 and 3 take the contents of 4, 3 and 2, and row 2 is cleared.
        /// </summary>
        private void btnInertRow_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                dt1.Rows.Add();
                dataGridView1.DataSource = dt1;
                // The current row is read after rebinding, so it is still the row the cursor was
                // on.
                int row = dataGridView1.CurrentCell.RowIndex;
                for (int rr = dataGridView1.RowCount - 1; rr > row; rr--)
                {
                    for (int cc = 0; cc < dataGridView1.Columns.Count; cc++)
                    {
                        dataGridView1.Rows[rr].Cells[cc].Value = dataGridView1.Rows[rr - 1].Cells[cc].FormattedValue.ToString();
                    }
                }
                for (int cc = 1; cc < dataGridView1.Columns.Count; cc++)
                {
                    // Column 0 is left for row_num to fill.
                    dataGridView1.Rows[row].Cells[cc].Value = "";
                }
                row_num(dataGridView1);
            }
        }
        /// <summary>
        /// Moves happen only in edit mode, but renumbering always runs. Failures, such as no
        /// selected row, are swallowed.
        /// </summary>
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                    row_up();
                row_num(dataGridView1);
            }
            catch
            {
            }
        }
        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (edit == 1)
                    row_down();
                row_num(dataGridView1);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Swaps every cell of the selected row with the row above, then moves the selection up one
        /// row so repeated clicks keep moving the same line. The first row cannot move up. Column 0
        /// is swapped too and then fixed by the caller's row_num.
        /// </summary>
        private void row_up()
        {
            // SelectedRows[0] exists only under full-row selection; otherwise the index throws and
            // the caller's catch ignores the click.
            if (dataGridView1.SelectedRows[0].Index != 0)
            {
                for (int c = 0; c < dataGridView1.Columns.Count; c++)
                {
                    object temp = dataGridView1[c, dataGridView1.SelectedRows[0].Index].Value;
                    dataGridView1[c, dataGridView1.SelectedRows[0].Index].Value = dataGridView1[c, dataGridView1.SelectedRows[0].Index - 1].Value;
                    dataGridView1[c, dataGridView1.SelectedRows[0].Index - 1].Value = temp;
                }
                int ind = dataGridView1.SelectedRows[0].Index;
                dataGridView1.ClearSelection();
                dataGridView1.Rows[ind - 1].Selected = true;
            }
        }

        /// <summary>
        /// Mirror of row_up. The stop at Rows.Count - 2 keeps the last real line from being swapped
        /// with the totals row below it.
        /// </summary>
        private void row_down()
        {
            if (dataGridView1.SelectedRows[0].Index != dataGridView1.Rows.Count - 2)
            {
                for (int c = 0; c < dataGridView1.Columns.Count; c++)
                {
                    object temp = dataGridView1[c, dataGridView1.SelectedRows[0].Index].Value;
                    dataGridView1[c, dataGridView1.SelectedRows[0].Index].Value = dataGridView1[c, dataGridView1.SelectedRows[0].Index + 1].Value;
                    dataGridView1[c, dataGridView1.SelectedRows[0].Index + 1].Value = temp;
                }
                int ind = dataGridView1.SelectedRows[0].Index;
                dataGridView1.ClearSelection();
                dataGridView1.Rows[ind + 1].Selected = true;
            }
        }
        /// <summary>
        /// In edit mode, clicking the number column switches to full-row selection, which row
        /// deletion, the row menu and the move buttons rely on. Clicking any other column switches
        /// back to RowHeaderSelect so single cells can be edited.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int c = 0;
            try
            {
                c = dataGridView1.CurrentCell.ColumnIndex;
            }
            catch
            {
            }
            // c stays 0 when there is no current cell, which counts as a click on the number
            // column.
            if (c == 0 && edit == 1)
            {
                dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            else if (edit == 1)
            {
                dataGridView1.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            }
        }
        /// <summary>
        /// In edit mode, double-clicking certain columns of a real line (never the totals row)
        /// opens a picker. Column 3 opens the account search, 14 the cost centres, 16 the projects,
        /// 8 the banks of the row's account and 10 a cheque date; column 7 cycles the cheque type.
        /// F12 in PreviewKeyDown calls this handler for the current cell.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.RowCount == 0) return;
            int r = dataGridView1.CurrentCell.RowIndex;
            if (e.RowIndex != -1)
            {
                // The row check uses the current cell, so a double-click is acted on only when it
                // lands on a line above the totals row.
                if (e.ColumnIndex == 3 && edit == 1 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1)
                {
                    frmAccNameSearch.get_AccNameSearch.mode = 1;
                    frmAccNameSearch.get_AccNameSearch.txtSearch.Clear();
                    // A code already in the cell is stored in the shared AccID setting before the
                    // search opens.
                    if (dataGridView1.Rows[r].Cells[3].FormattedValue.ToString() != string.Empty)
                        Properties.Settings.Default.AccID = dataGridView1.Rows[r].Cells[3].FormattedValue.ToString();
                    frmAccNameSearch.get_AccNameSearch.ShowDialog();
                    if (frmAccNameSearch.get_AccNameSearch.select == 1)
                    {
                        try
                        {
                            // NotifyCurrentCellDirty and EndEdit commit any pending edit first, so
                            // it does not overwrite the values written next.
                            dataGridView1.NotifyCurrentCellDirty(true);
                            dataGridView1.EndEdit();
                            dataGridView1.Rows[r].Cells[3].Value = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            dataGridView1.Rows[r].Cells[4].Value = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            //جلب المشروع التابع لبطاقة الحساب في حال كانت بطاقة الحساب تعود الى مشروع وحيد
                            if (acc.get_prj_Acc_in_Dely_in(frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString()).Rows.Count == 1)
                                dataGridView1.Rows[r].Cells[16].Value = acc.get_prj_Acc_in_Dely_in(frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString()).Rows[0][1].ToString();
                            // After an account is chosen, the cursor moves to the details column
                            // 5.
                            dataGridView1.CurrentCell = dataGridView1[5, r];
                            //التنبيه عن أن الحساب موجود في أكثر من مشروع
                            if (acc.get_prj_Acc_in_Dely_in(frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString()).Rows.Count > 1)
                            {
                                // An account linked to exactly one project fills column 16 by
                                // itself. An account linked to several projects triggers this
                                // notice and an offer to pick one from the project search.
                                frmOK.get_Ok.lblText.Text = "الحساب المحدد تابع لأكثر من مشروع";
                                frmOK.get_Ok.lblText.ForeColor = Color.Black;
                                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                                frmOK.get_Ok.ShowDialog();
                                frmTowBtn.get_TowBtn.lblText.Text = "اختيار مشروع من جدول المشاريع ؟";
                                frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                                frmTowBtn.get_TowBtn.ShowDialog();
                                if (frmTowBtn.get_TowBtn.select == 1)
                                {
                                    ALTENIX.PL.frmPrjGenSearch.get_GenSearch.ShowDialog();
                                    try
                                    {
                                        if (ALTENIX.PL.frmPrjGenSearch.get_GenSearch.select == 1)
                                        {
                                            dataGridView1.NotifyCurrentCellDirty(true);
                                            dataGridView1.EndEdit();
                                            dataGridView1.Rows[r].Cells[16].Value = ALTENIX.PL.frmPrjGenSearch.get_GenSearch.prjName;
                                            auto_size_col(dataGridView1, 0);
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            //---
                            auto_size_col(dataGridView1, 0);
                        }
                        catch
                        {

                        }
                    }
                }
                if (e.ColumnIndex == 14 && edit == 1 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1)
                {
                    try
                    {
                        ALTENIX.PL.Account.frmSearchCoast.get_Coast.mode = 1;
                        ALTENIX.PL.Account.frmSearchCoast.get_Coast.ShowDialog();
                        if (ALTENIX.PL.Account.frmSearchCoast.get_Coast.select == 1)
                        {
                            dataGridView1.NotifyCurrentCellDirty(true);
                            dataGridView1.EndEdit();
                            // Cost centre code and name go into 14 and 15 together, then the
                            // cursor moves on to the project column.
                            dataGridView1.Rows[r].Cells[14].Value = ALTENIX.PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            dataGridView1.Rows[r].Cells[15].Value = ALTENIX.PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            auto_size_col(dataGridView1, 0);
                            dataGridView1.CurrentCell = dataGridView1[16, r];
                        }
                    }
                    catch
                    {
                    }
                }
                if (e.ColumnIndex == 16 && edit == 1 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1)
                {
                    // Only the project name returned by the search is stored in column 16.
                    ALTENIX.PL.frmPrjGenSearch.get_GenSearch.ShowDialog();
                    try
                    {
                        if (ALTENIX.PL.frmPrjGenSearch.get_GenSearch.select == 1)
                        {
                            dataGridView1.NotifyCurrentCellDirty(true);
                            dataGridView1.EndEdit();
                            dataGridView1.Rows[r].Cells[16].Value = ALTENIX.PL.frmPrjGenSearch.get_GenSearch.prjName;
                            auto_size_col(dataGridView1, 0);
                        }
                    }
                    catch
                    {
                    }
                }
                // The bank picker needs an account, so it opens only when column 3 is filled.
                // casBank.ID limits the list to that account's banks.
                if (e.ColumnIndex == 8 && edit == 1 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1 && dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString() != string.Empty)
                {
                    ALTENIX.PL.Account.frmCastBank casBank = new ALTENIX.PL.Account.frmCastBank();
                    casBank.ID = dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString();
                    casBank.Text = "البنوك الخاصة بالعميل " + dataGridView1.CurrentRow.Cells[4].FormattedValue.ToString();
                    casBank.ShowDialog();
                    if (casBank.select == 1)
                    {
                        try
                        {
                            dataGridView1.CurrentRow.Cells[8].Value = casBank.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                        }
                        catch
                        {

                        }
                    }
                }
                // The cheque date is set only through this dialog, since column 10 is never
                // unlocked by write().
                if (e.ColumnIndex == 10 && edit == 1 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1)
                {
                    frmSelectDate.get_SelectDate.lblDate.Text = "تاريخ الشيك";
                    frmSelectDate.get_SelectDate.ShowDialog();
                    if (frmSelectDate.get_SelectDate.select == 1)
                    {
                        // The chosen date is turned into its short date string and parsed back,
                        // which drops the time part.
                        dataGridView1.CurrentRow.Cells[10].Value = Convert.ToDateTime(frmSelectDate.get_SelectDate.dtpDate.Value.ToShortDateString());
                        auto_size_col(dataGridView1, 0);
                    }
                }
                if (e.ColumnIndex == 7 && edit == 1 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1)
                {
                    // type is shared by all rows, so a double-click on one row continues the cycle
                    // left by another.
                    type++;
                    if (type > 3) type = 0;
                    dataGridView1.CurrentRow.Cells[7].Value = chiType[type];
                    auto_size_col(dataGridView1, 0);
                }
            }
        }
        /// <summary>
        /// After each committed edit, line numbers and totals are refreshed so the totals row shows
        /// the new amounts.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            row_num(dataGridView1);
            call_balance();
        }
        /// <summary>
        /// While editing, highlights the header and the current cell; CellLeave resets them.
        /// </summary>
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            int c = dataGridView1.CurrentCell.ColumnIndex;
            int r = dataGridView1.CurrentCell.RowIndex;
            // Column 0 only holds line numbers, so it is never highlighted.
            if (c != 0 && edit == 1)　//تظليل العمود المحدد
            {
                DataGridViewColumn col = dataGridView1.Columns[c];
                col.HeaderCell.Style.BackColor = Color.Orange;
                col.HeaderCell.Style.ForeColor = Color.Blue;
                dataGridView1.CurrentCell.Style.BackColor = Color.Yellow;
                dataGridView1.CurrentCell.Style.ForeColor = Color.Blue;
            }
        }

        /// <summary>
        /// Runs on every cell exit. It commits the edit, removes the highlight and reformats the
        /// current row's debit and credit. It then clears every per-cell style and blanks the
        /// account code and name if Search_acc_name finds no match. Totals are recomputed last.
        /// Together this keeps column 3 to codes that the lookup finds.
        /// </summary>
        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Moving focus to the grid itself ends an in-place edit before it is committed below.
            if (dataGridView1.IsCurrentCellInEditMode)
            {
                dataGridView1.Focus();
            }
            try
            {
                dataGridView1.EndEdit();
                int c = dataGridView1.CurrentCell.ColumnIndex;
                int r = dataGridView1.CurrentCell.RowIndex;
                if (c != 0)
                {
                    DataGridViewColumn col = dataGridView1.Columns[c];
                    col.HeaderCell.Style.BackColor = SystemColors.ButtonFace;
                    dataGridView1.CurrentCell.Style.BackColor = Color.White;
                    col.HeaderCell.Style.ForeColor = Color.Black;
                    dataGridView1.CurrentCell.Style.ForeColor = Color.Black;
                }
                // Amounts are reformatted only in edit mode, where they can have changed.
                if (edit == 1)
                {
                    Decimal_Point(1);
                    Decimal_Point(2);
                }
            }
            catch
            {
            }
            // Setting Style to null on every styled cell also removes any CellEnter highlight left
            // behind. It costs one pass over all cells each time a cell is left.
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
            // A code the lookup cannot find is cleared along with the name, so a line never keeps
            // a code without an account name.
            if (rec.Search_acc_name(dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString()).Rows.Count == 0)
            {
                dataGridView1.CurrentRow.Cells[3].Value = "";
                dataGridView1.CurrentRow.Cells[4].Value = "";
            }
            chk_numiric(1);
            chk_numiric(2);
            call_balance();
        }
        /// <summary>
        /// Blanks the given column of the current row when its text is not a decimal. Example:
        /// "12a" is cleared, while "1,200.50" is kept under a culture that uses those separators.
        /// An empty cell fails to parse and stays empty.
        /// </summary>
        private void chk_numiric(int cell)
        {
            dataGridView1.EndEdit();
            decimal d;
            // EndEdit above makes the parse see the committed value rather than the text still in
            // the editor.
            bool isDecimal = decimal.TryParse(dataGridView1.CurrentRow.Cells[cell].FormattedValue.ToString(), out d);
            if (!isDecimal)
                dataGridView1.CurrentRow.Cells[cell].Value = "";
        }
        /// <summary>
        /// Reformats a debit or credit that parses as a decimal with the owner's decimal pattern,
        /// the same one call_balance uses for the totals.
        /// </summary>
        private void Decimal_Point(int cell)
        {
            dataGridView1.EndEdit();
            decimal d;
            bool isDecimal = decimal.TryParse(dataGridView1.CurrentRow.Cells[cell].FormattedValue.ToString(), out d);
            if (isDecimal)
                dataGridView1.CurrentRow.Cells[cell].Value = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDecimal(dataGridView1.CurrentRow.Cells[cell].Value.ToString())));
        }
        /// <summary>
        /// Draws three areas itself and marks them Handled, so the default painting is skipped.
        /// Column headers get a background image (the edited column gets a different one and blue
        /// text). Column 0 shows the stored line number. Every cell of the last row is drawn as the
        /// totals row, with amt1 under debit, amt2 under credit and a caption under details. If
        /// anything throws, such as a missing current cell, the default painting is used.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                System.Drawing.Brush brush = new SolidBrush(Color.Black);
                int ccolumnIndex = dataGridView1.CurrentCell.ColumnIndex;
                //رسم الصفوف وأعمدة الجدول وهيدر الجدول
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                int x;
                int y = e.CellBounds.Y;
                x = e.CellBounds.X;
                int width = e.CellBounds.Width;
                int height = e.CellBounds.Height;
                // The text rectangle is shifted 5 pixels down from the cell top.
                System.Drawing.RectangleF rf = new RectangleF(x, y + 5, width, height);
                System.Drawing.Pen p = new Pen(dataGridView1.GridColor, 1);

                //من اجل رسم الهيدر
                for (int c = 0; c < dataGridView1.ColumnCount; c++)
                {
                    if (e.RowIndex < 0 && e.ColumnIndex == c)
                    {
                        Font cstH = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        if (c == ccolumnIndex && edit == 1)
                            brush = new SolidBrush(Color.Blue);
                        else
                            brush = new SolidBrush(Color.Black);
                        if (c == ccolumnIndex && edit == 1)
                            e.Graphics.DrawImage(ALTENIX.Properties.Resources.selectedColumn, e.CellBounds);
                        else
                            e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                        // The header is drawn from HeaderText, so renaming a column's header
                        // changes what is painted.
                        e.Graphics.DrawString(dataGridView1.Columns[c].HeaderText, cstH, brush, rf, sf);
                        e.Graphics.DrawRectangle(p, x, y, width, height);
                        e.Handled = true;
                        brush.Dispose();
                    }
                }
                //من اجل رسم العامود الأول
                for (int r = 0; r < dataGridView1.RowCount; r++)
                {
                    if (e.RowIndex == r && e.ColumnIndex == 0)
                    {
                        Font cstH = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        brush = new SolidBrush(Color.Black);
                        e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                        e.Graphics.DrawString(dataGridView1.Rows[r].Cells[0].Value.ToString(), cstH, brush, e.CellBounds, sf);
                        e.Handled = true;
                        brush.Dispose();
                    }
                }
                //من اجل تلوين الخلايا العلوية
                for (int c = 0; c < dataGridView1.ColumnCount; c++)
                {
                    // This loop runs after the column 0 loop, so the first cell of the totals row
                    // is repainted with only the background.
                    if (e.RowIndex == dataGridView1.Rows.Count - 1 && e.ColumnIndex == c)
                    {
                        Font cstH = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                        brush = new SolidBrush(Color.Black);
                        e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                        if (c == 1) e.Graphics.DrawString(amt1, cstH, brush, rf, sf);
                        if (c == 2) e.Graphics.DrawString(amt2, cstH, brush, rf, sf);
                        if (c == 5) e.Graphics.DrawString("مجـــاميــع", cstH, brush, rf, sf);
                        e.Graphics.DrawRectangle(p, x, y, width, height);
                        e.Handled = true;
                        brush.Dispose();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets up the editor each time a cell enters edit mode. The grid reuses its editing
        /// control, so the PreviewKeyDown handler is removed before it is added; adding alone would
        /// stack one more handler per edit. Autocomplete lists come from remarks for column 5,
        /// account names for 3, cost centre names for 14 and project names for 16. Autocomplete is
        /// turned off for all other columns.
        /// </summary>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                DataGridViewTextBoxEditingControl txt = e.Control as DataGridViewTextBoxEditingControl;
                // With the handler on the editor, the same key logic runs whether or not the cell
                // is being edited.
                txt.PreviewKeyDown -= new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);
                txt.PreviewKeyDown += new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);
            }
            // For other columns dt stays an empty table and the list built below is not used.
            DataTable dt = new DataTable();
            if (dataGridView1.CurrentCell.ColumnIndex == 5)
                dt = rec.get_remarks();
            if (dataGridView1.CurrentCell.ColumnIndex == 3)
                dt = rec.get_acc_name();
            if (dataGridView1.CurrentCell.ColumnIndex == 14)
                dt = cst.get_coast();
            if (dataGridView1.CurrentCell.ColumnIndex == 16)
                dt = prj.get_all_prj_gen();
            AutoCompleteStringCollection acol = new AutoCompleteStringCollection();
            foreach (DataRow rw in dt.Rows)
            {
                // The source column differs per table: the first column for remarks and projects,
                // the second for account and cost centre names.
                if (dataGridView1.CurrentCell.ColumnIndex == 5) acol.Add(rw[0].ToString());
                if (dataGridView1.CurrentCell.ColumnIndex == 3) acol.Add(rw[1].ToString());
                if (dataGridView1.CurrentCell.ColumnIndex == 14) acol.Add(rw[1].ToString());
                if (dataGridView1.CurrentCell.ColumnIndex == 16) acol.Add(rw[0].ToString());
            }
            if (dataGridView1.CurrentCell.ColumnIndex == 5 ||
                dataGridView1.CurrentCell.ColumnIndex == 3 ||
                dataGridView1.CurrentCell.ColumnIndex == 14 ||
                dataGridView1.CurrentCell.ColumnIndex == 16)
            {
                // The as-cast yields null for non-text editors, which are then left unchanged.
                TextBox textBox = e.Control as TextBox;
                if (textBox != null)
                {
                    textBox.AutoCompleteMode = AutoCompleteMode.Suggest;
                    textBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    textBox.AutoCompleteCustomSource = acol;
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
        }
        /// <summary>
        /// Keyboard handling for the grid and its cell editor, active only in edit mode. F12 acts
        /// like a double-click, and F4, F5 and Insert press the row buttons. F10 on column 3 opens
        /// the account search, and Enter resolves typed codes in columns 3, 14 and 16. Ctrl+S sets
        /// a stop column, and Enter moves the cursor by the stop column rules.
        /// </summary>
        private void dataGridView1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (edit == 0)
            {
                return;
            }
            int r, rr, c;
            try
            {
                r = dataGridView1.CurrentCell.RowIndex;
                rr = dataGridView1.CurrentCell.RowIndex;
                c = dataGridView1.CurrentCell.ColumnIndex;
            }
            catch
            {
                // With no current cell, positions fall back to the top-left cell.
                r = 0; rr = 0; c = 0;
            }
            if (e.KeyCode == Keys.F12)
            {
                // F12 reuses the double-click pickers for the current cell.
                dataGridView1_CellDoubleClick(dataGridView1, new DataGridViewCellEventArgs(dataGridView1.CurrentCell.ColumnIndex, dataGridView1.CurrentRow.Index));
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
            if (e.KeyCode == Keys.Return) dataGridView1.EndEdit();
            // Enter on a filled debit cell moves straight to the credit column of the same row.
            if (e.KeyCode == Keys.Return && c == 1 && edit == 1
                && dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
            {
                dataGridView1.EndEdit();
                dataGridView1.CurrentCell = dataGridView1[2, rr];
            }
            // F10 on the account column always opens the full account search, whatever has been
            // typed.
            if (e.KeyCode == Keys.F10 && c == 3 && edit == 1)
            {
                dataGridView1.EndEdit();
                frmAccNameSearch.get_AccNameSearch.mode = 1;
                frmAccNameSearch.get_AccNameSearch.ShowDialog();
                if (frmAccNameSearch.get_AccNameSearch.select == 1)
                {
                    dataGridView1.Rows[rr].Cells[3].Value = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                    dataGridView1.Rows[rr].Cells[4].Value = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                    row_num(dataGridView1);
                    auto_size_col(dataGridView1, 0);
                    dataGridView1.CurrentCell = dataGridView1[4, rr];
                }
            }
            // Enter on a typed account code: if the lookup finds exactly one match, the text is
            // replaced by that account's code and name and the project may be filled. Otherwise
            // the account search opens with the typed text already entered.
            if (e.KeyCode == Keys.Return && c == 3 && edit == 1　//ادخال بطاقة حساب
                && dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString() != string.Empty)
            {
                dataGridView1.EndEdit();
                //في حال كان الصف فارغ والمؤشر ينتقل الى صف جديد ,التابينغ في الصف المختار معطلة
                if (rec.Search_acc_name(dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString()).Rows.Count == 1
                    && dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString() != string.Empty)
                {
                    // Cell 4 is set first while cell 3 still holds the typed text that both
                    // lookups search on.
                    dataGridView1.CurrentRow.Cells[4].Value = rec.Search_acc_name(dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString()).Rows[0][1].ToString();
                    dataGridView1.CurrentRow.Cells[3].Value = rec.Search_acc_name(dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString()).Rows[0][0].ToString();
                    row_num(dataGridView1);
                    auto_size_col(dataGridView1, 0);
                    //جلب المشروع التابع لبطاقة الحساب في حال كانت بطاقة الحساب تعود الى مشروع وحيد
                    if (acc.get_prj_Acc_in_Dely_in(rec.Search_acc_name(dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString()).Rows[0][0].ToString()).Rows.Count == 1)
                        dataGridView1.Rows[r].Cells[16].Value = acc.get_prj_Acc_in_Dely_in(rec.Search_acc_name(dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString()).Rows[0][0].ToString()).Rows[0][1].ToString();
                    //التنبيه عن أن الحساب موجود في أكثر من مشروع
                    if (acc.get_prj_Acc_in_Dely_in(rec.Search_acc_name(dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString()).Rows[0][0].ToString()).Rows.Count > 1)
                    {
                        frmOK.get_Ok.lblText.Text = "الحساب المحدد تابع لأكثر من مشروع";
                        frmOK.get_Ok.lblText.ForeColor = Color.Black;
                        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                        frmOK.get_Ok.ShowDialog();
                        frmTowBtn.get_TowBtn.lblText.Text = "اختيار مشروع من جدول المشاريع ؟";
                        frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                        frmTowBtn.get_TowBtn.ShowDialog();
                        if (frmTowBtn.get_TowBtn.select == 1)
                        {
                            ALTENIX.PL.frmPrjGenSearch.get_GenSearch.ShowDialog();
                            try
                            {
                                if (ALTENIX.PL.frmPrjGenSearch.get_GenSearch.select == 1)
                                {
                                    dataGridView1.NotifyCurrentCellDirty(true);
                                    dataGridView1.EndEdit();
                                    dataGridView1.Rows[r].Cells[16].Value = ALTENIX.PL.frmPrjGenSearch.get_GenSearch.prjName;
                                    auto_size_col(dataGridView1, 0);
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                else
                {
                    if (dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString() != string.Empty)
                    {
                        frmAccNameSearch.get_AccNameSearch.mode = 1;
                        frmAccNameSearch.get_AccNameSearch.txtSearch.Text = dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString();
                        frmAccNameSearch.get_AccNameSearch.ShowDialog();
                        if (frmAccNameSearch.get_AccNameSearch.select == 1)
                        {
                            dataGridView1.Rows[rr].Cells[3].Value = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            dataGridView1.Rows[rr].Cells[4].Value = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            //جلب المشروع التابع لبطاقة الحساب في حال كانت بطاقة الحساب تعود الى مشروع وحيد
                            if (acc.get_prj_Acc_in_Dely_in(frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString()).Rows.Count == 1)
                                dataGridView1.Rows[rr].Cells[16].Value = acc.get_prj_Acc_in_Dely_in(frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString()).Rows[0][1].ToString();
                            //التنبيه عن أن الحساب موجود في أكثر من مشروع
                            if (acc.get_prj_Acc_in_Dely_in(frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString()).Rows.Count > 1)
                            {
                                frmOK.get_Ok.lblText.Text = "الحساب المحدد تابع لأكثر من مشروع";
                                frmOK.get_Ok.lblText.ForeColor = Color.Black;
                                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                                frmOK.get_Ok.ShowDialog();
                                frmTowBtn.get_TowBtn.lblText.Text = "اختيار مشروع من جدول المشاريع ؟";
                                frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                                frmTowBtn.get_TowBtn.ShowDialog();
                                if (frmTowBtn.get_TowBtn.select == 1)
                                {
                                    ALTENIX.PL.frmPrjGenSearch.get_GenSearch.ShowDialog();
                                    try
                                    {
                                        if (ALTENIX.PL.frmPrjGenSearch.get_GenSearch.select == 1)
                                        {
                                            dataGridView1.NotifyCurrentCellDirty(true);
                                            dataGridView1.EndEdit();
                                            dataGridView1.Rows[r].Cells[16].Value = ALTENIX.PL.frmPrjGenSearch.get_GenSearch.prjName;
                                            auto_size_col(dataGridView1, 0);
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            row_num(dataGridView1);
                            auto_size_col(dataGridView1, 0);
                        }
                    }
                }
            }
            // Same scheme for cost centres: exactly one match fills code and name, otherwise the
            // cost centre search opens with the typed text.
            if (e.KeyCode == Keys.Return && c == 14 && edit == 1 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1)
            {
                dataGridView1.EndEdit();
                if (cst.get_coast_search(dataGridView1.CurrentRow.Cells[14].FormattedValue.ToString()).Rows.Count == 1
                    && dataGridView1.CurrentRow.Cells[14].FormattedValue.ToString() != string.Empty)
                {
                    dataGridView1.CurrentRow.Cells[14].Value = cst.get_coast_search(dataGridView1.CurrentRow.Cells[14].FormattedValue.ToString()).Rows[0][0].ToString();
                    dataGridView1.CurrentRow.Cells[15].Value = cst.get_coast_search(dataGridView1.CurrentRow.Cells[14].FormattedValue.ToString()).Rows[0][1].ToString();
                    row_num(dataGridView1);
                    auto_size_col(dataGridView1, 0);
                }
                else
                {
                    if (dataGridView1.CurrentRow.Cells[14].FormattedValue.ToString() != string.Empty)
                    {
                        ALTENIX.PL.Account.frmSearchCoast.get_Coast.mode = 1;
                        ALTENIX.PL.Account.frmSearchCoast.get_Coast.txtSearch.Text = dataGridView1.CurrentRow.Cells[14].FormattedValue.ToString();
                        ALTENIX.PL.Account.frmSearchCoast.get_Coast.ShowDialog();
                        if (ALTENIX.PL.Account.frmSearchCoast.get_Coast.select == 1)
                        {
                            dataGridView1.CurrentRow.Cells[14].Value = ALTENIX.PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            dataGridView1.CurrentRow.Cells[15].Value = ALTENIX.PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            row_num(dataGridView1);
                            auto_size_col(dataGridView1, 0);
                        }
                    }
                }
            }
            // Same scheme for projects, but only the project name is stored in column 16.
            if (e.KeyCode == Keys.Return && c == 16 && edit == 1 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1)
            {
                dataGridView1.EndEdit();
                if (prj.get_all_prj_gen_search(dataGridView1.CurrentRow.Cells[16].FormattedValue.ToString()).Rows.Count == 1
                    && dataGridView1.CurrentRow.Cells[16].FormattedValue.ToString() != string.Empty)
                {
                    if (dataGridView1.CurrentRow.Cells[16].FormattedValue.ToString() != string.Empty)
                    {
                        dataGridView1.CurrentRow.Cells[16].Value = prj.get_all_prj_gen_search(dataGridView1.CurrentRow.Cells[16].FormattedValue.ToString()).Rows[0][0].ToString();
                        row_num(dataGridView1);
                        auto_size_col(dataGridView1, 0);
                    }
                }
                else
                {
                    if (dataGridView1.CurrentRow.Cells[16].FormattedValue.ToString() != string.Empty)
                    {
                        ALTENIX.PL.frmPrjGenSearch.get_GenSearch.txtSearch.Text = dataGridView1.CurrentRow.Cells[16].FormattedValue.ToString();
                        ALTENIX.PL.frmPrjGenSearch.get_GenSearch.ShowDialog();
                        if (ALTENIX.PL.frmPrjGenSearch.get_GenSearch.select == 1)
                        {
                            dataGridView1.CurrentRow.Cells[16].Value = ALTENIX.PL.frmPrjGenSearch.get_GenSearch.prjName;
                            row_num(dataGridView1);
                            auto_size_col(dataGridView1, 0);
                        }
                    }
                }
            }
            // Ctrl+S makes the current column the stop column. Columns after it are shaded orange,
            // and Enter wraps to the next row once the stop column is reached. If the loop throws,
            // stopCol falls back to 0, which means no stop column.
            if (e.KeyData == (Keys.S | Keys.Control) && edit == 1)
            {
                stopCol = dataGridView1.CurrentCell.ColumnIndex;
                for (int a = 0; a < dataGridView1.ColumnCount; a++)
                {
                    dataGridView1.Columns[a].DefaultCellStyle.BackColor = Color.White;
                }
                try
                {
                    for (int a = stopCol + 1; a < dataGridView1.ColumnCount; a++)
                        dataGridView1.Columns[a].DefaultCellStyle.BackColor = Color.Orange;
                }
                catch
                {
                    stopCol = 0;
                }
            }
            // Enter navigation on real lines. m is one past the last column to visit: every column
            // when stopCol is 0, otherwise stopCol + 1. Example with stopCol 5: from column 3 the
            // cursor moves to 4, and from column 5 it wraps to column 1 of the next row.
            if (e.KeyData == Keys.Return && edit == 1 && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1)
            {
                dataGridView1.EndEdit();
                int m = 0;
                // A stop column of 0 cannot be told apart from "none set", so the number column
                // cannot serve as a stop column.
                if (stopCol == 0) m = dataGridView1.ColumnCount;//اذا لم يتم تحديد اي عمود ضمن شرط التايي الايسر نمسك نكى الاعمدة
                else m = stopCol + 1;
                int cc = dataGridView1.CurrentCell.ColumnIndex;
                int row = dataGridView1.CurrentCell.RowIndex;
                int y = dataGridView1.CurrentCell.RowIndex;
                if (cc < m - 1)
                {
                    // Hidden columns are skipped. Example: from column 5 with column 6 hidden and
                    // 7 visible, cc steps to 6 inside the loop and the final increment lands on 7.
                    for (int z = cc; z < dataGridView1.ColumnCount - 1; z++)
                        if (!dataGridView1.Columns[cc + 1].Visible)
                            cc++;
                    cc++;
                }
                else
                {
                    cc = 1;
                    row++;
                }
                if (row == dataGridView1.RowCount - 1)
                {
                    // Landing on the totals row means a new line is needed. A row is appended to
                    // dt1, so the old totals row becomes a blank line and a new totals row follows
                    // it.
                    dt1.Rows.Add();
                    dataGridView1.DataSource = dt1;
                    row_num(dataGridView1);
                }
                try
                {
                    // If the target cell cannot become current, for example a hidden column, the
                    // catch moves to column 1 of the following row, first appending a row when the
                    // cursor is on the last real line.
                    dataGridView1.CurrentCell = dataGridView1[cc, row];
                }
                catch
                {
                    if (y == dataGridView1.RowCount - 2)
                    {
                        dt1.Rows.Add();
                        dataGridView1.DataSource = dt1;
                        row_num(dataGridView1);
                    }
                    dataGridView1.CurrentCell = dataGridView1[1, row + 1];
                }
            }
            // Every Enter ends by committing the current edit.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                dataGridView1.EndEdit();
            }
        }
        /// <summary>
        /// Opens the column search form for the clicked column without blocking this form. Debit
        /// and credit are marked numeric, and a read-only column sets enable_replace, whose effect
        /// lies inside that form. An instance that is already open is closed first, so at most one
        /// exists.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                int col = dataGridView1.Columns[e.ColumnIndex].Index;
                frmColumnsSearch frm = new frmColumnsSearch();
                if (col == 1 || col == 2)
                    frm.isNum = true;
                if (dataGridView1.Columns[col].ReadOnly)
                    frm.enable_replace = 1;
                frm.lblColName.Text = dataGridView1.Columns[col].Name;
                frm.dgv = dataGridView1;
                if (dataGridView1.CurrentCell != null) frm.selectedRow = dataGridView1.CurrentCell.RowIndex;
                frm.col = dataGridView1.Columns[e.ColumnIndex].Index;
                Form fs = System.Windows.Forms.Application.OpenForms["frmColumnsSearch"];
                // The search form is found by name among the open forms.
                if (fs != null) fs.Close();
                frm.Show(this);
            }
        }
        //خاصة بقائمة الفأرة على الجدول
        private void toolStripMenuItem1_Click(object sender, EventArgs e)//الغاء سطر
        {
            // The row menu items only press the matching buttons, so the confirmation and
            // edit-mode checks stay in one place.
            btnDelRow.PerformClick();
        }

        private void حشرسطرعندالمؤشرToolStripMenuItem_Click(object sender, EventArgs e)//حشر سطر
        {
            btnInertRow.PerformClick();
        }

        private void نقلالسطرإلىأعلىToolStripMenuItem_Click(object sender, EventArgs e)//نقل للأعلى
        {
            btnMoveUp.PerformClick();
        }

        private void نقلالسطرإلىأسفلToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnMoveDown.PerformClick();
        }
        /// <summary>
        /// A right-click shows the row menu when full-row selection on column 0 is active in edit
        /// mode, and shows the column-sum menu on any other column, even when read-only.
        /// </summary>
        private void dataGridView1_MouseClick(object sender, MouseEventArgs e)
        {
            int c = 0;
            try
            {
                c = dataGridView1.CurrentCell.ColumnIndex;
            }
            catch
            {
            }
            //عند اختيار الصف كاملا
            if (e.Button == MouseButtons.Right && edit == 1 && c == 0 && dataGridView1.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
                // The menu opens at the mouse position in screen coordinates.
                contextMenuStrip1.Show(MousePosition);
            }
            //---
            if (dataGridView1.Rows.Count == 0) return;
            //تظهير القائمة في الاوامر المحاسبية
            if (e.Button == MouseButtons.Right && c != 0)
            {
                contextMenuStrip2.Show(MousePosition);
            }
        }
        /// <summary>
        /// The Delete key never removes rows directly. Deletion goes through btnDelRow, with its
        /// confirmation and its guard for the totals row.
        /// </summary>
        private void dataGridView1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            e.Cancel = true;
        }
        //-----
        private void frmOpenChic_KeyDown(object sender, KeyEventArgs e)
        {
            // Form-wide shortcuts, received first because load1 sets KeyPreview. Enter outside
            // txtPosition is suppressed and focus goes back to the grid. The F-keys press their
            // buttons. The arrow keys step between batches when those buttons are enabled, and in
            // read-only mode they are then marked handled.
            if (e.KeyData == Keys.Return && !txtPosition.Focused)
            {
                // The null-conditional call covers the case where no next control exists.
                this.GetNextControl(this.ActiveControl, true)?.Focus();
                e.SuppressKeyPress = true;
                dataGridView1.Focus();
            }
            if (e.KeyCode == Keys.F9)
            {
                btnAddNewRow.PerformClick();
            }
            if (e.KeyCode == Keys.F10)
            {
                btnPrint.PerformClick();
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
            if (e.KeyCode == Keys.Right && btnNext.Enabled)
            {
                btnNext.PerformClick();
            }
            if (e.KeyCode == Keys.Left && btnBack.Enabled)
            {
                btnBack.PerformClick();
            }
            // In read-only mode, Left and Right are used only for paging between batches.
            if ((e.KeyCode == Keys.Left || e.KeyCode == Keys.Right) && edit == 0)
                e.Handled = true;
        }
        //-----
        private void Disable_btn()
        {
            // Read-only state, the reverse of enable_btn. It releases the reservation and hides
            // its label, locks the header fields, and disables saving and the row tools. New,
            // delete, edit, print and export are re-enabled, and the grey background is restored.
            // Navigation buttons are not touched here; callers set them from position afterwards.
            ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
            gen.update_all_balance();
            lblRes.Visible = false;
            // Releasing the reservation lets other machines edit or delete the batch again.
            gen.DocRes(txtLastIntID.Text, "OpenChic", false);
            btnDuplicateAll.Enabled = false;
            btnReload.Enabled = true;
            txtEntNo.Enabled = false;
            txtRemarks.Enabled = false;
            dtpDate.Enabled = false;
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
            btnExportToExel.Enabled = true;
            btnEmportFromExel.Enabled = false;
            tabPage1.BackColor = SystemColors.ButtonFace;
            this.BackColor = SystemColors.ButtonFace;
            dataGridView1.BackgroundColor = SystemColors.ButtonFace;
        }
        //التأكد من أن التاريخ المصروف هو بين تاريخ سنة مالية مفتوحة
        private int chk_date_validate()
        {
            // Returns 1 to block posting and 0 to allow it. It first requires the same admin right
            // that unposting needs, column 3 of the user's admin row. It then asks for
            // confirmation if the batch date is before today or outside the financial period in
            // columns 1 and 2 of get_co_name. Finally it rejects either case when column 1 of the
            // admin options is off.
            ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][3].ToString()) == false)
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لإلغاء الترحيل ,راجع مدير النظام";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return 1;
            }
            else
            {
                bool ChooePrvDate = false, ChooePstDate = false;
                // The comparison is with today at midnight, so a batch dated today gets no prompt.
                if (dtpDate.Value < Convert.ToDateTime(DateTime.Now.ToShortDateString()))
                {
                    frmTowBtn.get_TowBtn.lblText.Text = "حشر العملية في تاريخ سابق؟" + "\n" + "Insert Operation in A Previous Date";
                    frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    if (frmTowBtn.get_TowBtn.select != 1) return 1;
                    ChooePrvDate = true;
                }
                // The lower bound compares the full value and the upper bound only the date part,
                // so any time on the last day of the period still passes.
                if (dtpDate.Value < Convert.ToDateTime(gen.get_co_name().Rows[0][1].ToString()) || dtpDate.Value.Date > Convert.ToDateTime(gen.get_co_name().Rows[0][2].ToString()))
                {
                    frmTowBtn.get_TowBtn.lblText.Text = "التاريخ خارج الفترة المالية ,متابعة؟\nDate Outside Actual Financial Period , Are You Sure";
                    frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    if (frmTowBtn.get_TowBtn.select != 1) return 1;
                    ChooePstDate = true;
                }
                // Both prompts have been accepted by this point; the admin option now decides
                // whether back-dated or out-of-period posting is allowed at all.
                if (Convert.ToBoolean(gen.get_admin_option().Rows[0][1].ToString()) == false &&
                    (ChooePrvDate || ChooePstDate))
                {
                    frmOK.get_Ok.lblText.Text = "خطأ أمني غير مسموح بحشر عملية في تاريخ سابق" + "\n" + "Security Error Unauthorized operation";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return 1;
                }
                else
                    return 0;
            }
        }
        /// <summary>
        /// In edit mode, Exit means leaving editing without saving. After confirmation the grid is
        /// locked and the buttons restored, and no reload happens here, so the edited lines stay on
        /// screen until the next navigation or reload. In read-only mode Exit closes the form.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (edit == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟" + "\n" + "Exit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    read();
                    Disable_btn();
                    // Navigation buttons are worked out again from the 1-based position in
                    // txtPosition.
                    position = Convert.ToInt32(txtPosition.Text) - 1;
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
                    edit = 0;
                }
                else
                {
                }
            }
            else
                this.Close();
        }
        /// <summary>
        /// Options are saved on every close. If there are unsaved edits the user must confirm;
        /// declining cancels the close, and accepting releases the reservation before the form
        /// goes.
        /// </summary>
        private void frmOpenChic_FormClosing(object sender, FormClosingEventArgs e)
        {
            set_optons();
            if (edit == 1)
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟" + "\n" + "Exit Without Saving , Yes?";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select != 1)
                    e.Cancel = true;
                else
                {
                    // Without this release the batch would stay reserved for this machine after
                    // the form closes.
                    gen.DocRes(txtLastIntID.Text, "OpenChic", false);
                    edit = 0;
                }
            }
        }
        //من اجل Tool tip
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Each cell's tooltip repeats its value so text cut off by the column width can still
            // be read. A null value throws, and the catch leaves the tooltip as it was.
            try
            {
                DataGridViewCell c = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
                //يجب حماية الخلايا من الفراغ
                c.ToolTipText = e.Value.ToString();
            }
            catch
            {
            }
        }
        //----
        private void btnSave_Click(object sender, EventArgs e)
        {
            ALTENIX.BL.DonglePermmision operationC = new ALTENIX.BL.DonglePermmision();
            // The save is dropped when the DonglePermmision operation check for the batch date
            // returns true.
            if (operationC.chk_OP_Count(this.dtpDate.Value)) return;
            // A blank document name on the options tab blocks saving, as it does for New.
            if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح" + "\n" + "The Document Name is Invalid";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
                call_save();
        }
        /// <summary>
        /// The worker's DoWork immediately Invokes save back onto the UI thread, so save runs there
        /// while the ShowDialog below keeps the loading form open. save closes that form when it
        /// finishes, which lets ShowDialog return. After that, a batch that ended up posted is
        /// printed automatically when column 14 of the owner row is true.
        /// </summary>
        public void call_save()//الحفظ
        {
            BackgroundWorker bco = null;
            bco = new BackgroundWorker();
            bco.DoWork += new DoWorkEventHandler(worker_DoWork);
            bco.RunWorkerAsync();
            frmLoading1.get_loading.ShowDialog();
            frmLoading1.get_loading.Update();
            ////طباعة تلقائية
            if (Convert.ToBoolean(gen.get_owner().Rows[0][14].ToString()) && this.lblPost.Text == "مرحل")
            {
                ALTENIX.PL.frmPrintOption opt = new ALTENIX.PL.frmPrintOption();
                opt.TableTitle = this.Text;
                opt.load();
                opt.TheDataGridView = dataGridView1;
                opt.print();
            }
        }
        public void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Invoke hands the whole save to the UI thread, which is processing messages inside
            // the loading form's ShowDialog.
            this.Invoke(new MethodInvoker(delegate ()
            {
                frmLoading1.get_loading.Update();
                try
                {
                    save();
                }
                catch (Exception ex)
                {
                    // On failure the loading form is closed first, so the message is not hidden
                    // behind it and ShowDialog in call_save can return.
                    if (frmLoading1.get_loading.Visible)
                        frmLoading1.get_loading.Close();
                    frmOK.get_Ok.lblText.Text = ex.Message;
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
            }));
        }
        /// <summary>
        /// Rewrites the whole batch. Existing detail lines are deleted and every grid line is
        /// inserted again, then the lines are validated, the header is updated and the batch may be
        /// posted. Errors are collected in er; any error leaves the batch unposted and returns
        /// before edit mode ends, so the user can correct the lines and save again.
        /// </summary>
        private void save()//الحفظ
        {
            DataTable dtJournal = new DataTable();
            string cst_no = "";
            // The journal number linked to the batch is read before the lines are deleted and
            // written back by updateJournalOPOpenChic after reinsertion.
            dtJournal = gen.getCurrentJournalVocherOPOpenChic(this.txtLastIntID.Text);
            if (dtJournal.Rows.Count > 0) cst_no = dtJournal.Rows[0][0].ToString();
            string Date = "";
            int er = 0;
            string doc = "";
            string debit_ = "";
            string credt_ = "";
            string details = "";
            //خلال الادخال
            string reminaber = "";
            string debit = "";
            string credit = "";
            int find = 0;
            int get_op = 0;
            int haveOp = 0;
            //اولا : البحث عن عملية افتتاحية
            string op_id = "";
            // An operation ID already recorded for this batch is reused; otherwise the one from
            // get_last_op is taken.
            if (set1.Chech_op_exist_OpenChic(txtLastIntID.Text).Rows.Count > 0)
                op_id = set1.Chech_op_exist_OpenChic(txtLastIntID.Text).Rows[0][0].ToString();
            else
                op_id = set1.get_last_op().Rows[0][0].ToString();
            //---
            //حذف التسجيلات الخاصة بالسند قبل التحديث
            acc.delete_ent_for_update(txtLastIntID.Text);
            //---

            //عملية الحفظ
            frmLoading1.get_loading.progressBar1.Maximum = dataGridView1.Rows.Count - 1;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار الحفظ";
            frmLoading1.get_loading.lblMax.Text = (dataGridView1.Rows.Count - 1).ToString();
            frmLoading1.get_loading.Update();
            // Every line except the totals row is written. A line with both debit and credit
            // produces two records, credit first, each with 0 on the other side. A line with
            // neither amount produces none.
            for (int c = 0; c < dataGridView1.RowCount - 1; c++)
            {
                // Column 13 holds the line's own date; when it is empty, the header date is used.
                Date = dataGridView1.Rows[c].Cells[13].FormattedValue.ToString();
                if (Date == string.Empty)
                {
                    Date = dtpDate.Value.ToShortDateString();
                }
                try
                {
                    // A line with no document code of its own gets txtDoc, a dash and the header
                    // year. For example, "NAME-12" becomes "NAME-12-" followed by the year.
                    if (dataGridView1.Rows[c].Cells[12].FormattedValue.ToString() == string.Empty)
                    {
                        doc = txtDoc.Text + "-" + dtpDate.Value.Year;
                    }
                    else
                        doc = dataGridView1.Rows[c].Cells[12].FormattedValue.ToString();
                    debit = dataGridView1.Rows[c].Cells[1].FormattedValue.ToString();
                    credit = dataGridView1.Rows[c].Cells[2].FormattedValue.ToString();
                    details = dataGridView1.Rows[c].Cells[5].FormattedValue.ToString();
                    reminaber = dataGridView1.Rows[c].Cells[9].FormattedValue.ToString();
                    //إدخال المدين والدائن والبيان وهو الحقل الأهم في القيود
                    debit.Trim(); credit.Trim(); details.Trim();
                    if (debit == string.Empty) debit = "0";
                    if (credit == string.Empty) credit = "0";
                    // A line with no status in column 9 is stored with this screen's default
                    // status text.
                    if (reminaber == string.Empty) reminaber = "معلق";
                    //---
                    if (Convert.ToDouble(credit) != 0)
                    {
                        acc.add_open_chic_deteles(Convert.ToString(dataGridView1.Rows[c].Cells[3].Value.ToString()),
                       0,
                       Convert.ToDouble(credit),
                       details,
                       dataGridView1.Rows[c].Cells[11].Value.ToString(),
                       Convert.ToDateTime(Date),
                       lblPost.Text,
                       credt_,
                       op_id,
                       dataGridView1.Rows[c].Cells[6].Value.ToString(),
                       dataGridView1.Rows[c].Cells[7].Value.ToString(),
                       dataGridView1.Rows[c].Cells[8].Value.ToString(),
                       reminaber,
                       dataGridView1.Rows[c].Cells[10].Value.ToString(),
                       txtLastIntID.Text,
                       txtEntNo.Text,
                       doc,
                       dataGridView1.Rows[c].Cells[14].Value.ToString(),
                       dataGridView1.Rows[c].Cells[16].Value.ToString()
                       );
                    }
                    if (Convert.ToDouble(debit) != 0)
                    {
                        acc.add_open_chic_deteles(Convert.ToString(dataGridView1.Rows[c].Cells[3].Value.ToString()),
                              Convert.ToDouble(debit),
                              0,
                              details,
                              dataGridView1.Rows[c].Cells[11].Value.ToString(),
                              Convert.ToDateTime(Date),
                              lblPost.Text,
                              debit_,
                              op_id,
                              dataGridView1.Rows[c].Cells[6].Value.ToString(),
                              dataGridView1.Rows[c].Cells[7].Value.ToString(),
                              dataGridView1.Rows[c].Cells[8].Value.ToString(),
                              reminaber,
                              dataGridView1.Rows[c].Cells[10].Value.ToString(),
                              txtLastIntID.Text,
                              txtEntNo.Text,
                              doc,
                              dataGridView1.Rows[c].Cells[14].Value.ToString(),
                              dataGridView1.Rows[c].Cells[16].Value.ToString()
                              );
                    }
                    frmLoading1.get_loading.progressBar1.Value = c + 1;
                    frmLoading1.get_loading.lblCounter.Text = (c + 1).ToString();
                    frmLoading1.get_loading.Update();
                }
                catch
                {
                    // A failing line, such as an unparsable amount or date or a null cell, is
                    // reported with its 1-based number. The user can silence further reports
                    // through get_op. Every failure also sets the batch back to unposted and marks
                    // er.
                    if (get_op == 0)
                    {
                        frmOK.get_Ok.lblText.Text = " يوجد اخطاء في الادخال عند السطر رقم " + (c + 1);
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        frmTowBtn.get_TowBtn.lblText.Text = "متابعة التنبيه عن اخطاء الادخال ؟";
                        frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                        frmTowBtn.get_TowBtn.ShowDialog();
                        if (frmTowBtn.get_TowBtn.select != 1)
                            get_op = 1;
                    }
                    // The status is reset for the whole batch, not just the failing line.
                    acc.post_open_chic("غير مرحل", txtLastIntID.Text);
                    acc.post_ent_deteles(txtLastIntID.Text, "غير مرحل");
                    lblPost.Text = "غير مرحل";
                    lblPost.BackColor = Color.Yellow;
                    er = 1;
                }
            }
            ////عملية التدقيق من أن البطاقات الخاصة بالسجل صالحة
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.progressBar1.Maximum = dataGridView1.Rows.Count - 1;
            frmLoading1.get_loading.lblMax.Text = (dataGridView1.Rows.Count - 1).ToString();
            frmLoading1.get_loading.lblProcess.Text = "التأكد من صلاحية البطاقات";
            frmLoading1.get_loading.Update();
            // Second pass over the same lines. It registers accounts through
            // Add_other_acc_open_chic and flags four cases: an account with no amount, an amount
            // with no account, and an account with an amount but no cheque date (column 10) or no
            // cheque type (column 7). As in the first pass, find silences repeated prompts and er
            // blocks posting.
            for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
            {
                frmLoading1.get_loading.progressBar1.Value = i + 1;
                frmLoading1.get_loading.lblCounter.Text = (i + 1).ToString();
                frmLoading1.get_loading.Update();
                try//التحقق من وجود بطاقة الحساب في فهرس بطاقات الحسابات
                {
                    if (dataGridView1.Rows[i].Cells[3].FormattedValue.ToString() != string.Empty)
                    {
                        // The value passed is column 11, not the account code in column 3, and the
                        // call is made only for lines that have an account.
                        acc.Add_other_acc_open_chic(dataGridView1.Rows[i].Cells[11].FormattedValue.ToString());
                    }
                    //التحقق من وجود قيم سواء مدينة أو دائنة في الصف وعدم وجود بطاقة حساب
                    if (dataGridView1.Rows[i].Cells[1].Value.ToString() == string.Empty &&
                       dataGridView1.Rows[i].Cells[2].Value.ToString() == string.Empty &&
                       dataGridView1.Rows[i].Cells[3].Value.ToString() != string.Empty)
                    {
                        // An account with neither debit nor credit counts as an input error.
                        er = 1;
                        if (find == 0)
                        {
                            frmOK.get_Ok.lblText.Text = "لا يوجد أي قيمة في السطر رقم " + (i + 1).ToString();
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                            frmTowBtn.get_TowBtn.lblText.Text = "متابعة التنبيه عن اخطاء الادخال ؟";
                            frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                            frmTowBtn.get_TowBtn.ShowDialog();
                            if (frmTowBtn.get_TowBtn.select != 1)
                                find = 1;
                        }
                    }
                    //التحقق من عدم وجود بطاقة حساب وادخال قيم سواء مدينة أو دائنة
                    if ((dataGridView1.Rows[i].Cells[1].Value.ToString() != string.Empty ||
                       dataGridView1.Rows[i].Cells[2].Value.ToString() != string.Empty) &&
                       dataGridView1.Rows[i].Cells[3].Value.ToString() == string.Empty)
                    {
                        er = 1;
                        if (find == 0)
                        {
                            frmOK.get_Ok.lblText.Text = "لم يتم تحديد بطاقة الحساب في السطر رقم " + (i + 1).ToString();
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                            frmTowBtn.get_TowBtn.lblText.Text = "متابعة التنبيه عن اخطاء الادخال ؟";
                            frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                            frmTowBtn.get_TowBtn.ShowDialog();
                            if (frmTowBtn.get_TowBtn.select != 1)
                                find = 1;
                        }
                    }
                    //التحقق من وجود قيمة بطاقة حساب في الصف وعدم ادخال تاريخ الشيك
                    if (dataGridView1.Rows[i].Cells[3].FormattedValue.ToString() != string.Empty &&
                       dataGridView1.Rows[i].Cells[10].FormattedValue.ToString() == string.Empty &&
                       (dataGridView1.Rows[i].Cells[2].FormattedValue.ToString() != string.Empty ||
                       dataGridView1.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty))
                    {
                        er = 1;
                        if (find == 0)
                        {
                            frmOK.get_Ok.lblText.Text = "لم يتم تحديد تاريخ الشيك في السطر رقم " + (i + 1).ToString();
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                            frmTowBtn.get_TowBtn.lblText.Text = "متابعة التنبيه عن اخطاء الادخال ؟";
                            frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                            frmTowBtn.get_TowBtn.ShowDialog();
                            if (frmTowBtn.get_TowBtn.select != 1)
                                find = 1;
                        }
                    }
                    //التحقق من وجود قيمة بطاقة حساب في الصف وعدم ادخال نوع الشيك
                    if (dataGridView1.Rows[i].Cells[3].FormattedValue.ToString() != string.Empty &&
                       dataGridView1.Rows[i].Cells[7].FormattedValue.ToString() == string.Empty &&
                       (dataGridView1.Rows[i].Cells[2].FormattedValue.ToString() != string.Empty ||
                       dataGridView1.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty))
                    {
                        er = 1;
                        if (find == 0)
                        {
                            frmOK.get_Ok.lblText.Text = "لم يتم تحديد نوع الشيك في السطر رقم " + (i + 1).ToString();
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                            frmTowBtn.get_TowBtn.lblText.Text = "متابعة التنبيه عن اخطاء الادخال ؟";
                            frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                            frmTowBtn.get_TowBtn.ShowDialog();
                            if (frmTowBtn.get_TowBtn.select != 1)
                                find = 1;
                        }
                    }
                }
                catch
                {
                }
            }
            //عملية التحديث
            acc.UpdateOpenChicDoc(txtLastIntID.Text, txtDoc.Text);
            // The header is updated even when line errors were found, so date, remarks and
            // document code are saved regardless.
            acc.update_open_chic(txtLastIntID.Text, dtpDate.Value, txtRemarks.Text, txtDoc.Text);
            //إخفاء شاشة التحميل بعد الانتهاء من الحفظ
            frmLoading1.get_loading.Close();
            gen.updateJournalOPOpenChic(txtLastIntID.Text, cst_no);
            // Lines are read back from storage, and any line failing CalCardValidate ends the save
            // here, still in edit mode.
            dt1 = acc.get_open_chic(txtLastIntID.Text);
            for (int rr = 0; rr < dt1.Rows.Count; rr++)
                if (gen.CalCardValidate(dt1.Rows[rr][11].ToString(), "fromChic")) return;
            // Any recorded error also ends the save here, leaving edit mode on and the batch
            // unposted.
            if (er == 1) return;
            // haveOp counts lines with a credit; the totals row's credit was cleared by
            // call_balance, so it is not counted.
            for (int c = 0; c < dataGridView1.Rows.Count; c++)
            {
                if (dataGridView1.Rows[c].Cells[2].FormattedValue.ToString() != string.Empty)
                {
                    haveOp++;
                }
            }
            // Posting is offered only when the totals balance to zero, both totals exist, no error
            // was recorded and at least one credit line exists.
            if ((call_balance() == 0) && amt1 != string.Empty && amt2 != string.Empty && er == 0 && haveOp > 0)
            {
                post_entry();
            }
            edit = 0;
            read();
            Disable_btn();
            // Leaving edit mode: position is taken from the displayed value before the header and
            // lines are reloaded from storage.
            position = Convert.ToInt32(txtPosition.Text) - 1;
            if (position > 0)
            {
                btnBack.Enabled = true;
                btnfirstest.Enabled = true;
            }
            if (Convert.ToInt32(txtPosition.Text) >= acc.get_Chic_no().Rows.Count - 1)
            {
                btnNext.Enabled = false;
                btnLastest.Enabled = false;
            }
            if (Convert.ToInt32(txtPosition.Text) <= acc.get_Chic_no().Rows.Count - 1)
            {
                btnNext.Enabled = true;
                btnLastest.Enabled = true;
            }
            if (position == 0)
            {
                btnBack.Enabled = false;
                btnfirstest.Enabled = false;
            }
            dt = acc.get_Chic_no();
            get_last_ent_no();
            get_open_ent();
        }
        /// <summary>
        /// Asks whether to post a balanced batch. Accepting runs chk_date_validate and, if it
        /// allows, marks the header and lines posted; declining marks both unposted. amt1 and amt2
        /// are compared with "0" as formatted text.
        /// </summary>
        private void post_entry()
        {
            call_balance();
            if ((call_balance() == 0) && amt1 != "0" && amt2 != "0")
            {
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.Text = "ترحيل شيكات البداية ؟";
                frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    // A refusal from chk_date_validate leaves the status unchanged.
                    if (chk_date_validate() == 1) return;
                    acc.post_open_chic("مرحل", txtLastIntID.Text);
                    acc.post_ent_deteles(txtLastIntID.Text, "مرحل");
                    lblPost.Text = "مرحل";
                    lblPost.BackColor = Color.LightBlue;
                }
                else
                {
                    acc.post_open_chic("غير مرحل", txtLastIntID.Text);
                    acc.post_ent_deteles(txtLastIntID.Text, "غير مرحل");
                    lblPost.Text = "غير مرحل";
                    lblPost.BackColor = Color.Yellow;
                }
            }
        }
        //-----
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            // Recursively collects every descendant of control, deeper levels first, and keeps
            // those whose runtime type is exactly type, so subclasses are not matched.
            var controls = control.Controls.Cast<Control>();
            return controls.SelectMany(ctrl => GetAll(ctrl, type))
                                      .Concat(controls)
                                      .Where(c => c.GetType() == type);
        }
        /// <summary>
        /// Jumps to the newest batch and sets the navigation buttons from the new position. The
        /// later check covers an empty list, where the shown position would exceed the count.
        /// </summary>
        private void btnLastest_Click(object sender, EventArgs e)
        {
            try
            {
                // dt is not re-queried here, so the newest batch is the last one loaded into dt.
                position = dt.Rows.Count - 1;
                txtPosition.Text = (position + 1).ToString();
                //---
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
                get_last_ent_no();
                get_open_ent();
                if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)//للسيطرة على مربع النص عندما يكون الجدول فارغ
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
            }
            catch
            {
            }

        }
        /// <summary>
        /// Moves one batch forward. mode is reset to 0, so a later load1 returns to the newest
        /// batch. Next and Last turn off once the last batch is reached.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                mode = 0;
                position++;
                txtPosition.Text = (Convert.ToInt32(txtPosition.Text) + 1).ToString();
                //---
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
                // Guards against the displayed value passing the count, e.g. when dt has become
                // empty.
                if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
                get_last_ent_no();
                get_open_ent();
            }
            catch
            {
            }

        }

        /// <summary>
        /// The position button opens a go-to dialog, and the number entered is clamped to the range
        /// 1 to count. Example: 0 becomes 1, and 99 with 12 batches becomes 12. A non-numeric entry
        /// throws at the first conversion, and the catch skips the move.
        /// </summary>
        private void txtPosition_Click(object sender, EventArgs e)
        {
            frmGoToRecord.get_GoToRecord.lblText.Text = "الذهاب الى السجل رقم";
            frmGoToRecord.get_GoToRecord.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
            frmGoToRecord.get_GoToRecord.lblText.ForeColor = Color.Black;
            frmGoToRecord.get_GoToRecord.txt.Text = txtPosition.Text;
            frmGoToRecord.get_GoToRecord.ShowDialog();
            if (frmGoToRecord.get_GoToRecord.select == 0) return;
            txtPosition.Text = frmGoToRecord.get_GoToRecord.txt.Text;
            try
            {
                //---
                if (Convert.ToInt32(txtPosition.Text) <= 1)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                    txtPosition.Text = "1";
                }
                // The lower and upper checks both run, so a value inside the range enables both
                // sets of buttons.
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
                get_last_ent_no();
                get_open_ent();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Moves one batch back. Next and Last are enabled because a later batch now exists; Back
        /// and First turn off at index 0.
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
                // The displayed value is rebuilt from position rather than decremented separately,
                // so the two stay in step.
                txtPosition.Text = Convert.ToInt32(position + 1).ToString();
                get_last_ent_no();
                get_open_ent();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Jumps to the first batch, enables Next and Last, and disables First and Back.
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
                get_last_ent_no();
                get_open_ent();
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
        //-----
        private void btnNew_Click(object sender, EventArgs e)
        {
            //خاص بملف الصلاحيات لمستخدم النظام
            if (gen.UserCmdMsg("6", 2)) return;
            //---
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\n" +
                                            "Security error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                // The checks mirror Edit: command permission 2 for this screen and the read-only
                // flag above, then a non-blank document name, which becomes the prefix of the
                // document code.
                if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
                {
                    frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح" + "\n" + "The Document Name is Invalid";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                else
                {
                    // Starts a new batch. Its header is stored at once with a new internal ID and
                    // number, before any line is entered, so it appears in dt and the position
                    // shown equals the count. mode 0 makes later loads land on the newest batch.
                    mode = 0;
                    // Column 12 of the owner row decides whether a new batch defaults to today's
                    // date instead of the date last shown.
                    if (Convert.ToBoolean(gen.get_owner().Rows[0][12].ToString()) == true)
                        dtpDate.Value = DateTime.Now;
                    edit = 1;
                    lblPost.Text = "غير مرحل";
                    lblPost.BackColor = Color.Yellow;
                    // The new internal ID and number come from the store, not from the grid or dt.
                    txtLastIntID.Text = acc.get_last_openChicID().Rows[0][0].ToString();
                    txtEntNo.Text = acc.get_last_openChicNo().Rows[0][0].ToString();
                    // Example: name "CHQ" and number 15 give the document code "CHQ-15".
                    txtDoc.Text = txtDocName.Text + "-" + txtEntNo.Text;
                    // The header is stored with the unposted status; its lines are stored only
                    // when save runs.
                    acc.add_open_Chic_no(txtLastIntID.Text,
                                      dtpDate.Value,
                                      txtRemarks.Text,
                                      txtEntNo.Text,
                                      txtDoc.Text,
                                      "no",
                                      "غير مرحل");

                    txtRemarks.Clear();
                    try
                    {
                        // Clearing can throw while the grid is bound; DataSource is set to null
                        // just below before the new binding.
                        dataGridView1.Rows.Clear();
                        dataGridView1.Columns.Clear();
                    }
                    catch
                    {
                    }
                    // بداية جديدة
                    dataGridView1.DataSource = null;
                    dt = acc.get_Chic_no();
                    // Loading dt1 for the new ID gives the grid its column layout before the blank
                    // rows are added.
                    dt1 = acc.get_open_chic(txtLastIntID.Text);
                    // The new batch starts with ten blank rows, followed by the totals row.
                    for (int c = 0; c < 10; c++)
                        dt1.Rows.Add();
                    dt1.Rows.Add();
                    dataGridView1.DataSource = dt1;
                    //---
                    resize_dgv(dataGridView1);
                    row_num(dataGridView1);
                    write();
                    try
                    {
                        // The new batch is the last row of the refreshed dt, so its 1-based
                        // position equals the count.
                        txtPosition.Text = dt.Rows.Count.ToString();
                    }
                    catch
                    {
                        txtPosition.Text = "1";
                    }
                    // Navigation stays off until the new batch is saved or editing is left.
                    txtPosition.Enabled = false;
                    btnNext.Enabled = false;
                    btnBack.Enabled = false;
                    btnLastest.Enabled = false;
                    btnfirstest.Enabled = false;
                    enable_btn();
                    call_balance();
                    // An open attachment panel is pointed at the new batch.
                    if (tabControl2.Visible)
                    {
                        DocNovigatAttach.IsChic = true;
                        DocNovigatAttach.Doc = txtLastIntID.Text;
                        DocNovigatAttach.get_attachNovigate();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the attach form for this batch. The attachment panel is refreshed only when it is
        /// visible and something was added.
        /// </summary>
        private void btnAddAttach_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frmAddAttachToVoucher frm = new ALTENIX.PL.frmAddAttachToVoucher();
            frm.Doc = txtDoc.Text;
            frm.Voucher = "OpenChic";
            frm.VoucherID = txtLastIntID.Text;
            frm.ShowDialog();
            if (tabControl2.Visible && frm.AttAppend)
            {
                DocNovigatAttach.IsChic = true;
                DocNovigatAttach.Doc = txtLastIntID.Text;
                DocNovigatAttach.get_attachNovigate();
            }
        }
        //-----
        private void btnDelete_Click(object sender, EventArgs e)
        {
            //خاص بملف الصلاحيات لمستخدم النظام
            if (gen.UserCmdMsg("6", 4)) return;
            //---
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\n" +
                                            "Security error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (gen.ChkDocRes(txtLastIntID.Text, "OpenChic").Rows.Count > 0)
            {
                frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + gen.ChkDocRes(txtLastIntID.Text, "OpenChic").Rows[0][0];
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                // The checks mirror Edit: command permission 4, the read-only flag and a
                // reservation held elsewhere. A posted batch only triggers a warning here; the
                // delete confirmation that follows decides.
                if (lblPost.Text == "مرحل")
                {
                    frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا" + "\n" + "Document Status is Posted";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا حذف شيكات البداية";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
                frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    //اضافة الوثائق الى سلة المحذوفات
                    DataTable DocTable = new DataTable();
                    // The batch's attachment documents go to insertDeletedDoc before the batch
                    // itself is removed by delete_cash_ID.
                    DocTable = acc.getOpenChicDocToDelete(txtLastIntID.Text);
                    for (int c = 0; c < DocTable.Rows.Count; c++)
                        gen.insertDeletedDoc(DocTable.Rows[c][0].ToString());
                    //----
                    acc.delete_cash_ID(txtLastIntID.Text);
                    // The view steps back one batch. On the only batch, position goes to -1 and
                    // the display is forced to 1 below.
                    position--;
                    txtPosition.Text = (position + 1).ToString();
                    dt = acc.get_Chic_no();
                    if (position < 0 && dt.Rows.Count > 0) { position = 0; txtPosition.Text = "1"; }
                    // The main form's recycle button icon is chosen by whether gen.recycle()
                    // returns any rows.
                    if (gen.recycle().Rows.Count > 0)
                    {
                        frmMain.get_main.btnRecycle.Image = Properties.Resources.bin_blue_icon;
                    }
                    else
                    {
                        frmMain.get_main.btnRecycle.Image = Properties.Resources.bin_blue_full_icon;
                    }
                    // With nothing left to show, edit, delete, print and export are disabled.
                    if (Convert.ToInt32(txtPosition.Text) <= 0)
                    {
                        txtPosition.Text = "1";
                        btnEdit.Enabled = false;
                        btnDelete.Enabled = false;
                        btnPrint.Enabled = false;
                        btnExportToExel.Enabled = false;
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
                        // Reloads the header and lines for the adjusted position; failures are
                        // swallowed.
                        get_last_ent_no();
                        get_open_ent();
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Shows every attachment of this batch in a separate modal form, titled with the document
        /// code.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frmGetAttachVoucher frm = new ALTENIX.PL.frmGetAttachVoucher();
            frm.IsChic = true;
            frm.doc = this.txtLastIntID.Text;
            frm.lblVoucher.Text = "المرفقات الخاصة بالسند " + this.txtDoc.Text;
            frm.ShowDialog();
        }

        /// <summary>
        /// The first load runs on Shown, after the form has appeared, and then widths are fitted
        /// and an empty date is defaulted. Without permission column 5 for this screen, the options
        /// tab is moved into a TabControl that is never displayed, which removes it from
        /// tabControl1.
        /// </summary>
        private void frmOpenChic_Shown(object sender, EventArgs e)
        {
            load1();
            auto_size_col(dataGridView1, 0);
            dateTextValidate(dtpDate);
            TabControl tbcrh = new TabControl();
            // Reparenting a TabPage takes it out of its old TabControl, which is how the options
            // tab is hidden.
            if (!Convert.ToBoolean(gen.getUserSecureCmdPermission("6").Rows[0][5].ToString()))
            {
                tabPage2.Parent = tbcrh;
                tabControl1.Refresh();
            }
        }
        /// <summary>
        /// A picker showing the empty pattern "00/00/0000" or no text is set to the current date
        /// and time.
        /// </summary>
        private void dateTextValidate(CompleteDateTimePicker.CompleteDateTimePickerControl dtp)
        {
            if (dtp.Text == "00/00/0000" | dtp.Text == string.Empty)
                dtp.Value = DateTime.Now;
        }

        /// <summary>
        /// Widths are refitted whenever the form gains focus.
        /// </summary>
        private void frmOpenChic_Enter(object sender, EventArgs e)
        {
            auto_size_col(dataGridView1, 0);
        }
        /// <summary>
        /// A printer choice comes first; the copy count from that dialog is used by both print
        /// paths.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            PrintMode = "print";
            frmSelectPrenter.get_SelectPrenter.ShowDialog();
            if (frmSelectPrenter.get_SelectPrenter.select == 1)
                callPrint();
        }
        /// <summary>
        /// Refuses to print an unposted batch when column 2 of the admin options is off. Otherwise
        /// getFastReportRpt picks the engine. False uses the Access report on a worker that Invokes
        /// print back onto the UI thread behind a loading dialog; true prints with FastReport
        /// directly.
        /// </summary>
        public void callPrint()
        {
            if (Convert.ToBoolean(gen.get_admin_option().Rows[0][2].ToString()) == false && lblPost.Text == "غير مرحل")
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . غير مسموح بطباعة السندات الغير مرحلة";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                // Column 0 of getFastReportRpt is the switch between the two report engines.
                if (Convert.ToBoolean(gen.getFastReportRpt().Rows[0][0].ToString()) == false)
                {
                    BackgroundWorker bco = null;
                    bco = new BackgroundWorker();
                    bco.DoWork += new DoWorkEventHandler(Print_DoWork);
                    bco.RunWorkerAsync();
                    frmLoading1.get_loading.Visible = false;
                    frmLoading1.get_loading.ShowDialog();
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
                        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                    }
                }
            }
        }
        public void Print_DoWork(object sender, DoWorkEventArgs e)
        {
            this.Invoke(new MethodInvoker(delegate ()
            {
                try
                {
                    print();
                }
                catch
                {
                    frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                // Closing the loading form ends the ShowDialog in callPrint, whether printing
                // worked or not.
                frmLoading1.get_loading.Close();
            }));
        }
        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal; for example,
        /// it's becomes it''s.
        /// </summary>
        private static string SqlText(string value)
        {
            return value.Replace("'", "''");
        }
        /// <summary>
        /// Access report path. It empties the Print table and inserts one row per grid line,
        /// excluding the totals row: cells 0 to 13 plus number, date, remarks and both totals. It
        /// then opens the report named in row 31 of get_report from the database in reportDir.
        /// "print" sends the chosen number of copies and quits Access; any other mode leaves Access
        /// visible with the preview open.
        /// </summary>
        private void print()
        {
            string rp = "";
            frmLoading1.get_loading.progressBar1.Maximum = dataGridView1.Rows.Count - 1;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار تجهيز التقرير";
            frmLoading1.get_loading.lblMax.Text = (dataGridView1.Rows.Count - 1).ToString();
            frmLoading1.get_loading.Update();
            // Access is started before the data connection is opened, so a failed open must quit
            // it again.
            Microsoft.Office.Interop.Access.Application oApp = new Microsoft.Office.Interop.Access.Application();
            ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
            // Row 31, column 1 of the report table holds the Access report name used for this
            // screen.
            rp = gen.get_report().Rows[31][1].ToString();//Ok Chic
            ALTENIX.DAL.DataAccessLayer1 cs = new DataAccessLayer1();
            gen.add_owner_to_rep();
            try
            {
                cs.open();
            }
            catch
            {
                oApp.CloseCurrentDatabase();
                oApp.Quit(AcQuitOption.acQuitSaveNone);
                oApp = null;
                return;
            }
            // The Print table is shared scratch space and is emptied before each run.
            cs.ExecuteCommand("DELETE FROM Print");
            for (int cc = 0; cc < dataGridView1.RowCount - 1; cc++)
            {
                // Column 10 uses the formatted value so the cheque date is written as displayed;
                // the other cells use raw values.
                cs.ExecuteCommand("INSERT INTO Print(F1,F2,F3,F4,F5,F6,F7,F8,F9,F10,F11,F12,F13,F14,F15,F16,F17,F18,F19)VALUES('" + SqlText(dataGridView1.Rows[cc].Cells[0].Value.ToString()) + "','" + SqlText(dataGridView1.Rows[cc].Cells[1].Value.ToString()) + "','" + SqlText(dataGridView1.Rows[cc].Cells[2].Value.ToString()) + "','" + SqlText(dataGridView1.Rows[cc].Cells[3].Value.ToString()) + "','" + SqlText(dataGridView1.Rows[cc].Cells[4].Value.ToString()) + "','" + SqlText(dataGridView1.Rows[cc].Cells[5].Value.ToString()) + "','" + SqlText(dataGridView1.Rows[cc].Cells[6].Value.ToString()) + "','" + SqlText(dataGridView1.Rows[cc].Cells[7].Value.ToString()) + "','" + SqlText(dataGridView1.Rows[cc].Cells[8].Value.ToString()) + "','" + SqlText(dataGridView1.Rows[cc].Cells[9].Value.ToString()) + "','" + SqlText(dataGridView1.Rows[cc].Cells[10].FormattedValue.ToString()) + "','" + SqlText(dataGridView1.Rows[cc].Cells[11].Value.ToString()) + "','" + SqlText(dataGridView1.Rows[cc].Cells[12].Value.ToString()) + "','" + SqlText(dataGridView1.Rows[cc].Cells[13].Value.ToString()) + "','" + SqlText(txtEntNo.Text) + "','" + SqlText(dtpDate.Text) + "','" + SqlText(txtRemarks.Text) + "','" + SqlText(amt1) + "','" + SqlText(amt2) + "')");
                frmLoading1.get_loading.progressBar1.Value = cc + 1;
                frmLoading1.get_loading.lblCounter.Text = (cc + 1).ToString();
                frmLoading1.get_loading.Update();
            }
            cs.close();
            if (PrintMode == "print")
            {
                oApp.OpenCurrentDatabase(Properties.Settings.Default.reportDir.Trim(), false, "");
                oApp.DoCmd.OpenReport(rp, AcView.acViewPreview);//اختيار التقرير
                oApp.Visible = false;
                try
                {
                    // The copy count comes from the printer dialog. A non-numeric count throws,
                    // the catch skips printing, and Access is closed as usual.
                    for (int cc = 0; cc < Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text); cc++)
                        oApp.DoCmd.PrintOut(AcPrintRange.acPrintAll);
                }
                catch
                {
                }
                oApp.CloseCurrentDatabase();
                oApp.Quit(AcQuitOption.acQuitSaveNone);
                oApp = null;
            }
            else
            {
                oApp.OpenCurrentDatabase(Properties.Settings.Default.reportDir.Trim(), false, "");
                // In preview mode Access is left running and visible for the user to close.
                oApp.Visible = true;
                oApp.DoCmd.OpenReport(rp, AcView.acViewPreview);//اختيار التقرير
                oApp.DoCmd.Maximize();
            }
        }

        /// <summary>
        /// Preview goes through the same permission and engine checks as printing.
        /// </summary>
        private void btnPrintPreviw_Click(object sender, EventArgs e)
        {
            PrintMode = "prevew";
            callPrint();
        }

        /// <summary>
        /// Many row operations rebind dt1; this handler reapplies the stop-column shading set by
        /// Ctrl+S so it survives them.
        /// </summary>
        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (stopCol == 0) return;
            for (int a = 0; a < dataGridView1.ColumnCount; a++)
            {
                dataGridView1.Columns[a].DefaultCellStyle.BackColor = Color.White;
            }
            try
            {
                for (int a = stopCol + 1; a < dataGridView1.ColumnCount; a++)
                    dataGridView1.Columns[a].DefaultCellStyle.BackColor = Color.Orange;
            }
            catch
            {
                stopCol = 0;
            }
        }

        /// <summary>
        /// Sums the selected rows of the current column through Gen.col_sum.
        /// </summary>
        private void btnSumCol_Click(object sender, EventArgs e)
        {
            ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
            gen.col_sum(dataGridView1);
        }

        /// <summary>
        /// Toggles the attachment side panel. Showing it stores tabControl1's bounds, narrows it by
        /// 40 percent and moves it by the same amount, and gives tabControl2 that 40 percent with
        /// the attachment form embedded. Example: a width of 1313 gives a panel of 525 and a tab
        /// control of 788. Hiding it restores the stored bounds.
        /// </summary>
        private void btnSwtch_Click(object sender, EventArgs e)
        {
            if (IsShow == false)
            {
                //take old locationd
                tabxL = tabControl1.Location.X; tabyL = tabControl1.Location.Y;
                tabH = tabControl1.Size.Height; tabW = tabControl1.Size.Width;
                //----
                tabControl1.Size = new System.Drawing.Size(Convert.ToInt32(tabW - (tabW * 0.4)), tabH);
                // Subtracting the negative width moves the left edge 40 percent of the old width
                // away from its old position.
                tabControl1.Location = new System.Drawing.Point(tabxL - Convert.ToInt32(-(tabW * 0.4)), tabyL);
                //----
                tabControl2.Size = new System.Drawing.Size(Convert.ToInt32(tabW * 0.4), tabControl2.Height);
                tabControl2.Visible = true;
                IsShow = true;
                // A Form must have TopLevel false before it can be added to another control's
                // Controls collection.
                DocNovigatAttach.TopLevel = false;
                DocNovigatAttach.Size = new Size(tabControl2.Size.Width, tabControl2.Size.Height);
                DocNovigatAttach.Dock = DockStyle.Fill;
                tabControl2.Controls.Add(DocNovigatAttach);
                //show form
                DocNovigatAttach.IsChic = true;
                DocNovigatAttach.Doc = txtLastIntID.Text;
                DocNovigatAttach.Show();
                auto_size_col(dataGridView1, 0);
                btnSwtch.ToolTipText = "اخفاء مرفقات السند";
                btnSwtch.Image = Properties.Resources.Hide;
                // Scrolls the lines tab horizontally after narrowing, then lays it out again.
                tabPage1.HorizontalScroll.Value = 100;
                tabPage1.PerformLayout();
                DocNovigatAttach.Doc = txtLastIntID.Text;
                DocNovigatAttach.get_attachNovigate();
            }
            else
            {
                //set locationd
                tabControl1.Size = new System.Drawing.Size(tabW, tabH);
                tabControl1.Location = new System.Drawing.Point(tabxL, tabyL);
                tabControl2.Visible = false;
                IsShow = false;
                auto_size_col(dataGridView1, 0);
                btnSwtch.ToolTipText = "اظهار مرفقات السند";
                btnSwtch.Image = Properties.Resources.image_link;
            }
        }

        /// <summary>
        /// Imports a whole table from Excel. A copy of dt1 with default column names and the
        /// current rows is passed to the import form together with the grid headers, then its rows
        /// are removed so only the layout remains. num marks debit and credit as numeric, and AccID
        /// marks column 3. On success the imported table replaces dt1, gains a totals row, loses
        /// fully empty lines and has its amounts reformatted.
        /// </summary>
        private void MenuItemImportTable_Click(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            dt.Columns.Clear();
            // Columns are added without names, so the copy has the same count but not the same
            // names as dt1.
            for (int cc = 0; cc < dt1.Columns.Count; cc++) dt.Columns.Add(); //---
            foreach (DataRow dr in dt1.Rows)
            {
                dt.Rows.Add(dr.ItemArray);
            }
            try
            {
                frmImportFromExel frm = new frmImportFromExel();
                frm.dataGridView1.DataSource = dt;
                frm.colCount = dt1.Columns.Count;
                for (int cc = 0; cc < dataGridView1.Columns.Count; cc++)
                {
                    frm.col[cc] = dataGridView1.Columns[cc].HeaderText;
                }
                for (int i = 0; i < frm.dataGridView1.Rows.Count; i++)
                {
                    // RemoveAt(i--) keeps i at 0, so each pass removes the first row until none
                    // remain.
                    frm.dataGridView1.Rows.RemoveAt(i--);
                }
                frm.num[0] = 1;
                frm.num[1] = 2;
                frm.AccID = 3;
                frm.prdID = 0;
                frm.Cost = 0;
                frm.Prj = 0;
                frm.ShowDialog();
                // The grid changes only when the import form reports success; otherwise the
                // current lines are kept.
                if (frm.select == 1)
                {
                    dt1 = frm.dt;
                    //----
                    dt1.Rows.Add();
                    dataGridView1.DataSource = dt1;
                    // The scan stops before the last row, the totals row just appended.
                    // RemoveAt(i--) re-checks the row that moves into the removed slot.
                    for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                    {
                        bool rowIsEmpty = true;
                        for (int j = 0; j < dataGridView1.Columns.Count; j++)
                        {
                            object value = dataGridView1.Rows[i].Cells[j].Value;
                            if (value != null && value.ToString().Length > 0)
                            {
                                rowIsEmpty = false;
                                break;
                            }
                        }
                        if (rowIsEmpty)
                        {
                            dataGridView1.Rows.RemoveAt(i--);
                        }
                    }
                    call_balance();
                    auto_size_col(dataGridView1, 0);
                    row_num(dataGridView1);
                    //معالجة المجاميع
                    for (int rr = 0; rr < dataGridView1.RowCount - 1; rr++)
                    {
                        // "{0:n}" uses the culture's group separator and two decimals, so 1234.5
                        // becomes 1,234.50 under an English culture; this pattern differs from the
                        // owner pattern used elsewhere.
                        if (dataGridView1.Rows[rr].Cells[1].FormattedValue.ToString() != string.Empty)
                            dataGridView1.Rows[rr].Cells[1].Value = Convert.ToString(string.Format("{0:n}", Convert.ToDecimal(dataGridView1.Rows[rr].Cells[1].Value.ToString())));
                        if (dataGridView1.Rows[rr].Cells[2].FormattedValue.ToString() != string.Empty)
                            dataGridView1.Rows[rr].Cells[2].Value = Convert.ToString(string.Format("{0:n}", Convert.ToDecimal(dataGridView1.Rows[rr].Cells[2].Value.ToString())));
                    }
                }
            }
            catch
            {
                frmOK.get_Ok.lblText.Text = "فشل في عملية تحميل الجدول يرجى المحاولة من جديد مع مراعاة شروط النقل من ملف اكسل";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
        }

        /// <summary>
        /// Imports a single column. Every visible column except the number column is listed as
        /// "index-header", e.g. "5-" followed by its header, and the first entry is preselected.
        /// The form receives the grid and dt1. On success the grid is renumbered, refitted,
        /// unlocked for editing again and its totals recomputed.
        /// </summary>
        private void MenuItemImportColumn_Click(object sender, EventArgs e)
        {
            frmImportSpecColExcel frm = new frmImportSpecColExcel();
            frm.num[0] = 1;
            frm.num[1] = 2;
            frm.AccID = 3;
            frm.prdID = 0;
            frm.Cost = 0;
            frm.Prj = 0;
            for (int cc = 1; cc < dataGridView1.Columns.Count; cc++)
            {
                if (dataGridView1.Columns[cc].Visible)
                    frm.ListColTrg.Items.Add(dataGridView1.Columns[cc].Index.ToString() + "-" + dataGridView1.Columns[cc].HeaderText);
            }
            // Setting SelectedIndex to 0 assumes at least one visible column besides column 0.
            frm.ListColTrg.SelectedIndex = 0;
            frm.dgv = dataGridView1;
            frm.dt1 = dt1;
            frm.ShowDialog();
            // write() is called after resize_dgv because resize_dgv locks every column through
            // read().
            if (frm.select)
            {
                Cursor.Current = Cursors.WaitCursor;
                row_num(dataGridView1);
                resize_dgv(dataGridView1);
                write();
                call_balance();
            }
        }

        /// <summary>
        /// Opens the FastReport voucher form for this screen's report type, modally.
        /// </summary>
        private void btnFastReprt_Click(object sender, EventArgs e)
        {
            new frmFastReportVoucher { voucher = "StartChic", book = "1", RptNum1 = true, lblRbtTitle1 = { Text = "شيكات البداية" } }.ShowDialog();
        }

        /// <summary>
        /// FastReport path. It writes the company logo from the database to logo.png and builds a
        /// local table with one row per grid line, excluding the totals row. Every row repeats the
        /// company data, header values and totals next to that line's cells, and the table is
        /// registered under the name ALTENIX. The report file name comes from getFastReportVoucher
        /// for this voucher type.
        /// </summary>
        private void PrintFastReport()
        {
            Cursor.Current = Cursors.WaitCursor;
            DataTable company = new DataTable();
            company = gen.get_owner();
            FastReport.Report rp = new FastReport.Report();
            DataTable dt1 = new DataTable();
            DataTable im = new DataTable();
            im = gen.get_logo();
            //حذف الصورة القديمة
            string im2 = "";
            try
            {
                // Any old logo file is removed first, so a company without a stored logo does not
                // print a previous image.
                if (System.IO.File.Exists("logo.png"))
                    System.IO.File.Delete("logo.png");
            }
            catch
            {
            }
            //---
            try
            {

                if (im.Rows[0][0] != DBNull.Value)
                {
                    byte[] img = (byte[])(im.Rows[0][0]);
                    System.IO.MemoryStream ms = new System.IO.MemoryStream(img);
                    System.IO.FileStream fs = new System.IO.FileStream("logo.png", System.IO.FileMode.Create, System.IO.FileAccess.Write);
                    // The logo is written relative to the working directory, while the path handed
                    // to the report is built from BaseDirectory; the two match when the program
                    // starts in its own folder.
                    ms.WriteTo(fs);
                    fs.Close();
                    ms.Close();
                }
            }
            catch
            {
            }
            try
            {
                im2 = System.AppDomain.CurrentDomain.BaseDirectory + @"\logo.png";
            }
            catch
            {
            }
            dt1.Rows.Clear();
            dt1.Columns.Clear();
            dt1.Columns.Add("اسم المنشأة عربي Company Name Arabic", typeof(string));
            dt1.Columns.Add("اسم المنشأة انجليزي Company Name English", typeof(string));
            dt1.Columns.Add("التلفون Tel", typeof(string));
            dt1.Columns.Add("الفاكس Fax", typeof(string));
            dt1.Columns.Add("العنوان عربي Adress Arabic", typeof(string));
            dt1.Columns.Add("العنوان انجليزي Adress Engilish", typeof(string));
            dt1.Columns.Add("صندوق البريد PoBox", typeof(string));
            dt1.Columns.Add("الرقم الضريبي Tax No", typeof(string));
            dt1.Columns.Add("شعار المنشأة Logo", typeof(string));
            dt1.Columns.Add("المستخدم الحالي Current user", typeof(string));
            dt1.Columns.Add("التاريخ Date", typeof(string));
            dt1.Columns.Add("الرقم No", typeof(string));
            dt1.Columns.Add("ملاخظات Remarks", typeof(string));
            dt1.Columns.Add("مجموع مدين Debit Total", typeof(string));
            dt1.Columns.Add("مجموع دائن Credit Total", typeof(string));
            dt1.Columns.Add("مدين Debit", typeof(string));
            dt1.Columns.Add("دائن Credit", typeof(string));
            dt1.Columns.Add("رمز الحساب AccID", typeof(string));
            dt1.Columns.Add("اسم الحساب AccName", typeof(string));
            dt1.Columns.Add("بيان القيد المالي details", typeof(string));
            dt1.Columns.Add("رقم الشيك Chic No", typeof(string));
            dt1.Columns.Add("نوع الشيك Chic Type", typeof(string));
            dt1.Columns.Add("بنك العميل Customer bank", typeof(string));
            dt1.Columns.Add("حالة الشيك Check status", typeof(string));
            dt1.Columns.Add("المستند Document", typeof(string));
            dt1.Columns.Add("تاريخ الاستحقاق Check Type", typeof(string));
            dt1.Columns.Add("الوثيقة Doc", typeof(string));
            dt1.Columns.Add("تاريخ التنفيذ Excute Date", typeof(string));
            dt1.Columns.Add("رمز مركز الكلفة Cost Center ID", typeof(string));
            dt1.Columns.Add("اسم مركز الكلفة Cost Center Name", typeof(string));
            dt1.Columns.Add("المشروع Project", typeof(string));
            for (int c = 0; c < dataGridView1.Rows.Count - 1; c++)
            {
                dt1.Rows.Add();
                dt1.Rows[c]["اسم المنشأة عربي Company Name Arabic"] = company.Rows[0][0].ToString();
                dt1.Rows[c]["اسم المنشأة انجليزي Company Name English"] = company.Rows[0][1].ToString();
                dt1.Rows[c]["التلفون Tel"] = company.Rows[0][2].ToString();
                dt1.Rows[c]["الفاكس Fax"] = company.Rows[0][3].ToString();
                dt1.Rows[c]["العنوان عربي Adress Arabic"] = company.Rows[0][4].ToString();
                dt1.Rows[c]["العنوان انجليزي Adress Engilish"] = company.Rows[0][5].ToString();
                dt1.Rows[c]["صندوق البريد PoBox"] = company.Rows[0][6].ToString();
                dt1.Rows[c]["الرقم الضريبي Tax No"] = company.Rows[0][15].ToString();
                dt1.Rows[c]["شعار المنشأة Logo"] = im2;
                dt1.Rows[c]["المستخدم الحالي Current user"] = Properties.Settings.Default.User;
                dt1.Rows[c]["ملاخظات Remarks"] = txtRemarks.Text;
                dt1.Rows[c]["الرقم No"] = txtEntNo.Text;
                dt1.Rows[c]["التاريخ Date"] = dtpDate.Text;
                dt1.Rows[c]["مجموع مدين Debit Total"] = amt1;
                dt1.Rows[c]["مجموع دائن Credit Total"] = amt2;
                dt1.Rows[c]["مدين Debit"] = dataGridView1.Rows[c].Cells[1].FormattedValue.ToString();
                dt1.Rows[c]["دائن Credit"] = dataGridView1.Rows[c].Cells[2].FormattedValue.ToString();
                dt1.Rows[c]["رمز الحساب AccID"] = dataGridView1.Rows[c].Cells[3].FormattedValue.ToString();
                dt1.Rows[c]["اسم الحساب AccName"] = dataGridView1.Rows[c].Cells[4].FormattedValue.ToString();
                dt1.Rows[c]["بيان القيد المالي details"] = dataGridView1.Rows[c].Cells[5].FormattedValue.ToString();
                dt1.Rows[c]["رقم الشيك Chic No"] = dataGridView1.Rows[c].Cells[6].FormattedValue.ToString();
                dt1.Rows[c]["نوع الشيك Chic Type"] = dataGridView1.Rows[c].Cells[7].FormattedValue.ToString();
                dt1.Rows[c]["بنك العميل Customer bank"] = dataGridView1.Rows[c].Cells[8].FormattedValue.ToString();
                dt1.Rows[c]["حالة الشيك Check status"] = dataGridView1.Rows[c].Cells[9].FormattedValue.ToString();
                dt1.Rows[c]["المستند Document"] = dataGridView1.Rows[c].Cells[10].FormattedValue.ToString();
                dt1.Rows[c]["تاريخ الاستحقاق Check Type"] = dataGridView1.Rows[c].Cells[11].FormattedValue.ToString();
                dt1.Rows[c]["الوثيقة Doc"] = dataGridView1.Rows[c].Cells[12].FormattedValue.ToString();
                dt1.Rows[c]["تاريخ التنفيذ Excute Date"] = dataGridView1.Rows[c].Cells[13].FormattedValue.ToString();
                dt1.Rows[c]["رمز مركز الكلفة Cost Center ID"] = dataGridView1.Rows[c].Cells[14].FormattedValue.ToString();
                dt1.Rows[c]["اسم مركز الكلفة Cost Center Name"] = dataGridView1.Rows[c].Cells[15].FormattedValue.ToString();
                dt1.Rows[c]["المشروع Project"] = dataGridView1.Rows[c].Cells[16].FormattedValue.ToString();

            }
            // The report file is loaded from the FastReport folder under the application base
            // directory.
            rp.Load(System.AppDomain.CurrentDomain.BaseDirectory + @"\FastReport\" + gen.getFastReportVoucher("StartChic", "1").Rows[0][0].ToString());
            rp.RegisterData(dt1, "ALTENIX");
            // Printing goes straight to the printer with no print dialog, using the copy count
            // chosen earlier.
            rp.PrintSettings.ShowDialog = false;
            if (PrintMode == "print")
            {
                rp.PrintSettings.Copies = Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text);
                rp.Print();
            }
            if (PrintMode == "prevew")
            {
                frmFastReportPrintPrevew pri = new frmFastReportPrintPrevew();
                // Preview mode switches the print dialog back on and renders into the preview
                // control of a separate form.
                rp.PrintSettings.ShowDialog = true;
                rp.Preview = pri.preview1;
                rp.Prepare();
                rp.ShowPrepared();
                pri.Show();
            }
        }

        
    }
}
