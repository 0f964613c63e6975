/*
 * Edits the accounting setup held by the business-layer objects across three tabs: fourteen
 * account slots, the file name with its period dates and label colour, and a grid of closing
 * accounts. The constructor and Load seed any empty tables, bind the grid and combo box, and fill
 * the fields. Each slot's ID box is resolved to an account by the Enter key, by its search button,
 * or is cleared on Leave when nothing matches. OK checks the user's read-only flag, then saves
 * slots, file info and grid rows in that order, and copies the stored name and colour to the main
 * form's label. The clr field carries the colour choice from the colour button to OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

namespace ALTENIX.PL.Account
{
    public partial class frmAccSetting : Form
    {
        /// <summary>
        /// Used only for the permission check in Load that decides whether the slot 12 row is
        /// shown.
        /// </summary>
        ALTENIX.BL.SpecInstall Spec = new ALTENIX.BL.SpecInstall();
        /// <summary>
        /// Reads and writes the single file row: column 0 name, columns 1 and 2 period dates,
        /// column 3 label colour as an ARGB integer.
        /// </summary>
        ALTENIX.BL.Gen co = new ALTENIX.BL.Gen();
        /// <summary>
        /// Shared data access for account slots, the closing-account table and the profit account;
        /// every handler in the form goes through this instance.
        /// </summary>
        ALTENIX.BL.records acc = new ALTENIX.BL.records();
        /// <summary>
        /// Pending label colour. White means no colour has been chosen yet, and btnOk_Click swaps
        /// it for the main form's current colour before saving.
        /// </summary>
        Color clr;

        public frmAccSetting()
        {
            // Must run first, because every following line uses controls it creates.
            InitializeComponent();
            // DoubleBuffered is protected on DataGridView, so reflection is used to enable it.
            // This reduces flicker from the custom header painting in dataGridView1_CellPainting.
            typeof(DataGridView).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(this.dataGridView1, true, null);
            clr = Color.White;
            // Attaches autocomplete lists to the fourteen ID boxes before any handler runs.
            auto();
            // The combo box's display text is what later gets saved and restored, so DisplayMember
            // is the column that matters for the round trip through get_acc and save_acc.
            cmbFinal.DataSource = acc.get_acc_closing();
            cmbFinal.DisplayMember = "AccClosing";
            cmbFinal.ValueMember = "AccID";
            // Found recursively through the tab pages. Only exact TextBox and ComboBox types
            // match, so name boxes and ID boxes on every tab are included.
            IEnumerable<Control> controlTxts = GetAll(this, typeof(TextBox));
            IEnumerable<Control> controlCombos = GetAll(this, typeof(ComboBox));

            foreach (TextBox ctrl in controlTxts)
            {
                // These run in addition to the designer's Leave handlers on the ID boxes. They
                // only change the colour, giving the focused field a yellow highlight.
                ctrl.LostFocus += new EventHandler(txt_leave);
                ctrl.Enter += new EventHandler(txt_enter);
            }

            foreach (ComboBox ctrl in controlCombos)
            {
                ctrl.LostFocus += new EventHandler(cmb_leave);
                ctrl.Enter += new EventHandler(cmb_enter);
            }

        }

        /// <summary>
        /// Returns all descendants of control whose runtime type equals type exactly, so subclasses
        /// are not matched. For example, tabControl1 yields tabPage1's text boxes first (from the
        /// recursion) and then its own direct children. The result is a lazy query that walks the
        /// tree again each time it is enumerated.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            var controls = control.Controls.Cast<Control>();
            return controls.SelectMany(ctrl => GetAll(ctrl, type))
                                      .Concat(controls)
                                      .Where(c => c.GetType() == type);
        }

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
        /// Gives all fourteen ID boxes one shared suggestion list, built from column 1 of every row
        /// that get_acc_name returns. After choosing a suggestion, the Enter handler in
        /// frmAccSetting_KeyDown turns that text into an ID and a name.
        /// </summary>
        void auto()
        {
            TextBox[] txt ={ txtAccID, txtAccID1,txtAccID2, txtAccID3,
                           txtAccID4,txtAccID5,txtAccID6,txtAccID7,
                           txtAccID8,txtAccID9,txtAccID10,txtAccID11,txtAccID12,txtAccID13};
            DataTable dt = new DataTable();
            ALTENIX.BL.records rec = new ALTENIX.BL.records();
            dt = rec.get_acc_name();
            AutoCompleteStringCollection MyCollection = new AutoCompleteStringCollection();
            foreach (DataRow dr in dt.Rows)
            {
                MyCollection.Add(dr[1].ToString());
            }
            // The bound 14 equals the array length; index 0 is txtAccID and index 13 is
            // txtAccID13.
            for (int i = 0; i < 14; i++)
            {
                txt[i].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                txt[i].AutoCompleteSource = AutoCompleteSource.CustomSource;
                txt[i].AutoCompleteCustomSource = MyCollection;

            }
        }

        /// <summary>
        /// Disables sorting on every column and hides column 2, the key column that
        /// save_acc_closing reads. Called after every rebind, because rebinding regenerates the
        /// columns.
        /// </summary>
        void resize_dgv(DataGridView dgv)
        {
            foreach (DataGridViewColumn c in dataGridView1.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            dgv.Columns[2].Visible = false;
        }

        /// <summary>
        /// Same pattern as each numbered search handler: store the current ID in user settings,
        /// open a new search form modally, and copy cells 0 and 1 of its current row into the ID
        /// and name boxes when select is 1. If the ID box is empty, the earlier stored AccID is
        /// left in place, yet Save is still called.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch frm = new ALTENIX.PL.Account.frmAccNameSearch();
            if (txtAccID.Text != string.Empty) Properties.Settings.Default.AccID = txtAccID.Text;
            Properties.Settings.Default.Save();
            frm.mode = 1;
            frm.ShowDialog();
            if (frm.select == 1)
            {
                txtAccID.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtAccName.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
            }
        }

        /// <summary>
        /// Same pattern as btnSearch_Click, applied to slot 1 (setting key "2").
        /// </summary>
        private void btnSearch1_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch frm = new ALTENIX.PL.Account.frmAccNameSearch();
            if (txtAccID1.Text != string.Empty) Properties.Settings.Default.AccID = txtAccID1.Text;
            Properties.Settings.Default.Save();
            frm.mode = 1;
            frm.ShowDialog();
            if (frm.select == 1)
            {
                txtAccID1.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtAccName1.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
            }
        }

        /// <summary>
        /// Same pattern as btnSearch_Click, applied to slot 2 (setting key "3").
        /// </summary>
        private void btnSearch2_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch frm = new ALTENIX.PL.Account.frmAccNameSearch();
            if (txtAccID2.Text != string.Empty) Properties.Settings.Default.AccID = txtAccID2.Text;
            Properties.Settings.Default.Save();
            frm.mode = 1;
            frm.ShowDialog();
            if (frm.select == 1)
            {
                txtAccID2.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtAccName2.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
            }
        }

        /// <summary>
        /// Same pattern as btnSearch_Click, applied to slot 3 (setting key "4").
        /// </summary>
        private void btnSearch3_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch frm = new ALTENIX.PL.Account.frmAccNameSearch();
            if (txtAccID3.Text != string.Empty) Properties.Settings.Default.AccID = txtAccID3.Text;
            Properties.Settings.Default.Save();
            frm.mode = 1;
            frm.ShowDialog();
            if (frm.select == 1)
            {
                txtAccID3.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtAccName3.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
            }
        }

        /// <summary>
        /// Same pattern as btnSearch_Click, applied to slot 4 (setting key "5").
        /// </summary>
        private void btnSearch4_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch frm = new ALTENIX.PL.Account.frmAccNameSearch();
            if (txtAccID4.Text != string.Empty) Properties.Settings.Default.AccID = txtAccID4.Text;
            Properties.Settings.Default.Save();
            frm.mode = 1;
            frm.ShowDialog();
            if (frm.select == 1)
            {
                txtAccID4.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtAccName4.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
            }
        }

        /// <summary>
        /// Same pattern as btnSearch_Click, applied to slot 5 (setting key "6").
        /// </summary>
        private void btnSearch5_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch frm = new ALTENIX.PL.Account.frmAccNameSearch();
            if (txtAccID5.Text != string.Empty) Properties.Settings.Default.AccID = txtAccID5.Text;
            Properties.Settings.Default.Save();
            frm.mode = 1;
            frm.ShowDialog();
            if (frm.select == 1)
            {
                txtAccID5.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtAccName5.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
            }
        }

        /// <summary>
        /// Same pattern as btnSearch_Click, applied to slot 6 (setting key "7").
        /// </summary>
        private void btnSearch6_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch frm = new ALTENIX.PL.Account.frmAccNameSearch();
            if (txtAccID6.Text != string.Empty) Properties.Settings.Default.AccID = txtAccID6.Text;
            Properties.Settings.Default.Save();
            frm.mode = 1;
            frm.ShowDialog();
            if (frm.select == 1)
            {
                txtAccID6.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtAccName6.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
            }
        }

        /// <summary>
        /// Slot 7 (setting key "8") does not set frm.mode, so the search form opens in its default
        /// mode. The Enter handler treats this slot and slot 8 differently in the same way.
        /// </summary>
        private void btnSearch7_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch frm = new ALTENIX.PL.Account.frmAccNameSearch();
            if (txtAccID7.Text != string.Empty) Properties.Settings.Default.AccID = txtAccID7.Text;
            Properties.Settings.Default.Save();
            frm.ShowDialog();
            if (frm.select == 1)
            {
                txtAccID7.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtAccName7.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
            }
        }

        /// <summary>
        /// Slot 8 (setting key "9"), also opened without setting frm.mode.
        /// </summary>
        private void btnSearch8_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch frm = new ALTENIX.PL.Account.frmAccNameSearch();
            if (txtAccID8.Text != string.Empty) Properties.Settings.Default.AccID = txtAccID8.Text;
            Properties.Settings.Default.Save();
            frm.ShowDialog();
            if (frm.select == 1)
            {
                txtAccID8.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtAccName8.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Writes each ID box to the setting key numbered by its position plus one, for example
        /// txtAccID3 goes to key "4". This mirrors get_acc's read mapping exactly.
        /// </summary>
        void save_acc()
        {

            TextBox[] txt ={ txtAccID, txtAccID1,txtAccID2, txtAccID3,
                           txtAccID4,txtAccID5,txtAccID6,txtAccID7,
                           txtAccID8,txtAccID9,txtAccID10,txtAccID11,txtAccID12,txtAccID13};

            for (int i = 0; i < 14; i++)
            {
                // A failing slot shows a red message containing the entered text, then the loop
                // moves on to the next slot. Earlier and later slots are still written.
                try
                {
                    acc.update_acc_setting(txt[i].Text, (i + 1).ToString());

                }
                catch
                {
                    ALTENIX.PL.frmOK.get_Ok.lblText.Text = "بطاقة الحساب   " + txt[i].Text + " غير معرفة";
                    ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                }
            }
            // Clears the previous profit account first, then marks the one whose display text is
            // shown in cmbFinal.
            acc.set_porfit_acc_null();
            acc.set_porfit_acc(cmbFinal.Text);
        }

        /// <summary>
        /// Saves every grid row under its hidden column 2 key. When one of the two text columns is
        /// blank it copies the other: a row with "A" in column 0 and nothing in column 1 is stored
        /// as ("A", "A"). If both are blank, both are stored as empty strings.
        /// </summary>
        void save_acc_closing()
        {
            string acc_n = "", acc_s = "";
            for (int i = 0; i < dataGridView1.RowCount; i++)
            {
                acc_n = dataGridView1.Rows[i].Cells[0].FormattedValue.ToString().Trim();
                acc_s = dataGridView1.Rows[i].Cells[1].FormattedValue.ToString().Trim();
                if (string.IsNullOrEmpty(acc_n.Trim())) acc_n = acc_s;
                if (string.IsNullOrEmpty(acc_s.Trim())) acc_s = acc_n;
                acc.update_acc_closing(dataGridView1.Rows[i].Cells[2].FormattedValue.ToString().ToString(), acc_n, acc_s);
            }
        }

        /// <summary>
        /// Saving happens only when the user's admin row (column 4) parses as false. When it is
        /// true, the read-only message is shown and nothing is written.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            ALTENIX.BL.Gen gn = new ALTENIX.BL.Gen();
            if (Convert.ToBoolean(gn.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                ALTENIX.PL.frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ALTENIX.PL.frmOK.get_Ok.ShowDialog();
            }
            else
            {
                // Keeps the label's existing colour if clr is still at its White starting value,
                // so that updat_file_info does not store white.
                if (clr == Color.White) clr = ALTENIX.PL.frmMain.get_main.lblFileName.BackColor;
                // Order is slots, then file info, then grid. The two label lines afterwards reread
                // the stored row, so the main form shows what was actually saved.
                save_acc();
                updat_file_info();
                save_acc_closing();
                ALTENIX.PL.frmMain.get_main.lblFileName.Text = co.get_co_name().Rows[0][0].ToString();
                // Column 3 holds the integer from Color.ToArgb. For example, Color.Black is stored
                // as -16777216 and converts back to opaque black.
                ALTENIX.PL.frmMain.get_main.lblFileName.BackColor = Color.FromArgb(Convert.ToInt32(co.get_co_name().Rows[0][3].ToString()));
                this.Close();
            }
        }

        /// <summary>
        /// Columns 0, 1 and 2 of the first company row are the file name and the period start and
        /// end. The pickers take the stored dates as values (Mono's DateTimePicker.Text parses only
        /// its own display format, and the throw skipped get_acc and saved today as the period); this
        /// is called from inside the try block in frmAccSetting_Load.
        /// </summary>
        void get_file_info()
        {
            // Calls get_co_name again for each field. The date pickers keep their current values
            // when a stored date is DBNull.
            this.txtFileName.Text = co.get_co_name().Rows[0][0].ToString();
            if (co.get_co_name().Rows[0][1] != DBNull.Value) this.DtpSpFrom.Value = Convert.ToDateTime(co.get_co_name().Rows[0][1]);
            if (co.get_co_name().Rows[0][2] != DBNull.Value) this.DtpSpTo.Value = Convert.ToDateTime(co.get_co_name().Rows[0][2]);
        }

        /// <summary>
        /// Stores the text box name, both picker dates and clr as a signed ARGB integer, the same
        /// form that btnOk_Click and Load read back from column 3.
        /// </summary>
        void updat_file_info()
        {
            co.update_co_name(txtFileName.Text, DtpSpFrom.Value, DtpSpTo.Value, clr.ToArgb());
        }
        /// <summary>
        /// Reads keys "1" to "14" into the fourteen slots, column 0 as ID and column 1 as name,
        /// with two queries per slot. Any missing row throws, which stops the rest of the fill;
        /// Load catches that exception.
        /// </summary>
        void get_acc()
        {
            this.txtAccID.Text = acc.get_acc_setting("1").Rows[0][0].ToString();
            this.txtAccName.Text = acc.get_acc_setting("1").Rows[0][1].ToString();
            this.txtAccID1.Text = acc.get_acc_setting("2").Rows[0][0].ToString();
            this.txtAccName1.Text = acc.get_acc_setting("2").Rows[0][1].ToString();
            this.txtAccID2.Text = acc.get_acc_setting("3").Rows[0][0].ToString();
            this.txtAccName2.Text = acc.get_acc_setting("3").Rows[0][1].ToString();
            this.txtAccID3.Text = acc.get_acc_setting("4").Rows[0][0].ToString();
            this.txtAccName3.Text = acc.get_acc_setting("4").Rows[0][1].ToString();
            this.txtAccID4.Text = acc.get_acc_setting("5").Rows[0][0].ToString();
            this.txtAccName4.Text = acc.get_acc_setting("5").Rows[0][1].ToString();
            this.txtAccID5.Text = acc.get_acc_setting("6").Rows[0][0].ToString();
            this.txtAccName5.Text = acc.get_acc_setting("6").Rows[0][1].ToString();
            this.txtAccID6.Text = acc.get_acc_setting("7").Rows[0][0].ToString();
            this.txtAccName6.Text = acc.get_acc_setting("7").Rows[0][1].ToString();
            this.txtAccID7.Text = acc.get_acc_setting("8").Rows[0][0].ToString();
            this.txtAccName7.Text = acc.get_acc_setting("8").Rows[0][1].ToString();
            this.txtAccID8.Text = acc.get_acc_setting("9").Rows[0][0].ToString();
            this.txtAccName8.Text = acc.get_acc_setting("9").Rows[0][1].ToString();
            this.txtAccID9.Text = acc.get_acc_setting("10").Rows[0][0].ToString();
            this.txtAccName9.Text = acc.get_acc_setting("10").Rows[0][1].ToString();
            this.txtAccID10.Text = acc.get_acc_setting("11").Rows[0][0].ToString();
            this.txtAccName10.Text = acc.get_acc_setting("11").Rows[0][1].ToString();
            this.txtAccID11.Text = acc.get_acc_setting("12").Rows[0][0].ToString();
            this.txtAccName11.Text = acc.get_acc_setting("12").Rows[0][1].ToString();
            this.txtAccID12.Text = acc.get_acc_setting("13").Rows[0][0].ToString();
            this.txtAccName12.Text = acc.get_acc_setting("13").Rows[0][1].ToString();
            this.txtAccID13.Text = acc.get_acc_setting("14").Rows[0][0].ToString();
            this.txtAccName13.Text = acc.get_acc_setting("14").Rows[0][1].ToString();
            // cmbFinal is a DropDownList, so setting Text selects the item with that display text.
            // save_acc stores the same display text.
            this.cmbFinal.Text = acc.get_porfit_acc().Rows[0][0].ToString();
        }

        private void frmAccSetting_Load(object sender, EventArgs e)
        {
            this.BringToFront();
            this.Focus();
            // Lets frmAccSetting_KeyDown see Enter and Escape before the focused text box does.
            this.KeyPreview = true;


            // On a fresh database this seeds 21 closing rows keyed "0" to "20", so the grid has
            // rows to edit.
            if (acc.get_acc_closing().Rows.Count == 0)
            {
                for (int i = 0; i < 21; i++)
                {
                    acc.add_acc_closing(i.ToString());
                }
            }
            // Seeds setting keys "1" to "19" when none exist, so that get_acc's keys "1" to "14"
            // find rows.
            if (acc.get_acc_setting("").Rows.Count == 0) for (int i = 1; i < 20; i++) { acc.add_acc_setting(i.ToString()); }
            // Creates the file row with a black label colour, so column 3 can be read below
            // without a missing row.
            if (co.get_co_name().Rows.Count == 0) co.add_co_name(Color.Black.ToArgb());
            dataGridView1.DataSource = acc.get_acc_closingTable();
            dataGridView1.Columns[0].HeaderText = "الحساب الختامي";
            dataGridView1.Columns[1].HeaderText = "Result Account";
            // Must follow the binding, because it hides column 2, which exists only once
            // DataSource is set.
            resize_dgv(dataGridView1);
            // A failure in either call is swallowed. Fields after the failing point stay blank,
            // and the form still opens.
            try
            {
                get_file_info();
                get_acc();
            }
            catch { }
            // Shows the stored label colour on the colour button; clr itself stays White until the
            // user picks a colour.
            btnColor.BackColor = Color.FromArgb(Convert.ToInt32(co.get_co_name().Rows[0][3].ToString()));
            // Without this permission, the slot 12 row is hidden and the slot 0 row (lblCash,
            // btnSearch, txtAccID, txtAccName) takes its positions. Hidden controls keep their
            // Location, so copying them still works.
            if (!Spec.ChicPermission())
            {
                lblChic.Visible = false;
                btnSearch12.Visible = false;
                txtAccID12.Visible = false;
                txtAccName12.Visible = false;
                lblCash.Location = lblChic.Location;
                btnSearch.Location = btnSearch12.Location;
                txtAccID.Location = txtAccID12.Location;
                txtAccName.Location = txtAccName12.Location;
            }
        }

        /// <summary>
        /// OK sets both the pending colour and the button's colour. Cancel resets clr to the main
        /// form's current label colour and leaves the button as it was.
        /// </summary>
        private void btnColor_Click(object sender, EventArgs e)
        {

            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                clr = colorDialog1.Color;
                btnColor.BackColor = colorDialog1.Color;
            }
            else clr = ALTENIX.PL.frmMain.get_main.lblFileName.BackColor;
        }

        /// <summary>
        /// Paints column headers and row headers itself and sets Handled so the grid skips its
        /// default drawing for those cells. Data cells fall through both loops and are drawn
        /// normally.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            StringFormat str = new StringFormat();
            str.Trimming = StringTrimming.Word;
            str.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            str.Alignment = StringAlignment.Center;
            SolidBrush brush = new SolidBrush(Color.Black);
            int x = e.CellBounds.X;
            int y = e.CellBounds.Y;
            int w = e.CellBounds.Width;
            int h = e.CellBounds.Height;
            // Header text is drawn 5 pixels below the cell top, while row numbers use the cell
            // bounds unchanged.
            RectangleF rect1 = new RectangleF(x, y + 5, w, h);
            Pen p = new Pen(dataGridView1.GridColor, 1);
            Font boldFont;
            // Starts at -1 so the top-left corner cell (row -1, column -1) gets the background and
            // border but no text.
            for (int i = -1; i < dataGridView1.ColumnCount; i++)
            {
                if (e.RowIndex < 0 && e.ColumnIndex == i)
                {
                    boldFont = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                    e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                    if (i != -1) e.Graphics.DrawString(dataGridView1.Columns[i].HeaderText, boldFont, brush, rect1, str);
                    e.Graphics.DrawRectangle(p, x, y, w, h);
                    e.Handled = true;
                    brush.Dispose();
                }
            }
            // Row headers show a 1-based row number: the row at index 0 shows "1", and index 4
            // shows "5".
            for (int i = 0; i < dataGridView1.RowCount; i++)
            {
                if (e.RowIndex == i && e.ColumnIndex == -1)
                {
                    boldFont = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                    SolidBrush brush1 = new SolidBrush(Color.Black);
                    e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                    e.Graphics.DrawString((i + 1).ToString(), boldFont, brush1, e.CellBounds, str);
                    e.Handled = true;
                    brush1.Dispose();
                }
            }


        }

        /// <summary>
        /// The hover pair swaps the OK image to yes4 on enter and back to yes3 on leave, matching
        /// the designer's starting image.
        /// </summary>
        private void btnOk_MouseEnter(object sender, EventArgs e)
        {
            this.btnOk.BackgroundImage = global::ALTENIX.Properties.Resources.yes4;
        }
        /// <summary>
        /// Same hover swap as btnOk, applied to the Cancel button.
        /// </summary>
        private void btnCancel_MouseEnter(object sender, EventArgs e)
        {
            this.btnCancel.BackgroundImage = global::ALTENIX.Properties.Resources.yes4;
        }

        private void btnCancel_MouseLeave(object sender, EventArgs e)
        {
            this.btnCancel.BackgroundImage = global::ALTENIX.Properties.Resources.yes3;
        }

        private void btnOk_MouseLeave(object sender, EventArgs e)
        {
            this.btnOk.BackgroundImage = global::ALTENIX.Properties.Resources.yes3;
        }

        /// <summary>
        /// Same pattern as btnSearch_Click, applied to slot 9 (setting key "10").
        /// </summary>
        private void btnSearch9_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch frm = new ALTENIX.PL.Account.frmAccNameSearch();
            if (txtAccID9.Text != string.Empty) Properties.Settings.Default.AccID = txtAccID9.Text;
            Properties.Settings.Default.Save();
            frm.mode = 1;
            frm.ShowDialog();
            if (frm.select == 1)
            {
                txtAccID9.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtAccName9.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
            }
        }

        /// <summary>
        /// Same pattern as btnSearch_Click, applied to slot 10 (setting key "11").
        /// </summary>
        private void btnSearch10_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch frm = new ALTENIX.PL.Account.frmAccNameSearch();
            if (txtAccID10.Text != string.Empty) Properties.Settings.Default.AccID = txtAccID10.Text;
            Properties.Settings.Default.Save();
            frm.mode = 1;
            frm.ShowDialog();
            if (frm.select == 1)
            {
                txtAccID10.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtAccName10.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
            }
        }

        /// <summary>
        /// Same pattern as btnSearch_Click, applied to slot 11 (setting key "12").
        /// </summary>
        private void btnSearch11_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.Account.frmAccNameSearch frm = new ALTENIX.PL.Account.frmAccNameSearch();
            if (txtAccID11.Text != string.Empty) Properties.Settings.Default.AccID = txtAccID11.Text;
            Properties.Settings.Default.Save();
            frm.mode = 1;
            frm.ShowDialog();
            if (frm.select == 1)
            {
                txtAccID11.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtAccName11.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
            }
        }

        /// <summary>
        /// Saves the grid before rebinding, so edits are not lost and the blank-column fill-ins
        /// appear. It then reapplies the headers and hidden column, because rebinding regenerates
        /// the columns, and opens frmFinal modally.
        /// </summary>
        private void btnFinalAcc_Click(object sender, EventArgs e)
        {
            save_acc_closing();
            dataGridView1.DataSource = acc.get_acc_closingTable();
            dataGridView1.Columns[0].HeaderText = "الحساب الختامي";
            dataGridView1.Columns[1].HeaderText = "Result Account";
            resize_dgv(dataGridView1);
            ALTENIX.PL.Account.frmFinal frm = new ALTENIX.PL.Account.frmFinal();
            frm.ShowDialog();
        }

        /// <summary>
        /// Same pattern as btnSearch_Click, applied to slot 12 (setting key "13").
        /// </summary>
        private void btnSearch12_Click(object sender, EventArgs e)
        {
            frmAccNameSearch frm = new frmAccNameSearch();
            if (txtAccID12.Text != string.Empty) Properties.Settings.Default.AccID = txtAccID12.Text;
            Properties.Settings.Default.Save();
            frm.mode = 1;
            frm.ShowDialog();
            if (frm.select == 1)
            {
                txtAccID12.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtAccName12.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
            }
        }

        /// <summary>
        /// Escape closes the form with any modifier, because it tests KeyCode. Enter must be
        /// pressed without modifiers, because it tests KeyData.
        /// </summary>
        private void frmAccSetting_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox[] txt ={ txtAccID, txtAccID1,txtAccID2, txtAccID3,
                           txtAccID4,txtAccID5,txtAccID6,txtAccID7,
                           txtAccID8,txtAccID9,txtAccID10,txtAccID11,txtAccID12,txtAccID13};

            // Index i here pairs with the same index in txt. The loop below stops at 14 entries.
            TextBox[] txt2 ={ txtAccName, txtAccName1,txtAccName2, txtAccName3,
                           txtAccName4,txtAccName5,txtAccName6,txtAccName7,
                           txtAccName8,txtAccName9,txtAccName10,txtAccName11,txtAccName12,txtAccName13,txtAccName13};
            if (e.KeyCode == Keys.Escape) this.Close();
            if (e.KeyData == Keys.Enter)
            {

                try
                {
                    // Acts only on whichever ID box has focus. Other boxes are left unchanged.
                    for (int i = 0; i < 14; i++)
                    {
                        if (txt[i].Focused)
                        {
                            // Exactly one match: the name is filled in first, then the ID box is
                            // replaced with the match's column 0. Both lookups use the typed text,
                            // because the right side is evaluated before the assignment.
                            if (acc.Search_acc_name(txt[i].Text).Rows.Count == 1 && txt[i].Text != string.Empty)
                            {
                                txt2[i].Text = acc.Search_acc_name(txt[i].Text).Rows[0][1].ToString();
                                txt[i].Text = acc.Search_acc_name(txt[i].Text).Rows[0][0].ToString();
                                try
                                {
                                    // For every slot except txtAccID7 and txtAccID8, the account's
                                    // column 2 must equal one fixed type string. Otherwise a red
                                    // message names the account and both boxes are cleared.
                                    if (!txtAccID7.Focused && !txtAccID8.Focused)
                                    {
                                        if (acc.searach_acc_by_ID(txt[i].Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
                                        {
                                            ALTENIX.PL.frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + txt2[i].Text + " ليست من نوع حساب عام تفصيلي ";
                                            ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = Color.Red;
                                            ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                            ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                                            txt2[i].Clear();
                                            txt[i].Clear();
                                        }
                                    }
                                }
                                catch
                                {
                                    txt2[i].Clear();
                                    txt[i].Clear();
                                }
                            }
                            else
                                if (txt[i].Text != string.Empty)
                                {
                                    if (!txtAccID7.Focused && !txtAccID8.Focused)
                                        ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                                    ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = txt[i].Text;
                                    ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                                    if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                                    {
                                        // Uses FormattedValue, unlike the search buttons, which
                                        // read Value.
                                        txt[i].Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                                        txt2[i].Text = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                                    }
                                }
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Clears both the ID and the name when the ID is empty or Search_acc_name finds no row.
        /// One or more matches leave the text as typed.
        /// </summary>
        private void txtAccID_Leave(object sender, EventArgs e)
        {
            if (acc.Search_acc_name(txtAccID.Text).Rows.Count == 0 || txtAccID.Text == string.Empty)
            {
                this.txtAccID.Clear();
                this.txtAccName.Clear();
            }
        }

        /// <summary>
        /// Same check as txtAccID_Leave, applied to slot 12.
        /// </summary>
        private void txtAccID12_Leave(object sender, EventArgs e)
        {
            if (acc.Search_acc_name(txtAccID12.Text).Rows.Count == 0 || txtAccID12.Text == string.Empty)
            {
                this.txtAccID12.Clear();
                this.txtAccName12.Clear();
            }
        }

        /// <summary>
        /// Same check as txtAccID_Leave, applied to slot 1.
        /// </summary>
        private void txtAccID1_Leave(object sender, EventArgs e)
        {
            if (acc.Search_acc_name(txtAccID1.Text).Rows.Count == 0 || txtAccID1.Text == string.Empty)
            {
                this.txtAccID1.Clear();
                this.txtAccName1.Clear();
            }
        }

        /// <summary>
        /// Same check as txtAccID_Leave, applied to slot 2.
        /// </summary>
        private void txtAccID2_Leave(object sender, EventArgs e)
        {
            if (acc.Search_acc_name(txtAccID2.Text).Rows.Count == 0 || txtAccID2.Text == string.Empty)
            {
                this.txtAccID2.Clear();
                this.txtAccName2.Clear();
            }
        }

        /// <summary>
        /// Same check as txtAccID_Leave, applied to slot 3.
        /// </summary>
        private void txtAccID3_Leave(object sender, EventArgs e)
        {
            if (acc.Search_acc_name(txtAccID3.Text).Rows.Count == 0 || txtAccID3.Text == string.Empty)
            {
                this.txtAccID3.Clear();
                this.txtAccName3.Clear();
            }
        }

        /// <summary>
        /// Same check as txtAccID_Leave, applied to slot 4.
        /// </summary>
        private void txtAccID4_Leave(object sender, EventArgs e)
        {
            if (acc.Search_acc_name(txtAccID4.Text).Rows.Count == 0 || txtAccID4.Text == string.Empty)
            {
                this.txtAccID4.Clear();
                this.txtAccName4.Clear();
            }
        }

        /// <summary>
        /// Same check as txtAccID_Leave, applied to slot 5.
        /// </summary>
        private void txtAccID5_Leave(object sender, EventArgs e)
        {
            if (acc.Search_acc_name(txtAccID5.Text).Rows.Count == 0 || txtAccID5.Text == string.Empty)
            {
                this.txtAccID5.Clear();
                this.txtAccName5.Clear();
            }
        }

        /// <summary>
        /// Same check as txtAccID_Leave, applied to slot 6.
        /// </summary>
        private void txtAccID6_Leave(object sender, EventArgs e)
        {
            if (acc.Search_acc_name(txtAccID6.Text).Rows.Count == 0 || txtAccID6.Text == string.Empty)
            {
                this.txtAccID6.Clear();
                this.txtAccName6.Clear();
            }
        }

        /// <summary>
        /// Same check as txtAccID_Leave, applied to slot 7.
        /// </summary>
        private void txtAccID7_Leave(object sender, EventArgs e)
        {
            if (acc.Search_acc_name(txtAccID7.Text).Rows.Count == 0 || txtAccID7.Text == string.Empty)
            {
                this.txtAccID7.Clear();
                this.txtAccName7.Clear();
            }
        }

        /// <summary>
        /// Same check as txtAccID_Leave, applied to slot 8.
        /// </summary>
        private void txtAccID8_Leave(object sender, EventArgs e)
        {
            if (acc.Search_acc_name(txtAccID8.Text).Rows.Count == 0 || txtAccID8.Text == string.Empty)
            {
                this.txtAccID8.Clear();
                this.txtAccName8.Clear();
            }
        }

        /// <summary>
        /// Same check as txtAccID_Leave, applied to slot 9.
        /// </summary>
        private void txtAccID9_Leave(object sender, EventArgs e)
        {
            if (acc.Search_acc_name(txtAccID9.Text).Rows.Count == 0 || txtAccID9.Text == string.Empty)
            {
                this.txtAccID9.Clear();
                this.txtAccName9.Clear();
            }
        }

        /// <summary>
        /// Same check as txtAccID_Leave, applied to slot 10.
        /// </summary>
        private void txtAccID10_Leave(object sender, EventArgs e)
        {
            if (acc.Search_acc_name(txtAccID10.Text).Rows.Count == 0 || txtAccID10.Text == string.Empty)
            {
                this.txtAccID10.Clear();
                this.txtAccName10.Clear();
            }
        }

        /// <summary>
        /// Same check as txtAccID_Leave, applied to slot 11.
        /// </summary>
        private void txtAccID11_Leave(object sender, EventArgs e)
        {
            if (acc.Search_acc_name(txtAccID11.Text).Rows.Count == 0 || txtAccID11.Text == string.Empty)
            {
                this.txtAccID11.Clear();
                this.txtAccName11.Clear();
            }
        }

        /// <summary>
        /// Same pattern as btnSearch_Click, applied to slot 13 (setting key "14").
        /// </summary>
        private void btnSearch13_Click(object sender, EventArgs e)
        {
            frmAccNameSearch frm = new frmAccNameSearch();
            if (txtAccID13.Text != string.Empty) Properties.Settings.Default.AccID = txtAccID13.Text;
            Properties.Settings.Default.Save();
            frm.mode = 1;
            frm.ShowDialog();
            if (frm.select == 1)
            {
                txtAccID13.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtAccName13.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
            }
        }
        /// <summary>
        /// Wired to txtAccID13's Leave event in the designer; it applies the same
        /// empty-or-unmatched clearing to slot 13.
        /// </summary>
        private void txtRdescountID_Leave(object sender, EventArgs e)
        {
            if (acc.Search_acc_name(txtAccID13.Text).Rows.Count == 0 || txtAccID13.Text == string.Empty)
            {
                this.txtAccID13.Clear();
                this.txtAccName13.Clear();
            }

        }
    }
}
