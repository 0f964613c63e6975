/*
 * Loads the stock settings into controls spread over six tabs, lets the user edit them, and writes
 * them back through the `BL.Stor` object when `button2` is clicked. `frmStorSetting_Load` reads
 * the key-name row, the settings row, the price names, the warehouse list and the final-accounts
 * table, adding blank rows first when those tables are empty. The `select` field carries the
 * cost-policy code between the four policy radio buttons and storage, and `StorDT` keeps the
 * warehouse names as loaded so the save can spot renamed warehouses. Several CheckedChanged
 * handlers keep dependent check boxes consistent, and `show_example` keeps the code-pattern
 * preview and its length flag current. Saving is refused when the user's permission row marks them
 * read-only or when the preview is flagged as too long.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace ALTENIX.PL.Stock
{
    public partial class frmStorSetting : Form
    {
        /// <summary>
        /// Cost-policy code as a string, "1" to "4". Load copies it from settings column 25 and
        /// maps it to a radio button, and `get_selected_rdb` maps the checked radio back before
        /// saving. If load fails before column 25, it stays "1", which matches the average-policy
        /// radio.
        /// </summary>
        string select = "1";
        /// <summary>
        /// Warehouse names as read at load. `button2_Click` compares row i of this table with row i
        /// of `dataGridView1` (trimmed) and calls `UpdateStorName` with the old and new name only
        /// when they differ.
        /// </summary>
        System.Data.DataTable StorDT = new System.Data.DataTable();
        /// <summary>
        /// Used by `frmStorSetting_Shown` for the permission check and by `chk_numiric` for the
        /// decimal pattern held in the owner row.
        /// </summary>
        ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
        ALTENIX.BL.Stor str = new ALTENIX.BL.Stor();
        System.Data.DataTable dt = new System.Data.DataTable();
        /// <summary>
        /// The combo box is bound here, before Load runs, so that Load can select the stored
        /// default price by assigning its `Text`.
        /// </summary>
        public frmStorSetting()
        {
            
            InitializeComponent();
            // Display and value members are both `PriceName`, so the combo's `Text` is the price
            // name itself, which is what `button2_Click` saves.
            cmbDefultPrice.DataSource = str.get_price_name();
            cmbDefultPrice.DisplayMember = "PriceName";
            cmbDefultPrice.ValueMember = "PriceName";
            // `DoubleBuffered` is a protected property of `Control`, so it is set through
            // reflection with the `NonPublic` and `Instance` flags. Double buffering limits
            // flicker in the grids, whose header cells are custom painted.
            typeof(Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(dataGridView1, true, null);
            typeof(Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(dataGridView2, true, null);
            // `GetAll` searches every nesting level, so text boxes inside tab pages and panels
            // (for example `txtAutoPrice1` in `panel3`) also get the focus-color handlers. The
            // `txtKey` boxes also have designer Enter/Leave handlers that set the same colors.
            var TBs = GetAll(this, typeof(TextBox));
            var CMBs = GetAll(this, typeof(ComboBox));
            foreach (Control ctrl in TBs)
            {
                Control c = ctrl;
                // `GetAll` already matches the exact type, so this test always passes for the
                // items it returns.
                if (c is TextBox)
                {
                    ((TextBox)c).LostFocus += new System.EventHandler(txt_leave);
                    ((TextBox)c).Enter += new System.EventHandler(txt_enter);
                }
            }
            foreach (Control ctrl in CMBs)
            {
                Control c = ctrl;
                if (c is ComboBox)
                {
                    ((ComboBox)c).LostFocus += new System.EventHandler(cmb_leave);
                    ((ComboBox)c).Enter += new System.EventHandler(cmb_enter);
                }
            }
        }

        #region color mode
        /// <summary>
        /// Focused text boxes turn yellow, and the `LostFocus` handler below restores white.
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
        #endregion

        #region get mode color
        /// <summary>
        /// Recursive: for each child it first collects matching descendants, then appends the
        /// direct children, and finally keeps only controls whose runtime type equals `type`
        /// exactly, so subclasses are not returned. Example: form → `tabControl1` → `tabPage5` →
        /// `panel3` → `txtAutoPrice1` is found four levels down. The LINQ query is lazy and runs
        /// when the caller enumerates it.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            var controls = control.Controls.Cast<Control>();

            return controls.SelectMany(ctrl => GetAll(ctrl, type))
                                      .Concat(controls)
                                      .Where(c => c.GetType() == type);
        }
        #endregion

        /// <summary>
        /// Puts 1-based numbers into the row header values, centers every header caption, and
        /// centers the first column of `dataGridView1`. It is only called with `dataGridView1`.
        /// </summary>
        private void resize_dgv(DataGridView dgv)
        {
            foreach (DataGridViewRow row in dgv.Rows)
            {
                row.HeaderCell.Value = (row.Index + 1).ToString();
            }
            // Sorting is turned off so that grid row i keeps matching `StorDT` row i and warehouse
            // id i, which the save loop relies on.
            foreach (DataGridViewColumn col in dataGridView1.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            foreach (DataGridViewColumn col in dgv.Columns)
            {
              
                col.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            }
            this.dataGridView1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Order: read the key-name and settings tables, add blank rows when tables are empty, copy
        /// values into controls inside a try, load price names, make sure warehouse rows exist,
        /// bind both grids, then map `select` to a radio. An exception anywhere in the first try
        /// stops the remaining assignments in it, and the catch leaves those controls at their
        /// designer values.
        /// </summary>
        private void frmStorSetting_Load(object sender, EventArgs e)
        {
            System.Data.DataTable dt1 = new System.Data.DataTable();
            System.Data.DataTable dt2 = new System.Data.DataTable();
            dt1 = str.get_key_name();
            dt2 = str.get_storSetting();

            this.BringToFront();
            this.Focus();
            // With `KeyPreview` on, `frmStorSetting_KeyDown` sees Escape and Return before the
            // focused control does.
            this.KeyPreview = true;
            // `dt1` and `dt2` were read before these inserts, so on a first run they stay empty.
            // `Rows[0]` then throws inside the try below, and the catch leaves the controls at
            // their designer values.
            if (dt1.Rows.Count == 0) str.add_KeyName("", "", "", "", "", "", "", "", "", "", "", "");
            if (dt2.Rows.Count == 0) str.stor_setting("", "", "", "", "", "", "");
            if (str.get_price_name().Rows.Count == 0) 
            {
                // Adds six price-name rows with ids "0" to "5". Only rows 1 to 5 are shown in
                // `txtPrice1` to `txtPrice5` and `rdb1` to `rdb5`.
                for (int i = 0; i < 6; i++) str.add_price_name("", i.ToString());
            }
            try
            {
                // Key-name row layout: columns 0–4 hold the five key names, 5–10 the six segment
                // lengths, and 11 the separator text.
                txtKey1.Text = dt1.Rows[0][0].ToString();
                txtKey2.Text = dt1.Rows[0][1].ToString();
                txtKey3.Text = dt1.Rows[0][2].ToString();
                txtKey4.Text = dt1.Rows[0][3].ToString();
                txtKey5.Text = dt1.Rows[0][4].ToString();
                lblKey1.Text = dt1.Rows[0][0].ToString();
                lblKey2.Text = dt1.Rows[0][1].ToString();
                lblKey3.Text = dt1.Rows[0][2].ToString();
                lblKey4.Text = dt1.Rows[0][3].ToString();
                lblKey5.Text = dt1.Rows[0][4].ToString();
                // An empty or non-numeric string throws `FormatException`, and
                // `NumericUpDown.Value` throws when the number is outside the control's range.
                // Either exception ends the try. Each assignment also raises `ValueChanged`, which
                // calls `show_example`.
                nud1.Value = Convert.ToDecimal(dt1.Rows[0][5].ToString());
                nud2.Value = Convert.ToDecimal(dt1.Rows[0][6].ToString());
                nud3.Value = Convert.ToDecimal(dt1.Rows[0][7].ToString());
                nud4.Value = Convert.ToDecimal(dt1.Rows[0][8].ToString());
                nud5.Value = Convert.ToDecimal(dt1.Rows[0][9].ToString());
                nud6.Value = Convert.ToDecimal(dt1.Rows[0][10].ToString());

                // The enable check boxes take their captions from the key names, so each one reads
                // the same as its key.
                chkKey1.Text = txtKey1.Text;
                chkKey2.Text = txtKey2.Text;
                chkKey3.Text = txtKey3.Text;
                chkKey4.Text = txtKey4.Text;
                chkKey5.Text = txtKey5.Text;
                txtChar.Text = dt1.Rows[0][11].ToString();

                // Settings row layout: column 0 is not read; columns 1–30 are read in the same
                // order that `button2_Click` passes them to `update_stor_setting`.
                chkKey1.Checked = Convert.ToBoolean(dt2.Rows[0][1]);
                chkKey2.Checked = Convert.ToBoolean(dt2.Rows[0][2]);
                chkKey3.Checked = Convert.ToBoolean(dt2.Rows[0][3]);
                chkKey4.Checked = Convert.ToBoolean(dt2.Rows[0][4]);
                chkKey5.Checked = Convert.ToBoolean(dt2.Rows[0][5]);
                chkAutoName.Checked = Convert.ToBoolean(dt2.Rows[0][6]);
                chkStorRequment.Checked = Convert.ToBoolean(dt2.Rows[0][7]);
                // Assigning `Text` on a DropDownList combo selects the item whose text matches; a
                // name that is not in the list selects nothing.
                cmbDefultPrice.Text = dt2.Rows[0][8].ToString();
                chkQtyAlarm.Checked = Convert.ToBoolean(dt2.Rows[0][9]);
                chkContenueJard.Checked = Convert.ToBoolean(dt2.Rows[0][10]);
                chkStorLimt.Checked = Convert.ToBoolean(dt2.Rows[0][11]);
                chkPriceWarnning.Checked = Convert.ToBoolean(dt2.Rows[0][12]);
                chkSnNes.Checked = Convert.ToBoolean(dt2.Rows[0][13]);
                chkAutoPrice.Checked = Convert.ToBoolean(dt2.Rows[0][14]);
                // One stored flag drives both radios in `panel2`: true selects average, false
                // selects last price.
                rdbAvg.Checked = Convert.ToBoolean(dt2.Rows[0][15]);
                rdbLastPrice.Checked = !Convert.ToBoolean(dt2.Rows[0][15]);
                txtAutoPrice1.Text =dt2.Rows[0][16].ToString();
                txtAutoPrice2.Text =dt2.Rows[0][17].ToString();
                txtAutoPrice3.Text =dt2.Rows[0][18].ToString();
                txtAutoPrice4.Text =dt2.Rows[0][19].ToString();
                txtAutoPrice5.Text = dt2.Rows[0][20].ToString();
                chkAutoPriceCardLevel.Checked = Convert.ToBoolean(dt2.Rows[0][21]);
                // Column 22 chooses percent or fixed in the same way. Changing `rdbPercentCost`
                // raises its CheckedChanged event, which updates `lblCostPolicy`.
                rdbPercentCost.Checked = Convert.ToBoolean(dt2.Rows[0][22]);
                RdbFixedCost.Checked =! Convert.ToBoolean(dt2.Rows[0][22]);
                chkPriceWarnningBlock.Checked = Convert.ToBoolean(dt2.Rows[0][23]);
                // Handlers fire during these assignments. Example: if stored column 11
                // (`chkStorLimt`) is true and column 24 (`chkQtyAlarmBalance`) is false, checking
                // `chkStorLimt` first checks `chkQtyAlarmBalance`, and then setting it false
                // unchecks `chkStorLimt`, so both end up false.
                chkQtyAlarmBalance.Checked = Convert.ToBoolean(dt2.Rows[0][24]);
                select = dt2.Rows[0][25].ToString();
                chkForcePolicy.Checked = Convert.ToBoolean(dt2.Rows[0][26]);
                chkQtyAlarmStorLevel.Checked = Convert.ToBoolean(dt2.Rows[0][27]);
                chkForcPriceCard.Checked = Convert.ToBoolean(dt2.Rows[0][28]);
                chkAutoFillExpiryDate.Checked = Convert.ToBoolean(dt2.Rows[0][29]);
                chkIsShowBirUnit.Checked = Convert.ToBoolean(dt2.Rows[0][30]);
                show_example();
            }
            catch { }

            // Price row n (1–5) supplies the text for `txtPriceN` from column 0, each through a
            // separate `get_price_name` call.
            txtPrice1.Text = str.get_price_name().Rows[1][0].ToString();
            txtPrice2.Text = str.get_price_name().Rows[2][0].ToString();
            txtPrice3.Text = str.get_price_name().Rows[3][0].ToString();
            txtPrice4.Text = str.get_price_name().Rows[4][0].ToString();
            txtPrice5.Text = str.get_price_name().Rows[5][0].ToString();
            try
            {
                // Column 3 holds whether each price is selected. `rdb1` to `rdb5` share
                // `tabPage5`, so checking one unchecks the others, while assigning false never
                // checks another. If all are false, none ends up checked.
                rdb1.Checked = Convert.ToBoolean(str.get_price_name().Rows[1][3].ToString());
                rdb2.Checked = Convert.ToBoolean(str.get_price_name().Rows[2][3].ToString());
                rdb3.Checked = Convert.ToBoolean(str.get_price_name().Rows[3][3].ToString());
                rdb4.Checked = Convert.ToBoolean(str.get_price_name().Rows[4][3].ToString());
                rdb5.Checked = Convert.ToBoolean(str.get_price_name().Rows[5][3].ToString());
            }
            catch { }
            // When fewer than 50 warehouse rows exist, 50 blank rows with ids "0" to "49" are
            // added whatever the current count; for example, a table with 10 rows gets 50 more.
            // The save loop reads grid rows 0 to 49.
            if (str.get_stor().Rows.Count < 50)
            {
                for (int i = 0; i < 50; i++)
                {
                    str.add_stor("", i.ToString());
                }
            }
            dataGridView1.DataSource = str.get_stor();
            // Taken from a second `get_stor` call made after binding; the save compares this
            // snapshot with the grid.
            StorDT = str.get_stor();
            // Only the "en" setting replaces the first column's header; any other language keeps
            // the header from the data source.
            if (ALTENIX.Properties.Settings.Default.language == "en")
                dataGridView1.Columns[0].HeaderText = "Warehouse";
            resize_dgv(dataGridView1);
            System.Data.DataTable dtFinal = new System.Data.DataTable();
            // One empty row is appended. `dataGridView2_CellPainting` draws the last row as a
            // header-style band, and the double-click handler ignores it. The save reads only rows
            // 0 to 7.
            dtFinal = str.get_stock_Acc_final();
            dtFinal.Rows.Add();
            dataGridView2.DataSource = dtFinal;
            foreach (DataGridViewColumn col in dataGridView2.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // Column 0 is read-only; columns 1 and 2 hold account names that are picked by
            // double-click and checked on cell leave.
            dataGridView2.Columns[0].ReadOnly = true;
            // A value other than "1" to "4" changes nothing, leaving the designer default,
            // `rbdAvgPolicy`, checked.
            if (select == "1") rbdAvgPolicy.Checked = true;
            if (select == "2") rdbLastPricePolicy.Checked = true;
            if (select == "3") rdbFIFOPolicy.Checked = true;
            if (select == "4") rdbLIFOPolice.Checked = true;

            // The average-policy caption switches between two fixed texts depending on whether
            // `chkStorLimt` or `chkContenueJard` is checked. The same rule is repeated in both
            // check boxes' CheckedChanged handlers.
            if (chkStorLimt.Checked || chkContenueJard.Checked) rbdAvgPolicy.Text = ("المتوسط المرجًح المتحرك");
            if (!chkStorLimt.Checked && !chkContenueJard.Checked) rbdAvgPolicy.Text = ("متوسط سعــر الشــراء");
        }

        /// <summary>
        /// Appends the key name to the label of the static `frmKeyCat.get_key` instance, sets its
        /// `keyNo` to "1", then shows the newly created `frm` modally. `btnKey2` to `btnKey5` do
        /// the same with keys 2 to 5.
        /// </summary>
        private void btnKey1_Click(object sender, EventArgs e)
        {
            frmKeyCat frm = new frmKeyCat();
            frmKeyCat.get_key.lblTable.Text += txtKey1.Text;
            frmKeyCat.get_key.keyNo = "1";
            frm.ShowDialog();
        }

        private void btnKey2_Click(object sender, EventArgs e)
        {
            frmKeyCat frm = new frmKeyCat();
            frmKeyCat.get_key.lblTable.Text += txtKey2.Text;
            frmKeyCat.get_key.keyNo = "2";
            frm.ShowDialog();
        }

        private void btnKey3_Click(object sender, EventArgs e)
        {
            frmKeyCat frm = new frmKeyCat();
            frmKeyCat.get_key.lblTable.Text += txtKey3.Text;
            frmKeyCat.get_key.keyNo = "3";
            frm.ShowDialog();
        }

        private void btnKey4_Click(object sender, EventArgs e)
        {
            frmKeyCat frm = new frmKeyCat();
            frmKeyCat.get_key.lblTable.Text += txtKey4.Text;
            frmKeyCat.get_key.keyNo = "4";
            frm.ShowDialog();
        }

        private void btnKey5_Click(object sender, EventArgs e)
        {
            frmKeyCat frm = new frmKeyCat();
            frmKeyCat.get_key.lblTable.Text += txtKey5.Text;
            frmKeyCat.get_key.keyNo = "5";
            frm.ShowDialog();
        }

        /// <summary>
        /// Builds the code-pattern preview: for each of the five key segments, `nudN` zeros
        /// followed by `txtChar` when that count is above zero, then `nud6` X characters with no
        /// separator after them. Example: nud1=2, nud2=3, nud3 to nud5=0, nud6=4, separator "-"
        /// gives "00-000-XXXX", 11 characters.
        /// </summary>
        void show_example()
        {
            int n1 = 0, n2 = 0, n3 = 0, n4 = 0, n5 = 0, n6 = 0;
            lblEx.Text = "";
            // The `if` is a separate statement after the loop. After the loop `n1` equals the
            // count, so the separator is added only for a non-empty segment.
            for (n1 = 0; n1 < nud1.Value; n1++) lblEx.Text += "0"; if (n1 > 0) lblEx.Text += txtChar.Text;
            for (n2 = 0; n2 < nud2.Value; n2++) lblEx.Text += "0"; if (n2 > 0) lblEx.Text += txtChar.Text;
            for (n3 = 0; n3 < nud3.Value; n3++) lblEx.Text += "0"; if (n3 > 0) lblEx.Text += txtChar.Text;
            for (n4 = 0; n4 < nud4.Value; n4++) lblEx.Text += "0"; if (n4 > 0) lblEx.Text += txtChar.Text;
            for (n5 = 0; n5 < nud5.Value; n5++) lblEx.Text += "0"; if (n5 > 0) lblEx.Text += txtChar.Text;
            for (n6 = 0; n6 < nud6.Value; n6++) lblEx.Text += "X";
            string x = lblEx.Text;
            int t = x.Length;
            // The limit counts separators as well, and every character of a multi-character
            // separator. Above 20 characters, `lblOutOfRange` becomes visible, which
            // `button2_Click` checks to refuse saving.
            if (t > 20)
            {
                lblOutOfRange.Visible = true;
                lblEx.BackColor= Color.Red;
            }
            else
            {
                lblOutOfRange.Visible=false;
                lblEx.BackColor=Color.White;
            }
        }

        /// <summary>
        /// Every segment-length control and the separator box re-render the preview on each change.
        /// </summary>
        private void nud1_ValueChanged(object sender, EventArgs e)
        {
            show_example();
        }

        private void nud2_ValueChanged(object sender, EventArgs e)
        {
            show_example();
        }

        private void nud3_ValueChanged(object sender, EventArgs e)
        {
            show_example();
        }

        private void nud4_ValueChanged(object sender, EventArgs e)
        {
            show_example();
        }

        private void nud5_ValueChanged(object sender, EventArgs e)
        {
            show_example();
        }

        private void txtChar_TextChanged(object sender, EventArgs e)
        {
            show_example();
        }

        private void nud6_ValueChanged(object sender, EventArgs e)
        {
            show_example();
        }

        /// <summary>
        /// Opens the unit form modally; this form waits until it closes.
        /// </summary>
        private void btnUnit_Click(object sender, EventArgs e)
        {
            frmUnit frm = new frmUnit();
            frm.ShowDialog();
        }

        /// <summary>
        /// Paints header cells itself and sets `e.Handled` so the default drawing is skipped.
        /// Column headers (`RowIndex &lt; 0`) get the background image, their caption and a
        /// grid-colored border; the top-left corner (`ColumnIndex -1`) gets the image and border
        /// but no caption. Row headers get the image and the 0-based row index.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            StringFormat strFormat = new StringFormat();
            strFormat.Trimming = StringTrimming.Word;
            strFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            strFormat.Alignment = StringAlignment.Center;
            SolidBrush sb = new SolidBrush(Color.Black);

            int x;
            int y = e.CellBounds.Y;

            x = e.CellBounds.X;

            int w = e.CellBounds.Width;
            int h = e.CellBounds.Height;

            // The caption rectangle is shifted 5 pixels below the cell top, so header text sits
            // lower than the cell's top edge.
            RectangleF rect = new RectangleF(x, y + 5, w, h);
            Pen p = new Pen(dataGridView1.GridColor, 1);

            for (int i = -1; i < dataGridView1.ColumnCount; i++)
            {
                if (e.RowIndex < 0 && e.ColumnIndex == i)
                {
                    Font f = new Font("Times New Roman", 11f, FontStyle.Bold, GraphicsUnit.Point);
                    e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                    if (i != -1) e.Graphics.DrawString(dataGridView1.Columns[i].HeaderText, f, sb, rect, strFormat);
                    e.Graphics.DrawRectangle(p, x, y, w, h);
                    e.Handled = true;
                    sb.Dispose();

                }
            }
            // The painted number is `i`, the 0-based index, drawn with its own brush because `sb`
            // may already have been disposed by the header branch above.
            for (int i = 0; i < dataGridView1.RowCount; i++)
            {
                if (e.RowIndex == i && e.ColumnIndex == -1)
                {
                    Font f = new Font("Times New Roman", 11f, FontStyle.Bold, GraphicsUnit.Point);
                    SolidBrush s = new SolidBrush(Color.Black);
                    e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                    e.Graphics.DrawString(i.ToString(), f, s, e.CellBounds, strFormat);
                    e.Handled = true;
                    s.Dispose();
                }
            }
        }

        /// <summary>
        /// The four radios share `panel9`, so at most one assignment applies. If none is checked,
        /// `select` keeps its previous value.
        /// </summary>
        private void get_selected_rdb()
        {
            if (rbdAvgPolicy.Checked) select = "1";
            if (rdbLastPricePolicy.Checked) select = "2";
            if (rdbFIFOPolicy.Checked) select = "3";
            if (rdbLIFOPolice.Checked) select = "4";
        }

        /// <summary>
        /// Save: rejects read-only users, then rejects a preview flagged as too long, otherwise
        /// writes warehouses, key names, settings, price names, price selections and the
        /// final-accounts rows, then closes. Nothing is written in either refusal case.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            get_selected_rdb();
            ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
            // Column 4 of the user's permission row is the read-only flag. `Convert.ToBoolean` on
            // a string accepts only "True" or "False" (ignoring case) and throws on other text.
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\n" + "Security error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                // `lblOutOfRange.Visible` is set by `show_example` when the preview is longer than
                // 20 characters.
                if (lblOutOfRange.Visible)
                {
                    frmOK.get_Ok.lblText.Text = "لم اتمكن من الحفظ لأنه يوجد اخطاء بالاعدادات";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                else
                {
                    // Grid row i is saved as warehouse id i, matching the ids "0" to "49" created
                    // at load. A rename is detected on trimmed text, so "Main " and "Main" count
                    // as unchanged.
                    for (int i = 0; i < 50; i++)
                    {
                        str.update_stor_name(dataGridView1.Rows[i].Cells[0].FormattedValue.ToString().Trim(), i.ToString());
                        if (StorDT.Rows[i][0].ToString().Trim() != dataGridView1.Rows[i].Cells[0].FormattedValue.ToString().Trim())
                            str.UpdateStorName(StorDT.Rows[i][0].ToString(), dataGridView1.Rows[i].Cells[0].FormattedValue.ToString());

                    }
                    // Segment lengths are stored as decimal strings such as "3", which Load turns
                    // back into numbers with `Convert.ToDecimal`.
                    str.update_key_name(txtKey1.Text, txtKey2.Text, txtKey3.Text, txtKey4.Text, txtKey5.Text, nud1.Value.ToString(), nud2.Value.ToString(), nud3.Value.ToString(), nud4.Value.ToString(), nud5.Value.ToString(), nud6.Value.ToString(), txtChar.Text);

                    // Arguments follow settings columns 1–30 in the same order Load reads them, so
                    // a new setting must be added at the same position on both sides. The first
                    // seven flags are passed as "True"/"False" strings through `Convert.ToString`,
                    // and the rest as booleans.
                    str.update_stor_setting(Convert.ToString(chkKey1.Checked), Convert.ToString(chkKey2.Checked), Convert.ToString(chkKey3.Checked), Convert.ToString(chkKey4.Checked), Convert.ToString(chkKey5.Checked), Convert.ToString(chkAutoName.Checked), Convert.ToString(chkStorRequment.Checked), cmbDefultPrice.Text, chkQtyAlarm.Checked, chkContenueJard.Checked, chkStorLimt.Checked, chkPriceWarnning.Checked, chkSnNes.Checked,chkAutoPrice.Checked, rdbAvg.Checked,txtAutoPrice1.Text,txtAutoPrice2.Text, txtAutoPrice3.Text, txtAutoPrice4.Text, txtAutoPrice5.Text, chkAutoPriceCardLevel.Checked, rdbPercentCost.Checked, chkPriceWarnningBlock.Checked, chkQtyAlarmBalance.Checked,select,chkForcePolicy.Checked,chkQtyAlarmStorLevel.Checked,chkForcPriceCard.Checked, chkAutoFillExpiryDate.Checked, chkIsShowBirUnit.Checked);
                    
                    // Ids "1" to "5" match the price rows 1 to 5 that Load reads into these boxes.
                    str.update_price_name(txtPrice1.Text, "1");
                    str.update_price_name(txtPrice2.Text, "2");
                    str.update_price_name(txtPrice3.Text, "3");
                    str.update_price_name(txtPrice4.Text, "4");
                    str.update_price_name(txtPrice5.Text, "5");
                    str.update_selecedOuter_price(rdb1.Checked, "1");
                    str.update_selecedOuter_price(rdb2.Checked, "2");
                    str.update_selecedOuter_price(rdb3.Checked, "3");
                    str.update_selecedOuter_price(rdb4.Checked, "4");
                    str.update_selecedOuter_price(rdb5.Checked, "5");
                    // Saves columns 1 and 2 of grid rows 0 to 7 under ids "1" to "8".
                    for (int j = 0; j < 8; j++)
                        str.Update_Stock_acc_final(dataGridView2.Rows[j].Cells[1].FormattedValue.ToString(), dataGridView2.Rows[j].Cells[2].FormattedValue.ToString(), (j + 1).ToString());
                    Close();
                }
            }
        }

        /// <summary>
        /// Closes without writing anything.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Escape closes without saving. Return moves focus to the next control in tab order, and
        /// `SuppressKeyPress` keeps the key from reaching the control. When `GetNextControl`
        /// returns null, `?.` skips the focus call.
        /// </summary>
        private void frmStorSetting_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            if (e.KeyCode == Keys.Return)
            {
                this.GetNextControl(this.ActiveControl, true)?.Focus();
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Double-clicking a column header opens the column search form on `dataGridView1` for that
        /// column. `enable_replace` is 1 for read-only columns, and the current row is passed when
        /// there is one. Any open instance is closed first so only one exists, and the new one is
        /// shown modeless with this form as owner.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                int col1 = dataGridView1.Columns[e.ColumnIndex].Index;
                ALTENIX.PL.frmColumnsSearch frmcol = new ALTENIX.PL.frmColumnsSearch();
                if (dataGridView1.Columns[col1].ReadOnly) frmcol.enable_replace = 1;
                frmcol.lblColName.Text = dataGridView1.Columns[e.ColumnIndex].Name;
                frmcol.dgv = dataGridView1;
                if (dataGridView1.CurrentCell != null) frmcol.selectedRow = dataGridView1.CurrentCell.RowIndex;
                frmcol.col = dataGridView1.Columns[e.ColumnIndex].Index;
                Form fc = Application.OpenForms["frmColumnsSearch"];
                if (fc != null) fc.Close();
                frmcol.Show(this);
            }
        }

        /// <summary>
        /// These designer handlers set the same colors as `txt_enter` and `txt_leave`, which the
        /// constructor also attached to these boxes.
        /// </summary>
        private void txtKey1_Enter(object sender, EventArgs e)
        {
            txtKey1.BackColor = Color.Yellow;
        }

        private void txtKey2_Enter(object sender, EventArgs e)
        {
            txtKey2.BackColor = Color.Yellow;
        }

        private void txtKey3_Enter(object sender, EventArgs e)
        {
            txtKey3.BackColor = Color.Yellow;
        }

        private void txtKey4_Enter(object sender, EventArgs e)
        {
            txtKey4.BackColor = Color.Yellow;
        }

        private void txtKey5_Enter(object sender, EventArgs e)
        {
            txtKey5.BackColor = Color.Yellow;
        }

        private void txtKey1_Leave(object sender, EventArgs e)
        {
            txtKey1.BackColor = Color.White;
        }

        private void txtKey2_Leave(object sender, EventArgs e)
        {
            txtKey2.BackColor = Color.White;
        }

        private void txtKey3_Leave(object sender, EventArgs e)
        {
            txtKey3.BackColor = Color.White;
        }

        private void txtKey4_Leave(object sender, EventArgs e)
        {
            txtKey4.BackColor = Color.White;
        }

        private void txtKey5_Leave(object sender, EventArgs e)
        {
            txtKey5.BackColor = Color.White;
        }

        /// <summary>
        /// Opens the form for `btnRak` modally.
        /// </summary>
        private void btnRak_Click(object sender, EventArgs e)
        {
            frmRak frm = new frmRak();
            frm.ShowDialog();
        }

        /// <summary>
        /// Opens the unit import form modally.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            frmImportUnits frm = new frmImportUnits();
            frm.ShowDialog();
        }

        /// <summary>
        /// Same header painting as `dataGridView1`, except that row headers show 1-based numbers.
        /// The grid's last row, the blank one added at load, is also painted over below.
        /// </summary>
        private void dataGridView2_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            StringFormat strFormat = new StringFormat();
            strFormat.Trimming = StringTrimming.Word;
            strFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            strFormat.Alignment = StringAlignment.Center;
            SolidBrush sb = new SolidBrush(Color.Black);

            int x;
            int y = e.CellBounds.Y;

            x = e.CellBounds.X;

            int w = e.CellBounds.Width;
            int h = e.CellBounds.Height;

            RectangleF rect = new RectangleF(x, y + 5, w, h);
            Pen p = new Pen(dataGridView2.GridColor, 1);

            for (int i = -1; i < dataGridView2.ColumnCount; i++)
            {
                if (e.RowIndex < 0 && e.ColumnIndex == i)
                {
                    Font f = new Font("Times New Roman", 11f, FontStyle.Bold, GraphicsUnit.Point);
                    e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                    if (i != -1) e.Graphics.DrawString(dataGridView2.Columns[i].HeaderText, f, sb, rect, strFormat);
                    e.Graphics.DrawRectangle(p, x, y, w, h);
                    e.Handled = true;
                    sb.Dispose();

                }
            }
            for (int i = 0; i < dataGridView2.RowCount; i++)
            {
                if (e.RowIndex == i && e.ColumnIndex == -1)
                {
                    Font f = new Font("Times New Roman", 11f, FontStyle.Bold, GraphicsUnit.Point);
                    SolidBrush s = new SolidBrush(Color.Black);
                    e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                    e.Graphics.DrawString((i + 1).ToString(), f, s, e.CellBounds, strFormat);
                    e.Handled = true;
                    s.Dispose();
                }
            }
            Font ft;
            SolidBrush su;
            // Every cell of the last row, including its row header, gets the background image and
            // a border instead of its content. On that row's header the image is drawn after the
            // number, covering it.
            if (e.RowIndex == dataGridView2.Rows.Count - 1)
            {
                ft = new Font("Times New Roman", 11f, FontStyle.Bold, GraphicsUnit.Point);
                su = new SolidBrush(Color.Black);
                e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                e.Graphics.DrawRectangle(p, x, y, w, h);
                e.Handled = true;
                su.Dispose();
            }
        }

        /// <summary>
        /// Double-clicking column 1 or 2 of any row except the last opens the shared account search
        /// dialog in mode 1. A non-empty current value is first copied into the `AccID` setting.
        /// When the dialog reports `select == 1`, the first cell of its current row is written into
        /// the clicked cell; exceptions while writing are swallowed.
        /// </summary>
        private void dataGridView2_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int selectedRow = dataGridView2.CurrentCell.RowIndex;
            if (e.RowIndex == -1)
            {
            }
            else
            {
                if (e.ColumnIndex == 1 && dataGridView2.CurrentCell.RowIndex != dataGridView2.Rows.Count - 1)
                {
                    ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                    ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Clear();
                    if (dataGridView2.Rows[selectedRow].Cells[1].FormattedValue.ToString() != string.Empty) ALTENIX.Properties.Settings.Default.AccID = dataGridView2.Rows[selectedRow].Cells[1].FormattedValue.ToString();
                    ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                    if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                    {
                        try
                        {
                            // Any pending edit is committed before `Value` is overwritten, so the
                            // edit does not replace the chosen account.
                            dataGridView2.NotifyCurrentCellDirty(true);
                            dataGridView2.EndEdit();
                            dataGridView2.Rows[selectedRow].Cells[1].Value = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                        }
                        catch { }
                    }
                }
                if (e.ColumnIndex == 2 && dataGridView2.CurrentCell.RowIndex != dataGridView2.Rows.Count - 1)
                {
                    ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                    ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Clear();
                    if (dataGridView2.Rows[selectedRow].Cells[2].FormattedValue.ToString() != string.Empty) ALTENIX.Properties.Settings.Default.AccID = dataGridView2.Rows[selectedRow].Cells[2].FormattedValue.ToString();
                    ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                    if (ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                    {
                        try
                        {
                            dataGridView2.NotifyCurrentCellDirty(true);
                            dataGridView2.EndEdit();
                            dataGridView2.Rows[selectedRow].Cells[2].Value = ALTENIX.PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                        }
                        catch { }
                    }
                }
            }
        }

        /// <summary>
        /// Each formatted cell gets a tooltip holding its value, so long account names can be read
        /// in full.
        /// </summary>
        private void dataGridView2_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            System.Windows.Forms.DataGridViewCell cell = dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex];
            cell.ToolTipText = e.Value.ToString();
        }

        /// <summary>
        /// Same tooltip rule for the warehouse grid.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            System.Windows.Forms.DataGridViewCell cell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
            cell.ToolTipText = e.Value.ToString();
        }

        /// <summary>
        /// Runs on leaving any cell and checks both account columns of the current row. A name for
        /// which `Search_acc_name` returns no rows is cleared, so only names it finds stay in the
        /// grid.
        /// </summary>
        private void dataGridView2_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            ALTENIX.BL.records rec = new ALTENIX.BL.records();
            if (rec.Search_acc_name(dataGridView2.CurrentRow.Cells[1].FormattedValue.ToString()).Rows.Count == 0)
            {
                dataGridView2.CurrentRow.Cells[1].Value = "";
            }
            if (rec.Search_acc_name(dataGridView2.CurrentRow.Cells[2].FormattedValue.ToString()).Rows.Count == 0)
            {
                dataGridView2.CurrentRow.Cells[2].Value = "";
            }
        }

        /// <summary>
        /// Runs after Load, so the loaded values remain visible. Only when column 2 of the user's
        /// permission row is "1" can the four stock and price-limit check boxes be changed. Code
        /// can still set `Checked` on disabled boxes, so the dependency handlers keep working.
        /// </summary>
        private void frmStorSetting_Shown(object sender, EventArgs e)
        {
            if (gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][2].ToString() == "1")
            {
                chkStorLimt.Enabled = true;
                chkPriceWarnningBlock.Enabled = true;
                chkQtyAlarmBalance.Enabled = true;
                chkPriceWarnning.Enabled = true;
            }
            else
            {
                chkStorLimt.Enabled = false;
                chkPriceWarnningBlock.Enabled = false;
                chkQtyAlarmBalance.Enabled = false;
                chkPriceWarnning.Enabled = false;
            }
        }

        /// <summary>
        /// Clears text that `Decimal.TryParse` rejects, otherwise rewrites it with group separators
        /// and the decimal pattern from owner column 18. Example: if that column held "00",
        /// "1234.5" becomes "1,234.50" under a culture using these separators. The default number
        /// style accepts group separators, so leaving the box again keeps the value.
        /// </summary>
        private void chk_numiric(TextBox txt)
        {
            decimal x;
            bool b = (Decimal.TryParse(txt.Text, out x));
            if (!b) txt.Clear();
            if (txt.Text != string.Empty) txt.Text = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDecimal(txt.Text)));

        }

        /// <summary>
        /// Each of the five auto-price boxes is checked and reformatted when it loses focus.
        /// </summary>
        private void txtAutoPrice1_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtAutoPrice1);
        }

        private void txtAutoPrice2_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtAutoPrice2);
        }

        private void txtAutoPrice3_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtAutoPrice3);
        }

        private void txtAutoPrice4_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtAutoPrice4);
        }

        private void txtAutoPrice5_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtAutoPrice5);
        }

        /// <summary>
        /// `rdbPercentCost` and `RdbFixedCost` share `panel4`, so this event fires whichever of
        /// them the user picks, and the caption always follows the percent radio.
        /// </summary>
        private void rdbPercentCost_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbPercentCost.Checked) lblCostPolicy.Text = "النسبة المئوية على سعر الكلفة";
            else lblCostPolicy.Text = "المبلغ على سعر الكلفة";
        }

        /// <summary>
        /// Checking `chkStorLimt` forces `chkQtyAlarmBalance` on, and
        /// `chkQtyAlarmBalance_CheckedChanged` turns `chkStorLimt` off when the balance alarm is
        /// cleared, so the limit option can stay checked only while the balance alarm is checked.
        /// </summary>
        private void chkStorLimt_CheckedChanged(object sender, EventArgs e)
        {
            if (chkStorLimt.Checked) chkQtyAlarmBalance.Checked = true;
            if (chkStorLimt.Checked || chkContenueJard.Checked) rbdAvgPolicy.Text = ("المتوسط المرجًح المتحرك");
            if (!chkStorLimt.Checked && !chkContenueJard.Checked) rbdAvgPolicy.Text = ("متوسط سعــر الشــراء");
        }

        private void chkPriceWarnningBlock_CheckedChanged(object sender, EventArgs e)
        {
            // Same pairing: blocking needs the price warning, and clearing the warning clears
            // blocking in `chkPriceWarnning_CheckedChanged`.
            if (chkPriceWarnningBlock.Checked) chkPriceWarnning.Checked = true;
        }

        private void chkContenueJard_CheckedChanged(object sender, EventArgs e)
        {
            if (chkStorLimt.Checked || chkContenueJard.Checked) rbdAvgPolicy.Text = ("المتوسط المرجًح المتحرك");
            if (!chkStorLimt.Checked && !chkContenueJard.Checked) rbdAvgPolicy.Text = ("متوسط سعــر الشــراء");
        }

        private void chkQtyAlarmBalance_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking `chkStorLimt` here raises its own handler, which re-evaluates the
            // average-policy caption.
            if (!chkQtyAlarmBalance.Checked) chkStorLimt.Checked = false;
        }

        private void chkPriceWarnning_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkPriceWarnning.Checked) chkPriceWarnningBlock.Checked = false;
        }

        private void chkQtyAlarmStorLevel_CheckedChanged(object sender, EventArgs e)
        {
            // A one-way link: checking the store-level alarm checks `chkStorRequment`, but
            // clearing it leaves `chkStorRequment` unchanged.
            if (chkQtyAlarmStorLevel.Checked) chkStorRequment.Checked = true;
        }
    }
}
