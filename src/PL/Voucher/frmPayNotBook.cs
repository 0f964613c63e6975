/*
 * Builds a dialog that lists pay note books in a grid, fills it from a PayNotVoucher object, lets
 * the user find a book by row number or by text, edit columns 1 and 2, save them back row by row,
 * and confirm one book. On load it seeds the table with 256 blank rows if it is empty, binds the
 * grid, and reselects the book remembered in Settings.PayBook; on closing it writes the current
 * book back to that setting. The read and write methods flip the form between browsing and
 * editing, and the buttons and grid events rely on which mode is active. The public select field
 * becomes 1 only after a confirmed choice reaches gn.select_books.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL.Voucher
{
    public class frmPayNotBook : System.Windows.Forms.Form
    {
        EinvoiceCls Einvoice = new EinvoiceCls();
        private Button btnEdit;
        private Label label3;
        private TextBox txtSearch;
        private Label label2;
        private TextBox txtBookNo;
        private Label label1;
        private Button btnCancel;
        private Button btnOK;
        #region #/ instanse of /#
        /// <summary>
        /// Shared instance used by get_PayNotBook; the constructor registers itself here when
        /// nothing is registered yet.
        /// </summary>
        public static frmPayNotBook frm;
        private static void frm_closed(object sender, FormClosedEventArgs e)
        {
            frm = null;
        }
        /// <summary>
        /// Creates the form lazily on first access and afterwards returns the same instance until
        /// frm is set back to null.
        /// </summary>
        public static frmPayNotBook get_PayNotBook
        {

            get { if (frm == null) { frm = new frmPayNotBook(); } return frm; }
        }
        public DataGridView dataGridView1;
        #endregion
        private ToolTip toolTip1;
        /// <summary>
        /// Reset to 0 on every load and set to 1 only when btnOK_Click passes the row to
        /// select_books without an exception.
        /// </summary>
        public int select = 0;
        PayNotVoucher acc = new PayNotVoucher();
        private Button btnSearch;
        private Button btnSave;
        private System.ComponentModel.IContainer components = null;

        public frmPayNotBook()
        {
            InitializeComponent();
            // Its edit, save and search buttons show images no layout of this build holds: they take their captions.
            new ALTENIX.BL.ToolTripText() { frm = this, tip = toolTip1 }.Apply_toolTip();
            btnSearch.Width = 38;
            if (frm == null) frm = this;
            // DoubleBuffered is a protected Control property, so it is set through reflection to
            // cut flicker from the custom painting in dataGridView1_CellPainting.
            typeof(Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic |
            System.Reflection.BindingFlags.Instance).SetValue(dataGridView1, true, null);
        }
        /// <summary>
        /// Browse mode: every shown column is read-only, whole rows are selected, and OK is
        /// available while Save is off. Columns 0 to 2 must exist, so this runs only after the grid
        /// is bound.
        /// </summary>
        private void read()
        {
            btnEdit.Enabled = true;
            btnSave.Enabled = false;
            btnOK.Enabled = true;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.Columns[0].ReadOnly = true;
            dataGridView1.Columns[1].ReadOnly = true;
            dataGridView1.Columns[2].ReadOnly = true;

        }
        /// <summary>
        /// Edit mode: columns 1 and 2 become editable, column 0 stays read-only, and OK is disabled
        /// until Save returns the form to browse mode.
        /// </summary>
        private void write()
        {
            btnEdit.Enabled = false;
            btnSave.Enabled = true;
            btnOK.Enabled = false;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            dataGridView1.Columns[1].ReadOnly = false;
            dataGridView1.Columns[2].ReadOnly = false;

        }
        /// <summary>
        /// Every column except 1 is measured from its displayed cells and then fixed at that width,
        /// so column 1 alone keeps the grid's Fill mode and takes the remaining space.
        /// </summary>
        private void auto_size_col(DataGridView dgv)
        {
            for (int c = 0; c < dataGridView1.Columns.Count; c++)
            {
                if (c == 1)
                {
                }
                else
                {
                    dgv.Columns[c].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                    int wi = dataGridView1.Columns[c].Width;
                    dataGridView1.Columns[c].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    dataGridView1.Columns[c].Width = wi;
                }


            }

            foreach (DataGridViewColumn c in dgv.Columns)
            {
                c.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

                c.HeaderCell.Style.Font = new Font("MS Reference Sans Serif", 15, FontStyle.Regular, GraphicsUnit.Pixel);
            }

            dgv.Columns[0].DefaultCellStyle.BackColor = System.Drawing.SystemColors.ButtonFace;
            dgv.Columns[0].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleCenter;
        }
        private void frmPayNotBook_Load(object sender, EventArgs e)
        {
            this.BringToFront();
            this.Focus();
            KeyPreview = true;
            select = 0;
            // An empty table is seeded with 256 rows, numbered 0 to 255, with blank text, so the
            // grid always has a fixed set of rows to edit.
            if (acc.get_pay_not_book().Rows.Count == 0)
            {
                for (int i = 0; i < 256; i++)
                {
                    acc.create_new_pay_note_book(i, "", "");
                }
            }
            dataGridView1.DataSource = acc.get_pay_not_book();

            // Runs after binding because it indexes columns created by the data source.
            auto_size_col(dataGridView1);
            foreach (DataGridViewColumn c in dataGridView1.Columns)
            {
                // Sorting is switched off so a row's position keeps matching the index that
                // btnSave_Click writes back.
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            read();
            if (Einvoice.IsDocStartFromOne()) dataGridView1.Columns[2].Visible = false;
            try
            {
                // Moves to the first row whose column 0 contains the value saved when the form
                // last closed; any exception, such as a null cell, is swallowed and the selection
                // stays where it is.
                for (int b = 0; b < dataGridView1.Rows.Count; b++)
                {

                    if (dataGridView1.Rows[b].Cells[0].Value.ToString().Contains(ALTENIX.Properties.Settings.Default.PayBook))
                    {
                        dataGridView1.CurrentCell =
                        dataGridView1[0, b];
                        break;
                    }
                }

            }
            catch { }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            write();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Gen gn = new Gen();
            // A book can be chosen only when columns 1 and 2 both have text; otherwise a message
            // is shown through the shared frmOK dialog and the form stays open.
            if (dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString() == string.Empty
                || dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString() == string.Empty)
            {

                frmOK.get_Ok.lblText.Text = "تعذر اختيار الدفتر المحدد";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                try
                {
                    // Columns 0 and 2 are parsed as integers; if either parse fails the catch
                    // leaves select at 0, and the form closes in both cases.
                    gn.select_books("6", Convert.ToInt32(dataGridView1.CurrentRow.Cells[0].Value.ToString()), dataGridView1.CurrentRow.Cells[1].Value.ToString()
                    , Convert.ToInt32(dataGridView1.CurrentRow.Cells[2].Value.ToString()));
                    select = 1;
                }
                catch { }
                this.Close();
            }
        }

        private void txtBookNo_TextChanged(object sender, EventArgs e)
        {
            try
            {

                // The typed text is read as a row index, so "12" makes row 12 current; text that
                // is not a number or lies out of range is ignored by the catch.
                dataGridView1.CurrentCell =
                dataGridView1[0,
                   Convert.ToInt32(txtBookNo.Text)];



            }
            catch { }
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {

            try
            {

                // Moves to the first row from the top whose column 1 contains the text; empty text
                // matches row 0 because Contains with an empty string is true.
                for (int r = 0; r < dataGridView1.Rows.Count; r++)
                {

                    if (dataGridView1.Rows[r].Cells[1].Value.ToString().Contains(txtSearch.Text))
                    {

                        dataGridView1.CurrentCell = dataGridView1[0, r];
                        break;

                    }
                }
            }
            catch { }

        }

        private void frmPayNotBook_FormClosing(object sender, FormClosingEventArgs e)
        {

            // Remembers the current book's column 0 value for the next load; the settings are
            // saved even when no row is current.
            if (dataGridView1.CurrentRow != null)
                Properties.Settings.Default.PayBook = dataGridView1.CurrentRow.Cells[0].Value.ToString();
            Properties.Settings.Default.Save();


        }

        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {

            StringFormat stringFormat = new StringFormat();
            stringFormat.Trimming = StringTrimming.Word;
            stringFormat.FormatFlags = StringFormatFlags.NoWrap |
            StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            stringFormat.Alignment = StringAlignment.Center;
            SolidBrush sb = new SolidBrush(Color.Black);
            int iRwWidth = 0;
            int iRectX = 0;
            float iRectY = e.CellBounds.Y;
            iRectX = e.CellBounds.X;
            iRwWidth = e.CellBounds.Width;
            int iCellHeight = e.CellBounds.Height;
            RectangleF cellNo = new RectangleF(iRectX,
                          e.CellBounds.Y + 5, iRwWidth, iCellHeight);


            Pen p = new
            Pen(dataGridView1.GridColor, 1);


            // For header cells (RowIndex below 0), this loop finds the column equal to
            // e.ColumnIndex; index -1 is the top-left corner cell, which gets the background but
            // no text. The header text is drawn 5 pixels lower than the cell's top.
            for (int Column = -1; Column < dataGridView1.ColumnCount; Column++)
            {
                if (e.RowIndex < 0 && e.ColumnIndex == Column)
                {
                    Font f2 = new Font("Times New Roman", 11,
                      FontStyle.Bold, GraphicsUnit.Point);


                    e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                    if (Column != -1)
                    {
                        e.Graphics.DrawString
                      (dataGridView1.Columns[Column].HeaderText,
                      f2, sb, cellNo, stringFormat);
                    }
                    e.Graphics.DrawRectangle(p, iRectX,
                    (float)iRectY, iRwWidth, iCellHeight);
                    e.Handled = true;
                    sb.Dispose();

                }
            }


            // Cells in column 0 are painted with their row index instead of the bound value, so
            // row 7 shows "7"; setting Handled stops the grid's default painting.
            for (int Rows = 0; Rows < dataGridView1.RowCount; Rows++)
            {
                if (e.RowIndex == Rows && e.ColumnIndex == 0)
                {
                    Font f2 = new Font("Times New Roman", 11,
                      FontStyle.Bold, GraphicsUnit.Point);
                    SolidBrush sb1 = new SolidBrush(Color.Black);
                    e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                    e.Graphics.DrawString((Rows).ToString(), f2, sb1, e.CellBounds, stringFormat);
                    e.Handled = true;
                    sb1.Dispose();


                }
            }

        }

        private void btnSearch_Click(object sender, EventArgs e)
        {

            // Find next: matches after the current row are counted first. If there are none, r
            // becomes -1 and the scan restarts from the top. For example, with row 10 current and
            // matches only at rows 3 and 8, the count is 0 and row 3 is selected.
            int r = dataGridView1.CurrentCell.RowIndex;
            int row_count = 0;
            try
            {
                for (int i = r + 1; i < dataGridView1.Rows.Count; i++)
                {
                    if (dataGridView1.Rows[i].Cells[1].FormattedValue.ToString().Contains(txtSearch.Text))
                    {
                        row_count++;
                    }

                }
                if (row_count == 0)
                {
                    r = -1;
                }

                for (int i = r + 1; i < dataGridView1.Rows.Count; i++)
                {
                    if (dataGridView1.Rows[i].Cells[1].Value.ToString().Contains(txtSearch.Text))
                    {
                        dataGridView1.CurrentCell = dataGridView1[0, i];
                        r++;
                        return;
                    }
                }

            }
            catch { }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Returns to browse mode first and then writes every row. A row with text in column 1
            // but a blank column 2 gets "1" in column 2 before it is written.
            read();
            for (int r = 0; r < dataGridView1.Rows.Count; r++)
            {
                if (dataGridView1.Rows[r].Cells[1].Value.ToString().Trim() != string.Empty && dataGridView1.Rows[r].Cells[2].Value.ToString().Trim() == string.Empty)
                    dataGridView1.Rows[r].Cells[2].Value = "1";
                // The row position r is the key passed to update_pay_book, which relies on
                // sorting, deleting and adding rows all being blocked.
                acc.update_pay_book(r, dataGridView1.Rows[r].Cells[1].Value.ToString(), dataGridView1.Rows[r].Cells[2].Value.ToString());
            }
        }

        private void dataGridView1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // Cancelling every deletion keeps the fixed set of seeded rows intact.
            e.Cancel = true;
        }

        private void frmPayNotBook_KeyDown(object sender, KeyEventArgs e)
        {
            // These keys reach the form first because Load sets KeyPreview to true.
            if (e.KeyCode == Keys.Escape)
                this.Close();
            if (e.KeyCode == Keys.Return)
                btnOK.PerformClick();
        }
        /// <summary>
        /// Commits the pending edit, then clears the cell in the given column of the current row if
        /// its text does not parse as a decimal: "3.5" stays and "12a" becomes empty.
        /// </summary>
        private void chk_numiric(int cell)
        {
            dataGridView1.EndEdit();
            decimal n;
            bool isNumeric = decimal.TryParse(dataGridView1.CurrentRow.Cells[cell].FormattedValue.ToString(), out n);


            if (!isNumeric) dataGridView1.CurrentRow.Cells[cell].Value = "";
        }
        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Always checks column 2 of the current row, whichever cell is being left.
            chk_numiric(2);
        }

        private void txtBookNo_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Down moves to the next row in the same column and stops at the last row. On row
                // 0, Up asks for index -1, which the grid rejects, and the catch leaves the
                // selection unchanged.
                if (e.KeyCode == Keys.Down)
                {
                    if (dataGridView1.CurrentRow != null)
                        dataGridView1.CurrentCell = dataGridView1.Rows[Math.Min(dataGridView1.CurrentRow.Index + 1, dataGridView1.Rows.Count - 1)].Cells[dataGridView1.CurrentCell.ColumnIndex];
                }
                if (e.KeyCode == Keys.Up)
                {
                    if (dataGridView1.CurrentRow != null)
                    {
                        dataGridView1.CurrentCell =
                            dataGridView1.Rows[Math.Min(dataGridView1.CurrentRow.Index - 1, dataGridView1.Rows.Count - 1)].Cells[dataGridView1.CurrentCell.ColumnIndex];
                    }

                }

            }
            catch { }
        }

        private void dataGridView1_Enter(object sender, EventArgs e)
        {
            // Outside edit mode, focus goes back to txtBookNo, so arrow keys and typing drive the
            // selection.
            if (!btnSave.Enabled) txtBookNo.Focus();
        }

        private void frmPayNotBook_Shown(object sender, EventArgs e)
        {
            // Puts the caret in txtBookNo so the user can type a row number straight away.
            this.ActiveControl = txtBookNo;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid allows no new rows by the user and uses EditOnEnter, so in edit mode a cell
        /// starts editing as soon as it is entered; the form is laid out right to left.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPayNotBook));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.btnEdit = new Button();
            this.label3 = new Label();
            this.txtSearch = new TextBox();
            this.label2 = new Label();
            this.txtBookNo = new TextBox();
            this.label1 = new Label();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.dataGridView1 = new DataGridView();
            this.toolTip1 = new ToolTip(this.components);
            this.btnSearch = new Button();
            this.btnSave = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnEdit.FlatStyle = FlatStyle.Flat;
            this.btnEdit.Image = ((Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.Location = new Point(324, 45);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(39, 35);
            this.btnEdit.TabIndex = 63;
            this.btnEdit.TabStop = false;
            this.btnEdit.Tag = "تعديل";
            this.toolTip1.SetToolTip(this.btnEdit, "نعديل");
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            // 
            // label3
            // 
            this.label3.BorderStyle = BorderStyle.Fixed3D;
            this.label3.Location = new Point(2, 31);
            this.label3.Name = "label3";
            this.label3.Size = new Size(368, 10);
            this.label3.TabIndex = 62;
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new Point(136, 57);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new Size(100, 25);
            this.txtSearch.TabIndex = 61;
            this.txtSearch.TextChanged += new EventHandler(this.txtSearch_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(94, 62);
            this.label2.Name = "label2";
            this.label2.Size = new Size(38, 17);
            this.label2.TabIndex = 60;
            this.label2.Text = "البحث";
            // 
            // txtBookNo
            // 
            this.txtBookNo.Location = new Point(136, 6);
            this.txtBookNo.Name = "txtBookNo";
            this.txtBookNo.Size = new Size(100, 25);
            this.txtBookNo.TabIndex = 59;
            this.txtBookNo.TextAlign = HorizontalAlignment.Center;
            this.txtBookNo.TextChanged += new EventHandler(this.txtBookNo_TextChanged);
            this.txtBookNo.KeyDown += new KeyEventHandler(this.txtBookNo_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(77, 10);
            this.label1.Name = "label1";
            this.label1.Size = new Size(56, 17);
            this.label1.TabIndex = 58;
            this.label1.Text = "رقم الدفتر";
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = ALTENIX.Properties.Resources.yes3;
            this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnCancel.FlatStyle = FlatStyle.Popup;
            this.btnCancel.Location = new Point(206, 349);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 29);
            this.btnCancel.TabIndex = 57;
            this.btnCancel.Text = "الغاء";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackgroundImage = ALTENIX.Properties.Resources.yes3;
            this.btnOK.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnOK.FlatStyle = FlatStyle.Popup;
            this.btnOK.Location = new Point(95, 349);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 29);
            this.btnOK.TabIndex = 56;
            this.btnOK.Text = "مواقق";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Window;
            dataGridViewCellStyle1.Font = new Font("Times New Roman", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = Color.LightSteelBlue;
            dataGridViewCellStyle1.SelectionForeColor = Color.Black;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dataGridView1.Location = new Point(16, 85);
            this.dataGridView1.Margin = new Padding(3, 2, 3, 2);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(351, 248);
            this.dataGridView1.TabIndex = 55;
            this.dataGridView1.CellLeave += new DataGridViewCellEventHandler(this.dataGridView1_CellLeave);
            this.dataGridView1.CellPainting += new DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.dataGridView1.UserDeletingRow += new DataGridViewRowCancelEventHandler(this.dataGridView1_UserDeletingRow);
            this.dataGridView1.Enter += new EventHandler(this.dataGridView1_Enter);
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSearch.BackgroundImage = ((Image)(resources.GetObject("btnSearch.BackgroundImage")));
            this.btnSearch.BackgroundImageLayout = ImageLayout.Center;
            this.btnSearch.Location = new Point(238, 58);
            this.btnSearch.Margin = new Padding(3, 2, 3, 2);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(27, 23);
            this.btnSearch.TabIndex = 159;
            this.btnSearch.TabStop = false;
            this.toolTip1.SetToolTip(this.btnSearch, "البحث عن التالي");
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSave.Enabled = false;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.Image = ((Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new Point(281, 45);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(39, 35);
            this.btnSave.TabIndex = 169;
            this.btnSave.TabStop = false;
            this.btnSave.Tag = "حفظ";
            this.toolTip1.SetToolTip(this.btnSave, "حفظ");
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // frmPayNotBook
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SystemColors.ButtonFace;
            this.ClientSize = new Size(372, 384);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtBookNo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dataGridView1);
            this.Font = new Font("Times New Roman", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPayNotBook";
            this.RightToLeft = RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "دفاتر سندات الصرف";
            this.FormClosing += new FormClosingEventHandler(this.frmPayNotBook_FormClosing);
            this.Load += new EventHandler(this.frmPayNotBook_Load);
            this.Shown += new EventHandler(this.frmPayNotBook_Shown);
            this.KeyDown += new KeyEventHandler(this.frmPayNotBook_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }


}
