/*
 * Edits the tax rows stored for one Voucher and Book pair in a grid and saves them back through
 * BL.Tax. On load, if no rows exist, five are created with indexes 0 to 4. The rows are then read
 * into a table, and one blank row is appended to the end. That last row is never saved, gets
 * custom painting and cannot be edited by double-click. Account cells are filled through a search
 * dialog or autocomplete, and type cells are cycled by double-click. Saving checks every row
 * before it writes any, then sets select to 1 and closes, so callers can tell a save from a
 * cancel.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime;

namespace ALTENIX.PL.Stock
{
    public partial class frmTaxSetUP : Form
    {
        /// <summary>
        /// Reads, seeds and updates the tax rows. Every call is keyed by Voucher and Book.
        /// </summary>
        BL.Tax tax = new BL.Tax();
        /// <summary>
        /// Account lookups by name and by ID, used to fill and check columns 1 and 2.
        /// </summary>
        BL.records rec = new BL.records();
        public DataGridView dataGridView1;

        /// <summary>
        /// Set these before the form is shown, because Load uses them to read or seed the rows.
        /// </summary>
        public string Voucher = "";
        public string Book = "";
        /// <summary>
        /// The two values that column 3 alternates between. resize_dgv compares against the second
        /// one to colour cells 4 and 5.
        /// </summary>
        string[] TaxType = new string[] { "مبلغ ثابت", "نسبة مئوية" };
        /// <summary>
        /// The two values that column 6 alternates between on double-click.
        /// </summary>
        string[] TaxType1 = new string[] { "اضافة الضريبة", "حسم الضريبة" };
        /// <summary>
        /// Index into TaxType and TaxType1 of the current value. CellEnter sets them from the row,
        /// so each double-click writes the other entry. Example: the row shows "نسبة مئوية", so
        /// type is 1; a double-click makes it 2, which wraps to 0 and writes "مبلغ ثابت".
        /// </summary>
        int type = 1;
        int type1 = 1;
        /// <summary>
        /// The table bound at load. Its last row is the blank row added in Load.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Reset to 0 on load and set to 1 only after every row saves, so closing by Cancel or
        /// Escape leaves it at 0.
        /// </summary>
        public int select = 0;
        public frmTaxSetUP()
        {
            InitializeComponent();
            new BL.ToolTripText() { frm = this, tip = toolTip1 }.Apply_toolTip();
            // DoubleBuffered is a protected property, so reflection is used to turn it on for the
            // grid. This cuts flicker from the custom cell painting.
            typeof(Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(dataGridView1, true, null);
        }

        /// <summary>
        /// Reapplies layout after every data change. The code assumes at least 10 columns: 1 and 2
        /// hold the account ID and name, 3 and 6 the cycled types, 4 and 5 numbers, 7 a True/False
        /// flag, and 8 and 9 the posting-method flags.
        /// </summary>
        void resize_dgv(DataGridView dgv)
        {
            int col;
            int w;

            // Each column except 1 is sized to its visible content once, then fixed at that width,
            // so later edits do not make it jump. Column 1 keeps the grid's Fill mode and takes
            // the leftover space.
            for (col = 0; col < dataGridView1.Columns.Count; col++)
            {
                if (col == 1)
                    continue;
                dataGridView1.Columns[col].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                w = dataGridView1.Columns[col].Width;
                dataGridView1.Columns[col].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dataGridView1.Columns[col].Width = w;
            }

            dgv.Columns[0].MinimumWidth = 150;
            dgv.Columns[1].MinimumWidth = 150;
            dgv.Columns[2].MinimumWidth = 150;
            dgv.Columns[3].MinimumWidth = 150;
            dgv.Columns[4].MinimumWidth = 100;
            dgv.Columns[5].MinimumWidth = 100;
            dgv.Columns[6].MinimumWidth =150;
            dgv.Columns[7].MinimumWidth = 50;

            foreach (DataGridViewColumn Column in dgv.Columns)
            {
                Column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // These columns change only through the click toggle, the double-click cycles or the
            // account search, never by typing.
            dgv.Columns[2].ReadOnly = true;
            dgv.Columns[3].ReadOnly = true;
            dgv.Columns[6].ReadOnly = true;
            dgv.Columns[7].ReadOnly = true;
           
            int ss;
            // Stops before the blank last row. Which of cells 4 and 5 is pink depends on whether
            // column 3 reads as the percentage value.
            for (ss = 0; ss < dataGridView1.Rows.Count - 1; ss++)
            {
                if (dataGridView1.Rows[ss].Cells[3].FormattedValue.ToString() == "نسبة مئوية")
                {
                    dataGridView1.Rows[ss].Cells[5].Style.BackColor = Color.Pink;
                    dataGridView1.Rows[ss].Cells[4].Style.BackColor = Color.YellowGreen;

                }
                else
                {
                    dataGridView1.Rows[ss].Cells[4].Style.BackColor = Color.Pink;
                    dataGridView1.Rows[ss].Cells[5].Style.BackColor = Color.YellowGreen;

                }
            }

            // The flags in 8 and 9 are shown through the two radio buttons instead.
            dgv.Columns[8].Visible = false;
            dgv.Columns[9].Visible = false;
        }

        private void frmTaxSetUP_Load(object sender, EventArgs e)
        {
            select = 0;
            this.BringToFront();
            this.Focus();

            // Lets the form's KeyDown handle Enter and Escape before the focused control does.
            KeyPreview = true;
            if (tax.get_tax(Voucher, Book).Rows.Count == 0)
            {
                // Seeds five rows with indexes 0 to 4. btnOk later passes each row's position as
                // the same kind of index.
                for (int i = 0; i < 5; i++)
                    tax.Add_tax(i.ToString(), Voucher, Book);
            }
            dt = tax.get_tax(Voucher, Book);
            // The blank row goes into dt itself. Every loop stops at Count - 1 so that it is never
            // saved or validated.
            dt.Rows.Add();
            dataGridView1.DataSource = dt;
            resize_dgv(dataGridView1);

            // Row 0 always exists after the seeding above. Convert.ToBoolean on a string throws
            // unless the text is "True" or "False", in any case.
            rdbTotal.Checked = Convert.ToBoolean(dt.Rows[0][8].ToString());
            rdbSub.Checked = Convert.ToBoolean(dt.Rows[0][9].ToString());

        }

        /// <summary>
        /// Draws header cells with a background image and centred text, and row headers with
        /// 1-based numbers. The whole blank last row is drawn as plain background with a border.
        /// Setting e.Handled stops the grid's default painting for those cells.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
        {
            if (dataGridView1 == null)
                return;
            StringFormat strfmt = new StringFormat();
            strfmt.Trimming = StringTrimming.Word;
            strfmt.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            strfmt.Alignment = System.Drawing.StringAlignment.Center;
            SolidBrush b = new SolidBrush(Color.Black);


            // x holds the Y coordinate and y the X; the rectangle swaps them back and moves the
            // text 5 px down.
            var x = e.CellBounds.Y;
            var y = e.CellBounds.X;
            var width = e.CellBounds.Width;
            var height = e.CellBounds.Height;
            RectangleF rect = new RectangleF(y, x + 5, width, height);
            Pen p = new Pen(dataGridView1.GridColor, 1);
            // Starting at -1 covers the top-left corner cell, which gets the image and border but
            // no text.
            for (int i = -1; i < dataGridView1.ColumnCount; i++)
            {
                if (e.RowIndex < 0 && e.ColumnIndex == i)
                {
                    Font drawFont = new System.Drawing.Font("Times New Roman", 11.0F, FontStyle.Bold, GraphicsUnit.Point);

                    e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);

                    {

                        if (i != -1)
                            e.Graphics.DrawString(dataGridView1.Columns[i].HeaderText, drawFont, b, rect, strfmt);
                    }


                    e.Graphics.DrawRectangle(p, y, x, width, height);

                    e.Handled = true;
                    b.Dispose();
                }
            }
            // Row header numbers are 1-based, so row index 0 shows "1". The last row is skipped
            // here and painted by the block below.
            for (int i = 0; i < dataGridView1.RowCount - 1; i++)
            {
                if (e.RowIndex == i && e.ColumnIndex == -1)
                {
                    Font drawFont = new System.Drawing.Font("Times New Roman", 11.0F, FontStyle.Bold, GraphicsUnit.Point);

                    SolidBrush b1; b1 = new SolidBrush(Color.Black);


                    e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                    e.Graphics.DrawString((i + 1).ToString(), drawFont, b1, e.CellBounds, strfmt);


                    e.Handled = true;
                    b1.Dispose();
                }
            }
            // This covers every cell of the last row, its row header included, so the blank row
            // shows no editable-looking cells.
            if (e.RowIndex == dataGridView1.Rows.Count - 1)
            {
                Font drawFont = new System.Drawing.Font("Times New Roman", 11.0F, FontStyle.Bold, GraphicsUnit.Point);
                SolidBrush b1; b1 = new SolidBrush(Color.Black);
                e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                e.Graphics.DrawRectangle(p, y, x, width, height);
                e.Handled = true;
                b1.Dispose();

            }


        }

        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewCell c = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];

            // The tooltip shows the full value when the column is too narrow to display it.
            c.ToolTipText = e.Value.ToString();
        }

        /// <summary>
        /// Opens a column search form for the clicked header. Any open instance, found by form
        /// name, is closed first, so only one is shown, owned by this form.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                int colIndex = dataGridView1.Columns[e.ColumnIndex].Index;
                ALTENIX.PL.frmColumnsSearch columnsSearch = new ALTENIX.PL.frmColumnsSearch();
                // Columns 4 and 5 hold numbers, so the search form is told to treat them as
                // numeric.
                if (colIndex == 4 || colIndex == 5) columnsSearch.isNum = true;

                if (dataGridView1.Columns[colIndex].ReadOnly) columnsSearch.enable_replace = 1;
                columnsSearch.lblColName.Text = dataGridView1.Columns[colIndex].Name;
                columnsSearch.dgv = dataGridView1;
                if (dataGridView1.CurrentCell != null) columnsSearch.selectedRow = dataGridView1.CurrentCell.RowIndex;
                columnsSearch.col = dataGridView1.Columns[e.ColumnIndex].Index;
                Form frmColumnsSearch = Application.OpenForms["frmColumnsSearch"];
                if (frmColumnsSearch != null) frmColumnsSearch.Close();
                columnsSearch.Show(this);


            }
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                // Column 7 is read-only, so a single click flips it between the strings "True" and
                // "False". btnOk later reads those with Convert.ToBoolean.
                if (e.ColumnIndex == 7)
                {
                    if (dataGridView1.CurrentRow.Cells[7].FormattedValue.ToString() == "True")
                        dataGridView1.CurrentRow.Cells[7].Value = "False";
                    else
                        dataGridView1.CurrentRow.Cells[7].Value = "True";
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmTaxSetUP_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // Enter moves focus on and then back to the grid. The key press is suppressed so
                // the grid does not also move rows.
                this.GetNextControl(this.ActiveControl, true)?.Focus();
                e.SuppressKeyPress = true;
                dataGridView1.Focus();
            }
            // Escape closes without saving, so select stays 0.
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Read before the RowIndex check, so CurrentCell must not be null.
            int selectedrow = dataGridView1.CurrentCell.RowIndex;

            if (e.RowIndex != -1)
            {

                if (e.ColumnIndex == 1)
                {
                    // The blank last row cannot receive an account.
                    if (dataGridView1.CurrentCell.RowIndex == dataGridView1.Rows.Count - 1) return;
                    PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                    PL.Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Clear();
                    // Passes the current account ID to the search dialog through the shared
                    // setting, so it can start from it.
                    if (dataGridView1.Rows[selectedrow].Cells[1].FormattedValue.ToString() != string.Empty)
                        Properties.Settings.Default.AccID = dataGridView1.Rows[selectedrow].Cells[1].FormattedValue.ToString();
                    PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                    // On a confirmed pick, the chosen row's first two cells become the ID and the
                    // name, and focus moves to column 3. Any exception during the copy is ignored.
                    if (PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                    {
                        try
                        {
                            this.dataGridView1.NotifyCurrentCellDirty(true);
                            this.dataGridView1.EndEdit();
                            dataGridView1.Rows[selectedrow].Cells[1].Value = PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            dataGridView1.Rows[selectedrow].Cells[2].Value = PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            resize_dgv(dataGridView1);
                            dataGridView1.CurrentCell = dataGridView1[3, selectedrow];
                        }
                        catch { }
                    }

                }

                if (e.ColumnIndex == 3)
                {
                    if (dataGridView1.CurrentCell.RowIndex == dataGridView1.Rows.Count - 1) return;

                    // Flips to the other TaxType entry. This relies on CellEnter having set type
                    // from this row.
                    type++;
                    if (type > 1) type = 0;
                    dataGridView1.CurrentRow.Cells[3].Value = TaxType[type].ToString();
                    resize_dgv(dataGridView1);
                }

                if (e.ColumnIndex == 6)
                {
                    if (dataGridView1.CurrentCell.RowIndex == dataGridView1.Rows.Count - 1) return;
                    type1++;
                    if (type1 > 1) type1 = 0;
                    dataGridView1.CurrentRow.Cells[6].Value = TaxType1[type1].ToString();
                    resize_dgv(dataGridView1);
                }


               
            }
        }

        /// <summary>
        /// Runs each time a cell editor opens. The grid reuses one text box editor across columns,
        /// so its settings must be reset for each column.
        /// </summary>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                DataGridViewTextBoxEditingControl tb = e.Control as DataGridViewTextBoxEditingControl;
                // Removing before adding keeps a single PreviewKeyDown subscription no matter how
                // often the editor is shown.
                tb.PreviewKeyDown -= new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);

                tb.PreviewKeyDown += new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);

            }

            // Account names are fetched on every editor open, but added to the list only when
            // editing column 1.
            DataTable dt_acc_name = new DataTable();
            dt_acc_name = rec.get_acc_name();
            AutoCompleteStringCollection collection = new AutoCompleteStringCollection();
            foreach (DataRow c in dt_acc_name.Rows)
            {
                if (dataGridView1.CurrentCell.ColumnIndex == 1)
                    collection.Add(c[1].ToString());
            }

            if (this.dataGridView1.CurrentCell.ColumnIndex == 1)
            {
                TextBox tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.AutoCompleteMode = AutoCompleteMode.Suggest;
                    tb.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    tb.AutoCompleteCustomSource = collection;
                }
            }
            else
            {
                TextBox tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.AutoCompleteMode = AutoCompleteMode.None;
                }
            }
        }

        /// <summary>
        /// Attached to the grid and to its text editor, so keys are seen while a cell is being
        /// edited too.
        /// </summary>
        private void dataGridView1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            int R, R1, C;
            try
            {
                R = dataGridView1.CurrentCell.RowIndex;
                R1 = dataGridView1.CurrentCell.RowIndex;
                C = dataGridView1.CurrentCell.ColumnIndex;
            }
            catch { R = 0; R1 = 0; C = 0; }


            // F12 acts like a double-click on the current cell and opens that column's picker.
            if (e.KeyCode == Keys.F12)
            {

                dataGridView1_CellDoubleClick(dataGridView1, new DataGridViewCellEventArgs
                          (dataGridView1.CurrentCell.ColumnIndex, dataGridView1.CurrentRow.Index));
            }
            // In column 1, typed text is looked up by account name. Exactly one match fills the
            // name, then overwrites column 1 with the ID. The name is written first because the
            // lookup reads column 1. Otherwise, non-empty text opens the search dialog prefilled
            // with it.
            if (e.KeyCode == Keys.Enter && C == 1)
            {
                this.dataGridView1.EndEdit();
                if (rec.Search_acc_name(dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString()).Rows.Count == 1 && dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
                {
                    dataGridView1.CurrentRow.Cells[2].Value = rec.Search_acc_name(dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][1].ToString();
                    dataGridView1.CurrentRow.Cells[1].Value = rec.Search_acc_name(dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][0].ToString();
                    resize_dgv(dataGridView1);


                }
                else
                {
                    if (dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
                    {
                        PL.Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                        PL.Account.frmAccNameSearch.get_AccNameSearch.txtSearch.Text = dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                        PL.Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                        if (PL.Account.frmAccNameSearch.get_AccNameSearch.select == 1)
                        {
                            dataGridView1.Rows[R1].Cells[1].Value = PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                            dataGridView1.Rows[R1].Cells[2].Value = PL.Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                            resize_dgv(dataGridView1);
                        }
                    }

                }


            }


            // Moves to the next visible column, wrapping to column 0 of the next row. Example from
            // column 7: columns 8 and 9 are hidden, so a goes to 9 and then 10. The cell at [10,
            // b] is out of range and throws, so the catch moves to column 0 of row b + 1.
            if (e.KeyData == Keys.Return && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1)
            {
                dataGridView1.EndEdit();
                int a = dataGridView1.CurrentCell.ColumnIndex;
                int b = dataGridView1.CurrentCell.RowIndex;
                if (a < dataGridView1.Columns.Count - 1)
                {
                    for (int i = a; i < dataGridView1.ColumnCount - 1; i++)
                        if (!dataGridView1.Columns[a + 1].Visible)
                        {
                            a = a + 1;
                        }
                    a = a + 1;
                }
                else
                {
                    a = 0; b = b + 1;
                }
                try
                {
                    dataGridView1.CurrentCell = dataGridView1[a, b];
                }
                catch
                {
                    dataGridView1.CurrentCell = dataGridView1[0, b + 1];

                }
            }

            // Commits any edit on Enter, including in the blank row, which the block above skips.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                this.dataGridView1.EndEdit();


            }
        }




        /// <summary>
        /// CurrentRow is still the row being left here. Text in column 1 that matches no account by
        /// name clears both account cells. Cells 4 and 5 are cleared unless they parse as decimals.
        /// </summary>
        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.IsCurrentCellInEditMode)
            {
                dataGridView1.Focus();
            }
            dataGridView1.EndEdit();
            if (rec.Search_acc_name(dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString()).Rows.Count == 0)
            {
                dataGridView1.CurrentRow.Cells[1].Value = "";
                dataGridView1.CurrentRow.Cells[2].Value = "";

            }
            chk_numiric(4);
            chk_numiric(5);

        }


        /// <summary>
        /// Blanks the cell unless its text parses as a decimal in the current culture. Example:
        /// "12.5" is kept, "abc" becomes empty, and empty stays empty.
        /// </summary>
        void chk_numiric(int cell)
        {
            dataGridView1.EndEdit();
            decimal val; bool ss = decimal.TryParse(dataGridView1.CurrentRow.Cells[cell].FormattedValue.ToString(), out val);
            if (!ss) dataGridView1.CurrentRow.Cells[cell].Value = "";
        }

        /// <summary>
        /// Validation covers every row before any row is written. It stops at the first failing row
        /// and shows its 1-based number.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            dataGridView1.EndEdit();

            for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
            {

                if (dataGridView1.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                {
                    // An ID that matches an account must belong to the detailed-account type, or
                    // saving stops. An ID that matches no account is cleared instead of rejected.
                    if (rec.searach_acc_by_ID(dataGridView1.Rows[i].Cells[1].FormattedValue.ToString(), "").Rows.Count > 0)
                    {
                        if (rec.searach_acc_by_ID(dataGridView1.Rows[i].Cells[1].FormattedValue.ToString(), "").Rows[0][2].ToString()!= "حساب تفصيلي")
                        {
                            frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + dataGridView1.Rows[i].Cells[2].FormattedValue.ToString() + " ليست من نوع حساب عام تفصيلي " + " عند السطر" + (i + 1).ToString();
                            frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                            frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                            return;
                        }

                    }
                    else
                        dataGridView1.Rows[i].Cells[1].Value = "";

                }


                // A row whose column 7 flag is True needs an account, and at least one of cells 4
                // and 5 filled.
                if (Convert.ToBoolean(dataGridView1.Rows[i].Cells[7].FormattedValue.ToString()) && dataGridView1.Rows[i].Cells[1].FormattedValue.ToString() == string.Empty)
                {
                    frmOK.get_Ok.lblText.Text = "لم يتم تحديد حساب الضريبة" + " عند السطر" + (i + 1).ToString();
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return;

                }

                if (Convert.ToBoolean(dataGridView1.Rows[i].Cells[7].FormattedValue.ToString()) && dataGridView1.Rows[i].Cells[4].FormattedValue.ToString() == string.Empty && dataGridView1.Rows[i].Cells[5].FormattedValue.ToString() == string.Empty)
                {
                    frmOK.get_Ok.lblText.Text = "لم يتم تحديد مبلغ الضريبة" + " عند السطر" + (i + 1).ToString();
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return;

                }

            }


            for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
            {
                try
                {
                    // Arguments are in column order 0, 1, 4, 5, 6, 3, 7, then the row position,
                    // the keys and both radio flags. Every row receives the same radio values.
                    tax.Update_tax(dataGridView1.Rows[i].Cells[0].FormattedValue.ToString(), dataGridView1.Rows[i].Cells[1].FormattedValue.ToString(),
                        dataGridView1.Rows[i].Cells[4].FormattedValue.ToString(), dataGridView1.Rows[i].Cells[5].FormattedValue.ToString(), dataGridView1.Rows[i].Cells[6].FormattedValue.ToString(), dataGridView1.Rows[i].Cells[3].FormattedValue.ToString(), dataGridView1.Rows[i].Cells[7].FormattedValue.ToString()
                        , i.ToString(), Voucher, Book, rdbTotal.Checked, rdbSub.Checked);
                }
                catch
                {
                    frmOK.get_Ok.lblText.Text = "يوجد أخطاء في الادخال" + " عند السطر" + (i + 1).ToString();
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return;
                }
            }
            select = 1;
            this.Close();
        }

        /// <summary>
        /// Syncs type and type1 to the entered row, so the next double-click gives the other value.
        /// Text matching neither value leaves the previous index.
        /// </summary>
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString() == "مبلغ ثابت") type = 0;
            if (dataGridView1.CurrentRow.Cells[3].FormattedValue.ToString() == "نسبة مئوية") type = 1;
            if (dataGridView1.CurrentRow.Cells[6].FormattedValue.ToString() == "اضافة الضريبة") type1 = 0;
            if (dataGridView1.CurrentRow.Cells[6].FormattedValue.ToString() == "حسم الضريبة") type1 = 1;

        }

        /// <summary>
        /// On a confirmed import, the grid is bound to the other form's table plus a blank row, and
        /// the radios are reloaded from it. The field dt still holds the originally loaded table.
        /// Saving reads the grid, so the imported rows are written under this form's Voucher and
        /// Book.
        /// </summary>
        private void btnImportTax_Click(object sender, EventArgs e)
        {
            getTaxFromAnotherDoc getTax = new getTaxFromAnotherDoc();
            getTax.ShowDialog();
            if (getTax.select == 1)
            {
                getTax.dt.Rows.Add();
                dataGridView1.DataSource = getTax.dt;
                resize_dgv(dataGridView1);

                rdbTotal.Checked = Convert.ToBoolean(getTax.dt.Rows[0][8].ToString());
                rdbSub.Checked = Convert.ToBoolean(getTax.dt.Rows[0][9].ToString());
            }
        }
    }
}
