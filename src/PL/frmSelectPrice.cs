/*
 * Shows one item's prices so the user can pick one: the unit names, five price levels for each of
 * up to three units, average and last prices, stock balances, and a grid of earlier prices for a
 * chosen account. Load resets the state and calls call_load, which runs worker_DoWork on a
 * BackgroundWorker while the modal loading dialog blocks, and the worker fills the controls back
 * on the UI thread through Invoke. Each price button, and OK with a priced grid row, stores the
 * chosen text in selectedPrice, sets select to 1 and closes. The caller must set PrdCode before
 * showing the form and reads selectedPrice and select after it closes. UnitRdb and UnitIndex are
 * shared between the loader, the unit button and the reload button.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using ALTENIX.Properties;
using ALTENIX.BL;
using System.ComponentModel;

namespace ALTENIX.PL
{
    public partial class frmSelectPrice : Form
    {
        #region frm
        //Create single instance (solve child form anty create multy form)
        public static frmSelectPrice frm;
        //Destroy single instance (solve child form anty create multy form)
        private static void frm_closed(object sender, FormClosedEventArgs e)
        {
            frm = null;
        }
        /// <summary>
        /// Creates the form only when the static field is empty, so repeated calls return the same
        /// instance. Because the constructor also stores the first form built with new, the getter
        /// may return that form instead.
        /// </summary>
        public static frmSelectPrice get_SelectPrice
        {
            get
            {
                if (frm == null)
                {
                    frm = new ALTENIX.PL.frmSelectPrice();
                }
                return frm;
            }
        }
        #endregion
        //============================================================
        #region txtBox and combobox focusd color
        private void txt_enter(object sender, EventArgs e)
        {
            (sender as TextBox).BackColor = Color.Yellow;
        }
        private void txt_leave(object sender, EventArgs e)
        {
            (sender as TextBox).BackColor = Color.White;
        }
        private void cmb_enter(object sender, EventArgs e)
        {
            (sender as ComboBox).BackColor = Color.Yellow;
        }
        private void cmb_leave(object sender, EventArgs e)
        {
            (sender as ComboBox).BackColor = Color.White;
        }
        #endregion
        //============================================================
        Gen gen = new Gen();
        Stor str = new Stor();
        frmLoading loading = new frmLoading();
        DataTable dt = new DataTable();
        /// <summary>
        /// Must be set before the form loads, because the worker and btnReload_Click both query by
        /// this code.
        /// </summary>
        public string PrdCode = string.Empty;
        public string selectedPrice = string.Empty;
        /// <summary>
        /// Stays 0 until a price is chosen. Load resets it, because the single instance can be
        /// shown more than once.
        /// </summary>
        public int select = 0;
        /// <summary>
        /// Number of units the item has, read from get_unit_rdb_prevew_Price. btnUnits_Click uses
        /// it as the upper bound when cycling UnitIndex.
        /// </summary>
        int UnitRdb = 0;
        /// <summary>
        /// 1-based index of the unit named on btnUnits and passed to get_prevew_price. A new form
        /// starts it at 0; the worker sets it to 1 whenever the item is found.
        /// </summary>
        int UnitIndex = 0;
        //============================================================
        public frmSelectPrice()
        {
            // Must run first so that dataGridView1 exists. DoubleBuffered is protected on Control,
            // so it is set through reflection to reduce flicker from the custom CellPainting.
            InitializeComponent();
            //----
            typeof(Control).GetProperty("DoubleBuffered",System.Reflection.BindingFlags.NonPublic |
           System.Reflection.BindingFlags.Instance).SetValue(dataGridView1, true, null);
            //Create single instance (solve child form anty create multy form)
            if (frm == null) frm = this;
            //---------------------------------------
            //assign textBox handler to events
            var txt = GetAll(this, typeof(TextBox));
            // GetAll matches the exact runtime type, so controls of a class derived from TextBox
            // or ComboBox get no focus coloring.
            var cmb = GetAll(this, typeof(ComboBox));
            //---textBox
            foreach (var ctrl in txt)
            {
                if (ctrl is TextBox)
                {
                    ((TextBox)ctrl).LostFocus += txt_leave;
                    ((TextBox)ctrl).Enter += txt_enter;
                }
            }
            //---comboBox
            foreach (var ctrl in cmb)
            {
                if (ctrl is ComboBox)
                {
                    ((ComboBox)ctrl).LostFocus += cmb_leave;
                    ((ComboBox)ctrl).Enter += cmb_enter;
                }
            }
        }
        /// <summary>
        /// Fixes each column at its current width, then shares out the leftover grid width evenly.
        /// Example: grid width 600, visible columns 400 wide in total, row headers 41, all rows fit
        /// so no scroll bar is reserved: 600 - 400 - 41 - 0 = 159 spare. With five visible columns
        /// each gains 159 / 5 = 31, and the integer division leaves 4 px unused.
        /// </summary>
        private void auto_col(DataGridView dgv)
        {
            // A grid with no columns is left as it is.
            if (dgv.ColumnCount == 0) return;
            int AllColumWidth = 0, VisibleColumCount = 0, dgvColumnsWidths = 0, xx = 0;
            //--
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                // Lowers the minimum set by an earlier call, so the width read next is the one
                // computed by the designer's Fill mode. Switching to None and writing that width
                // back freezes it.
                dgv.Columns[i].MinimumWidth = 2;
                int lw = dgv.Columns[i].Width;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[i].Width = lw;
            }
            //--
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible)
                {
                    dgvColumnsWidths += dgv.Columns[i].Width;
                    VisibleColumCount++;
                }
            }
            // Reserves room for the vertical scroll bar only when the visible rows are taller than
            // the grid.
            if (dgv.Height >= dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
            {
                xx = 0;
            }
            else
            {
                xx = SystemInformation.VerticalScrollBarWidth;
            }
            AllColumWidth = (dgv.Width) - dgvColumnsWidths - dgv.RowHeadersWidth - xx;
            // If the columns already take more than the grid width, no width is changed.
            if (AllColumWidth < 0) return;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible)
                {
                    dgv.Columns[i].Width = dgv.Columns[i].Width + AllColumWidth / VisibleColumCount;
                    // Raising the minimum to the new width stops the columns from shrinking below
                    // it later.
                    dgv.Columns[i].MinimumWidth = dgv.Columns[i].Width;
                }
            }
        }
        /// <summary>
        /// Turns off sorting so the rows keep the order returned by the query, then renames the
        /// headers for English.
        /// </summary>
        private void resize_dgv(DataGridView dgv)
        {
            foreach (DataGridViewColumn item in dgv.Columns)
            {
                item.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            #region Name_Selling
            if (Settings.Default.language == "en")
            {
                // Renames dataGridView1's headers by position, whatever grid was passed in, so the
                // grid needs at least five columns here.
                dataGridView1.Columns[0].HeaderText = "Date";
                dataGridView1.Columns[1].HeaderText = "Name";
                dataGridView1.Columns[2].HeaderText = "Doc";
                dataGridView1.Columns[3].HeaderText = "Price";
                dataGridView1.Columns[4].HeaderText = "Qty.";
            }
            #endregion
            // Runs after the header rename, so the widths are spread out over the final headers.
            auto_col(dgv);
        }
        //==================================Loading==============================================
        public void call_load()
        {
            // Loads the item off the UI thread and blocks in the modal loading dialog. The worker
            // closes that dialog, so Load continues only after the fields are filled or nothing
            // was found. If the worker fails, the dialog is closed and the error shown instead.
            BackgroundWorker worker = null;
            //--
            worker = new BackgroundWorker();
            // DoWork runs on a pool thread; only the data query runs there, and all control
            // updates go through Invoke.
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            worker.RunWorkerCompleted += (s, ev) =>
            {
                // Runs on the UI thread while the loading dialog's message loop is active. A
                // failure in the query, or in the Invoke'd block, arrives here as ev.Error.
                if (ev.Error != null)
                {
                    loading.Close();
                    frmOK.get_Ok.lblText.Text = ev.Error.Message;
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
            };
            worker.RunWorkerAsync();
            // Form.ShowDialog throws if the form is already visible, so it is hidden first.
            loading.Visible = false; //must hide form
            // Blocks until the worker closes the dialog. The worker's Invoke can only run once
            // this dialog's message loop starts pumping messages, so Close always reaches a dialog
            // that is already shown.
            loading.ShowDialog();
            loading.Update();
        }
        public void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Only row 0 is used. Column 0 is the code, 15 the name, 1, 2 and 29 the unit names, 5
            // to 9, 10 to 14 and 22 to 26 the five prices of units 1, 2 and 3, 16, 17 and 27 the
            // averages, 18, 19 and 28 the last prices, and 30 to 32 the balances.
            dt = str.get_unit_and_price(PrdCode);
            //we can't modify UI from another thread
            this.Invoke(new MethodInvoker(() =>
            {
                // An unknown item just closes the dialog, so the price buttons keep whatever text
                // they held before.
                if (dt.Rows.Count == 0)
                {
                    loading.Close();
                    return;
                }
                lblUnitBalance1.Text = lblUnit1InPrice.Text = dt.Rows[0][1].ToString();
                lblUnitBalance2.Text = lblUnit2InPrice.Text = dt.Rows[0][2].ToString();
                txtPrice1Unit1.Text = dt.Rows[0][5].ToString();
                txtPrice2Unit1.Text = dt.Rows[0][6].ToString();
                txtPrice3Unit1.Text = dt.Rows[0][7].ToString();
                txtPrice4Unit1.Text = dt.Rows[0][8].ToString();
                txtPrice5Unit1.Text = dt.Rows[0][9].ToString();
                txtPrice1Unit2.Text = dt.Rows[0][10].ToString();
                txtPrice2Unit2.Text = dt.Rows[0][11].ToString();
                txtPrice3Unit2.Text = dt.Rows[0][12].ToString();
                txtPrice4Unit2.Text = dt.Rows[0][13].ToString();
                txtPrice5Unit2.Text = dt.Rows[0][14].ToString();
                // For any language other than ar or en, the code and name labels stay empty, as
                // Load set them.
                if (Settings.Default.language == "ar")
                {
                    lblPrdCod.Text = "الرمز: " + dt.Rows[0][0].ToString();
                    //---
                    lblprdName.Text = "الاسم: " + dt.Rows[0][15].ToString();
                }
                if (Settings.Default.language == "en")
                {
                    lblPrdCod.Text = "ID: " + dt.Rows[0][0].ToString();
                    //---
                    lblprdName.Text = "Name: " + dt.Rows[0][15].ToString();
                }
                txtAvg1.Text = dt.Rows[0][16].ToString();
                txtAvg2.Text = dt.Rows[0][17].ToString();
                txtLastPrice1.Text = dt.Rows[0][18].ToString();
                txtLastPrice2.Text = dt.Rows[0][19].ToString();
                txtPrice1Unit3.Text = dt.Rows[0][22].ToString();
                txtPrice2Unit3.Text = dt.Rows[0][23].ToString();
                txtPrice3Unit3.Text = dt.Rows[0][24].ToString();
                txtPrice4Unit3.Text = dt.Rows[0][25].ToString();
                txtPrice5Unit3.Text = dt.Rows[0][26].ToString();
                txtAvg3.Text = dt.Rows[0][27].ToString();
                txtLastPrice3.Text = dt.Rows[0][28].ToString();
                lblUnitBalance3.Text = lblUnit3InPrice.Text = dt.Rows[0][29].ToString();
                lblBalance1.Text = dt.Rows[0][30].ToString();
                lblBalance2.Text = dt.Rows[0][31].ToString();
                lblBalance3.Text = dt.Rows[0][32].ToString();
                //---
                UnitRdb = 1;
                // UnitRdb is overwritten on the next line. UnitIndex restarts at the first unit,
                // matching the btnUnits text read from column 1.
                UnitIndex = 1;
                //------------------------
                UnitRdb = Convert.ToInt32(str.get_unit_rdb_prevew_Price(PrdCode).Rows[0][0].ToString());
                btnUnits.Text = str.get_unit_Name_prevew_Price(PrdCode).Rows[0][1].ToString();
                //-------
                colorBalance();
                loading.Close();
            }));
        }
        /// <summary>
        /// Colors each balance green when it is above zero and red when it is below zero. Zero
        /// keeps the current color, and text that is not a number turns light sky blue. Example:
        /// "-3.5" turns red, while "0" stays the designer's LightSteelBlue or whatever color an
        /// earlier item left.
        /// </summary>
        private void colorBalance()
        {
            double t;
            if (double.TryParse(lblBalance1.Text, out t))
            {
                if (Convert.ToDouble(lblBalance1.Text) > 0)
                    lblBalance1.BackColor = Color.Lime;
                if (Convert.ToDouble(lblBalance1.Text) < 0)
                    lblBalance1.BackColor = Color.Red;
            }
            else
            {
                lblBalance1.BackColor = Color.LightSkyBlue;
            }
            //---
            if (double.TryParse(lblBalance2.Text, out t))
            {
                if (Convert.ToDouble(lblBalance2.Text) > 0)
                    lblBalance2.BackColor = Color.Lime;
                if (Convert.ToDouble(lblBalance2.Text) < 0)
                    lblBalance2.BackColor = Color.Red;
            }
            else
            {
                lblBalance2.BackColor = Color.LightSkyBlue;
            }
            //---
            if (double.TryParse(lblBalance3.Text, out t))
            {
                if (Convert.ToDouble(lblBalance3.Text) > 0)
                    lblBalance3.BackColor = Color.Lime;
                if (Convert.ToDouble(lblBalance3.Text) < 0)
                    lblBalance3.BackColor = Color.Red;
            }
            else
            {
                lblBalance3.BackColor = Color.LightSkyBlue;
            }
        }
        #region Form
        //--------Form Load-------------
        private void frmSelectPrice_Load(object sender, EventArgs e)
        {
            this.BringToFront();
            this.Focus();
            //Allow Form To Capture Key Events Befor The Control With Focus 
            KeyPreview = true;
            tabControl1.SelectedIndex = 0;
            //--
            dataGridView1.DataSource = null;
            lblPrdCod.Text = string.Empty;
            lblprdName.Text = string.Empty;
            select = 0;
            //--
            if (str.get_price_name().Rows.Count == 0) return;
            // Returns only after the worker has closed the loading dialog, so the item fields are
            // filled before the names below are set.
            call_load();
            // Uses rows 1 to 5 and skips row 0, so the price-name table needs at least six rows.
            // The table is queried again for each line.
            txtPriceName1.Text = str.get_price_name().Rows[1][0].ToString();
            txtPriceName2.Text = str.get_price_name().Rows[2][0].ToString();
            txtPriceName3.Text = str.get_price_name().Rows[3][0].ToString();
            txtPriceName4.Text = str.get_price_name().Rows[4][0].ToString();
            txtPriceName5.Text = str.get_price_name().Rows[5][0].ToString();
        }
        /// <summary>
        /// Closing without a choice leaves select at 0, so the caller takes no price.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Every price, average and last-price button below follows the same pattern: its own text
        /// becomes selectedPrice, select becomes 1, and the form closes.
        /// </summary>
        private void txtPrice1Unit1_Click(object sender, EventArgs e)
        {
            selectedPrice = txtPrice1Unit1.Text;
            select = 1;
            Close();
        }
        private void txtPrice2Unit1_Click(object sender, EventArgs e)
        {
            selectedPrice = txtPrice2Unit1.Text;
            select = 1;
            Close();
        }
        private void txtPrice3Unit1_Click(object sender, EventArgs e)
        {
            selectedPrice = txtPrice3Unit1.Text;
            select = 1;
            Close();
        }
        private void txtPrice4Unit1_Click(object sender, EventArgs e)
        {
            selectedPrice = txtPrice4Unit1.Text;
            select = 1;
            Close();
        }
        private void txtPrice5Unit1_Click(object sender, EventArgs e)
        {
            selectedPrice = txtPrice5Unit1.Text;
            select = 1;
            Close();
        }
        private void txtPrice1Unit2_Click(object sender, EventArgs e)
        {
            selectedPrice = txtPrice1Unit2.Text;
            select = 1;
            Close();
        }
        private void txtPrice2Unit2_Click(object sender, EventArgs e)
        {
            selectedPrice = txtPrice2Unit2.Text;
            select = 1;
            Close();
        }
        private void txtPrice3Unit2_Click(object sender, EventArgs e)
        {
            selectedPrice = txtPrice3Unit2.Text;
            select = 1;
            Close();
        }
        private void txtPrice4Unit2_Click(object sender, EventArgs e)
        {
            selectedPrice = txtPrice4Unit2.Text;
            select = 1;
            Close();
        }
        private void txtPrice5Unit2_Click(object sender, EventArgs e)
        {
            selectedPrice = txtPrice5Unit2.Text;
            select = 1;
            Close();
        }
        //---Form Closing(press x) Event
        private void frmSelectPrice_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        private void frmSelectPrice_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form the same way Cancel does, with no selection.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void txtAvg1_Click(object sender, EventArgs e)
        {
            selectedPrice = txtAvg1.Text;
            select = 1;
            Close();
        }

        private void txtLastPrice1_Click(object sender, EventArgs e)
        {
            selectedPrice = txtLastPrice1.Text;
            select = 1;
            Close();
        }

        private void txtAvg2_Click(object sender, EventArgs e)
        {
            selectedPrice = txtAvg2.Text;
            select = 1;
            Close();
        }

        private void txtLastPrice2_Click(object sender, EventArgs e)
        {
            selectedPrice = txtLastPrice2.Text;
            select = 1;
            Close();
        }

        /// <summary>
        /// Opens the account search modally. If an account was picked, its ID and name are copied
        /// and the grid is reloaded for that account. Any exception, for example one from a missing
        /// current row, is swallowed.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                Account.frmAccNameSearch frm = new Account.frmAccNameSearch();
                frm.ShowDialog();
                if (frm.select == 1)
                {
                    this.txtAccID.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    this.txtAccName.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    btnReload.PerformClick();
                }
            }
            catch { }
        }
        /// <summary>
        /// Walks the tree recursively and keeps only controls whose type exactly equals the given
        /// type. Descendants are listed before the container's own children. Example: txtPriceName1
        /// is found through tabControl1, then tabPage2.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            var controls = control.Controls.Cast<Control>();
            return controls.SelectMany(ctrl => GetAll(ctrl, type))
                                      .Concat(controls)
                                      .Where(c => c.GetType() == type);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            var txt = GetAll(this, typeof(TextBox));
            foreach (var ctrl in txt)
            {
                if (ctrl is TextBox && ctrl.Focused)
                {
                    ((TextBox)ctrl).BackColor = Color.Yellow;
                }
                if (ctrl is TextBox && !ctrl.Focused)
                {
                    ((TextBox)ctrl).BackColor = Color.White;
                }
            }
        }

        /// <summary>
        /// Clearing the account ID also clears the name, so the two boxes never show a stale pair.
        /// </summary>
        private void txtAccID_Leave(object sender, EventArgs e)
        {
            if (this.txtAccID.Text == string.Empty)
                this.txtAccName.Clear();
        }

        private void btnReload_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            DataTable dt = new DataTable();
            // Queries earlier prices for the item, the account (which may be empty), the current
            // unit and the price direction; rdbPriceIn checked selects purchase prices. This local
            // dt hides the field of the same name.
            dt = str.get_prevew_price(PrdCode, txtAccID.Text, UnitIndex.ToString(), rdbPriceIn.Checked);
            // Appends a blank row. CellPainting paints the last row as background only, so this
            // row acts as an empty footer and always keeps Rows.Count at one or more.
            dt.Rows.Add();
            dataGridView1.DataSource = dt;
            resize_dgv(dataGridView1);
        }
        /// <summary>
        /// Cycles through the units 1..UnitRdb. Example: with UnitRdb 3 and UnitIndex 3, the index
        /// goes to 4, then wraps to 1. When UnitRdb is 0 or 1, the index stays at 1. The grid is
        /// not reloaded; the next Reload uses the new unit.
        /// </summary>
        private void btnUnits_Click(object sender, EventArgs e)
        {
            UnitIndex++;
            if (UnitIndex > UnitRdb)
                UnitIndex = 1;
            btnUnits.Text = str.get_unit_Name_prevew_Price(PrdCode).Rows[0][UnitIndex].ToString();
        }

        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            StringFormat sf = new StringFormat();
            sf.Trimming = StringTrimming.Word;
            sf.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            sf.Alignment = StringAlignment.Center;
            SolidBrush sb = new SolidBrush(Color.Black);
            // Despite their names, x and w hold the cell's left edge, h holds its width and w2
            // holds its height.
            int x, y = e.CellBounds.Y, w = e.CellBounds.X, h = e.CellBounds.Width, w2 = e.CellBounds.Height;
            x = w;
            RectangleF rectFHeader = new RectangleF(x, y + 5, h, w2);
            Pen gridlinePen = new Pen(dataGridView1.GridColor, 1);
            //-------

            for (int i = -1; i < dataGridView1.ColumnCount; i++)
            {
                // Header cells get the background image, their header text centered 5 px below the
                // top, and a grid-line border. The top-left corner cell, index -1, gets the image
                // and border but no text.
                if (e.RowIndex < 0 && e.ColumnIndex == i)
                {
                    Font HFont = new Font("Times New Roman", 11f, FontStyle.Bold, GraphicsUnit.Point);
                    e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);
                    if (i != -1)
                        e.Graphics.DrawString(dataGridView1.Columns[i].HeaderText, HFont, sb, rectFHeader, sf);

                    e.Graphics.DrawRectangle(gridlinePen, x, y, h, w2);
                    e.Handled = true;
                    sb.Dispose();
                }
            }
            // Row header cells show the 1-based row number over the background image.
            for (int i = 0; i < dataGridView1.RowCount; i++)
            {
                if (e.RowIndex == i && e.ColumnIndex == -1)
                {
                    Font RFont = new Font("Times New Roman", 11f, FontStyle.Bold, GraphicsUnit.Point);
                    SolidBrush rb = new SolidBrush(Color.Black);
                    e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);
                    e.Graphics.DrawString((e.RowIndex + 1).ToString(), RFont, rb, e.CellBounds, sf);
                    e.Handled = true;
                    rb.Dispose();
                }
            }
            // Every cell of the last row, its row header included, is overpainted with the
            // background and a border only. This hides the blank footer row's content and its row
            // number.
            if (e.RowIndex == dataGridView1.Rows.Count - 1)
            {
                Font F = new Font("Times New Roman", 11f, FontStyle.Bold, GraphicsUnit.Point);
                SolidBrush sb2 = new SolidBrush(Color.Black);

                e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);

                e.Graphics.DrawRectangle(gridlinePen, x, y, h, w2);
                e.Handled = true;
                sb2.Dispose();
            }
        }
        //-------------------
        private void btnOK_Click(object sender, EventArgs e)
        {
            //----
            if (dataGridView1.Rows.Count > 0)
            {
                // Reads column 3, the price column. The blank footer row formats as empty, so
                // choosing it leaves select at 0.
                if (dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString() != string.Empty)
                {
                    selectedPrice = dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString();
                    select = 1;
                }
            }
            Close();
        }

        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewCell cell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
            // Copies each cell's value into its tooltip. DBNull values in the footer row produce
            // an empty tooltip.
            cell.ToolTipText = e.Value.ToString();
        }
        #endregion

        /// <summary>
        /// The third unit's buttons use the same select-and-close pattern as units 1 and 2.
        /// </summary>
        private void txtPrice1Unit3_Click(object sender, EventArgs e)
        {
            selectedPrice = txtPrice1Unit3.Text;
            select = 1;
            Close();
        }

        private void txtPrice2Unit3_Click(object sender, EventArgs e)
        {
            selectedPrice = txtPrice2Unit3.Text;
            select = 1;
            Close();
        }

        private void txtPrice3Unit3_Click(object sender, EventArgs e)
        {
            selectedPrice = txtPrice3Unit3.Text;
            select = 1;
            Close();
        }

        private void txtPrice4Unit3_Click(object sender, EventArgs e)
        {
            selectedPrice = txtPrice4Unit3.Text;
            select = 1;
            Close();
        }

        private void txtPrice5Unit3_Click(object sender, EventArgs e)
        {
            selectedPrice = txtPrice5Unit3.Text;
            select = 1;
            Close();
        }

        private void txtAvg3_Click(object sender, EventArgs e)
        {
            selectedPrice = txtAvg3.Text;
            select = 1;
            Close();
        }

        private void txtLastPrice3_Click(object sender, EventArgs e)
        {
            selectedPrice = txtLastPrice3.Text;
            select = 1;
            Close();
        }

        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {

                int index = (dataGridView1.Columns[e.ColumnIndex].Index);

                // Passes the search form the grid, the column, and the current row when one
                // exists. enable_replace is set only for read-only columns.
                frmColumnsSearch f = new frmColumnsSearch();//replacing
                if (dataGridView1.Columns[index].ReadOnly)
                    f.enable_replace = 1;
                f.lblColName.Text = dataGridView1.Columns[index].Name;
                f.dgv = dataGridView1;
                if (dataGridView1.CurrentCell != null) f.selectedRow = dataGridView1.CurrentCell.RowIndex;
                f.col = dataGridView1.Columns[e.ColumnIndex].Index;

                // Any search form already open, found by its form name, is closed first, so only
                // one is open at a time; the new one is owned by this form.
                Form serch_form = Application.OpenForms["frmColumnsSearch"];
                if (serch_form != null)
                    serch_form.Close();
                f.Show(this);
            }
        }

        private void frmSelectPrice_Shown(object sender, EventArgs e)
        {
            // Column 7 of the current user's admin row decides whether cost data is shown. Without
            // it the cost panel is hidden and only sale prices can be listed. Convert.ToBoolean
            // accepts only "True" or "False" text and throws on anything else.
            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][7].ToString()))
            {
                pnlCost.Visible = true;
                rdbPriceIn.Enabled = true;
            }
            else
            {
                pnlCost.Visible = false;
                rdbPriceIn.Enabled = false;
                rdbPriceOut.Checked = true;
            }
            if (Settings.Default.language == "en")
                lblAutoPrice.Text = "Automated pricing is effective";
            if (Settings.Default.language == "ar")
                lblAutoPrice.Text = "التسعير الآلي فعًال";
            // Column 14 of the first store-settings row switches the automatic-pricing notice on
            // or off.
            if (Convert.ToBoolean(str.get_storSetting().Rows[0][14].ToString()))
                lblAutoPrice.Visible = true;
            else
                lblAutoPrice.Visible = false;
        }

    }
}
