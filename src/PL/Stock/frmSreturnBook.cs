/*
 * Lets the user browse, edit and pick a book row kept by the Sreturn store. On load it seeds 256
 * empty rows if the store holds none, binds them to the grid and reselects the row whose column 0
 * was saved in settings. The form starts in view mode (read) and switches to edit mode through
 * btnEdit (write). btnSave writes every row back by its position and returns to view mode. btnOK
 * hands the current row to Gen.select_books and sets select to 1, and closing stores the current
 * row's column 0 for the next load.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.Stock
{
    public class frmSreturnBook : Form
    {
        public static frmSreturnBook frm;
        private Button btnEdit;
        private Label label3;
        private TextBox txtSearch;
        private Label label2;
        private TextBox txtBookNo;
        private Label label1;
        private Button btnCancel;
        private Button btnOK;
        public DataGridView dataGridView1;
        private ToolTip toolTip1;
        private Button btnSearch;
        private Button btnSave;

        private static void frm_closed(object sender, FormClosedEventArgs e)//On Form closed Event.
        {
            frm = null;
        }

        /// <summary>
        /// Returns the shared instance in frm and creates it on first use; the constructor also
        /// claims frm when nothing holds it yet.
        /// </summary>
        public static frmSreturnBook get_SreturnBook //Calling the Form.
        {
            get
            {
                if (frm == null)
                {
                    frm = new frmSreturnBook();
                }
                return frm;
            }
        }
        ALTENIX.BL.EinvoiceCls Einvoice = new ALTENIX.BL.EinvoiceCls();
        /// <summary>
        /// Result flag the caller reads after the form closes: 1 only when btnOK's select_books
        /// call finished without throwing, otherwise 0 (reset on each load).
        /// </summary>
        public int select = 0;
        ALTENIX.BL.Sreturn acc = new ALTENIX.BL.Sreturn();
        private System.ComponentModel.IContainer components = null;
        public frmSreturnBook()
        {
            InitializeComponent();
            // Its edit, save and search buttons show images no layout of this build holds: they take their captions.
            new ALTENIX.BL.ToolTripText() { frm = this, tip = toolTip1 }.Apply_toolTip();
            btnSearch.Width = 38; // wide enough for its caption (it showed "بح")
            if (frm == null) frm = this;
            // DoubleBuffered is protected on DataGridView, so reflection is the only way to set it
            // from outside; it cuts flicker from the custom header and column-0 painting.
            typeof(DataGridView).GetProperty("DoubleBuffered",//enabling double buffering on the grid.
            System.Reflection.BindingFlags.Instance |
            System.Reflection.BindingFlags.NonPublic).SetValue(dataGridView1, true, null);
        }

        /// <summary>
        /// View mode: all three columns are read-only, Save is off and OK is on.
        /// dataGridView1_Enter checks btnSave.Enabled to tell the two modes apart.
        /// </summary>
        void read()// Method to set the Form to view mode.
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
        /// Edit mode opens columns 1 and 2 for typing; column 0 stays read-only from read().
        /// </summary>
        void write()// Method to set the Form to edit mode.
        {
            btnEdit.Enabled = false;
            btnSave.Enabled = true;
            btnOK.Enabled = false;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            dataGridView1.Columns[1].ReadOnly = false;
            dataGridView1.Columns[2].ReadOnly = false;
        }

        /// <summary>
        /// Each column except 1 is first sized to its displayed cells, then frozen at that width
        /// with AutoSizeMode None so it stops recalculating. Column 1 keeps the grid's Fill mode
        /// and takes whatever width is left.
        /// </summary>
        void auto_size_col(DataGridView dgv)
        {
            for (int i = 0; i < dataGridView1.Columns.Count; i++)
            {
                if (i == 1)
                {
                    continue;
                }
                else
                {
                    dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                    int colw = dataGridView1.Columns[i].Width;
                    dataGridView1.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    dataGridView1.Columns[i].Width = colw;
                }

            }

            foreach (DataGridViewColumn col in dgv.Columns)
            {
                col.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                col.HeaderCell.Style.Font = new Font("MS Reference Sans Serif", 15,FontStyle.Regular,GraphicsUnit.Pixel);
            }
            dgv.Columns[0].DefaultCellStyle.BackColor = System.Drawing.SystemColors.ButtonFace;
            dgv.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            foreach (DataGridViewColumn col in dataGridView1.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// Paints every header cell, including the top-left corner at column -1, with a background
        /// image and bold header text, and paints each column-0 data cell with its row index.
        /// Setting e.Handled stops the default painting for those cells only, so other cells draw
        /// normally. Column 0 therefore shows the position (0 to 255 after seeding), not the bound
        /// value.
        /// </summary>
        void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            StringFormat st= new StringFormat();
            st.Trimming = StringTrimming.Word;
            st.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            st.Alignment = StringAlignment.Center;
            SolidBrush sb = new SolidBrush(Color.Black);
            int x, y;
            y = e.CellBounds.Y;
            x = e.CellBounds.X;
            int h=e.CellBounds.Width;
            int w = e.CellBounds.Height;
            // The text box starts 5 pixels below the cell top so the header text sits lower over
            // the image.
            RectangleF textPos = new RectangleF(x, y + 5,  h, w);
            Pen gridLinePen = new Pen(dataGridView1.GridColor, 1);
            for (int i = -1; i < this.dataGridView1.ColumnCount; i++)
            {

                if (e.RowIndex < 0 && e.ColumnIndex == i)
                {
                    Font colfont = new Font("Times New Roman", 11F, FontStyle.Bold, GraphicsUnit.Point);
                    e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                    // The corner cell (i = -1) has no column, so it gets only the image and the
                    // border.
                    if (i != -1)
                        e.Graphics.DrawString
                            (dataGridView1.Columns[i].HeaderText, colfont, sb, textPos, st);
                    e.Graphics.DrawRectangle(gridLinePen, x, y, h, w);
                    e.Handled = true;
                    sb.Dispose();
                }
            }
            for (int i = 0; i < this.dataGridView1.RowCount; i++)
            {

                if (e.RowIndex == i && e.ColumnIndex == 0)
                {
                    Font colfont = new Font("Times New Roman", 11F, FontStyle.Regular, GraphicsUnit.Point);
                    SolidBrush sb1 = new SolidBrush(Color .Black);
                    e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                    e.Graphics.DrawString
    (i.ToString(), colfont, sb1, e.CellBounds, st);
                    e.Handled = true;
                    sb1.Dispose();
                }
            }
        }

        void btnEdit_Click(object sender, EventArgs e)// Method to Edit the Form Values.
        {
            write();
        }

        void btnCancel_Click(object sender, EventArgs e)// Method to close the Form.
        {
            Close();
        }

        void frmSreturnBook_Load(object sender, EventArgs e)// Method to load the books into the grid.
        {
            this.BringToFront();
            this.Focus();
            this.KeyPreview = true;
            select = 0;
            // Seeds rows 0 to 255 with empty text only when the store is empty, so row index and
            // book index match. Later code (btnSave, txtBookNo) relies on that match.
            if (acc.get_Sreturn_book().Rows.Count == 0)
            {
                for (int i = 0; i < 256; i++)
                {
                    acc.create_new_Sreturn_book(i, "", "");
                } 
            }
            dataGridView1.DataSource = acc.get_Sreturn_book();
            auto_size_col(dataGridView1);
            foreach (DataGridViewColumn c in dataGridView1.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
             read();
            // When Einvoice says documents start from one, column 2 is hidden.
            if (Einvoice.IsDocStartFromOne()) dataGridView1.Columns[2].Visible = false;
            // Reselects the first row whose column 0 contains the saved value; a row with a null
            // cell throws, and the empty catch leaves the grid on its default row.
            try
            {
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    if (dataGridView1.Rows[i].Cells[0].Value.ToString().Contains(Properties.Settings.Default.SreturnBook))
                    {
                        dataGridView1.CurrentCell = dataGridView1[0, i];
                        return;
                    }
                }
            }
            catch
            {
            }
        }

        void frmSreturnBook_FormClosing(object sender, FormClosingEventArgs e)
        {
            Properties.Settings.Default.SreturnBook = dataGridView1.CurrentRow.Cells[0].Value.ToString();
            Properties.Settings.Default.Save();
        }

        void btnOK_Click(object sender, EventArgs e)// Method to select the current book.
        {
            ALTENIX.BL.Gen G = new ALTENIX.BL.Gen();
            // A row with either column 1 or column 2 blank cannot be chosen: an error dialog is
            // shown and the form stays open.
            if (dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString() == string.Empty||dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString ()==string .Empty)
            {
                frmOK.get_Ok.lblText.Text = "تعذر اختيار الدفتر المحدد";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption ;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            else
            {
                // If the conversions or select_books throw, select stays 0 but the form still
                // closes below.
                try
                {
                    G.select_books("9",
                       Convert.ToInt32(dataGridView1.CurrentRow.Cells[0].Value.ToString()),
                       dataGridView1.CurrentRow.Cells[1].Value.ToString(), 
                       Convert.ToInt32(dataGridView1.CurrentRow.Cells[2].Value.ToString()));
                    select = 1;
                }
                catch
                {
                }
            }
            Close();
        }

        /// <summary>
        /// The typed number is used as a row index, not matched against cell values; text that is
        /// not a number, or an index beyond the last row, throws and is ignored.
        /// </summary>
        void txtBookNo_TextChanged(object sender, EventArgs e)// Method to navigate to the required row according to the book number.
        {
            try
            {
                dataGridView1.CurrentCell = dataGridView1[0, Convert.ToInt32(txtBookNo.Text)];
            }
            catch
            {
            }
        }

        /// <summary>
        /// Jumps to the first row from the top whose column 1 contains the typed text; a null cell
        /// throws and stops the scan.
        /// </summary>
        void txtSearch_TextChanged(object sender, EventArgs e)// Method to navigate to the required row according to the Speciified text.
        {
            try
            {
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    if (dataGridView1.Rows[i].Cells[1].Value.ToString().Contains(txtSearch.Text))
                    {
                        dataGridView1.CurrentCell = dataGridView1[0, i];
                        return;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Finds the next match after the current row and wraps to the top when none is left. For
        /// example, with the current row at 10 and no match in rows 11 onward, count stays 0,
        /// current becomes -1 and the scan restarts at row 0. The first loop reads FormattedValue
        /// and the second reads Value.
        /// </summary>
        void btnSearch_Click(object sender, EventArgs e)//Method to Search
        {
            int current = dataGridView1.CurrentCell.RowIndex;
            int count = 0;
            try
            {
                for (int i = current + 1; i < dataGridView1.Rows.Count; i++)
                {
                    if (dataGridView1.Rows[i].Cells[1].FormattedValue.ToString().Contains(txtSearch.Text))
                    {
                        count++;
                    }
                }
                if (count == 0)
                {
                    current = -1;
                }
                for (int i = current + 1; i < dataGridView1.Rows.Count; i++)
                {
                    if (dataGridView1.Rows[i].Cells[1].Value.ToString().Contains(txtSearch.Text))
                    {
                        dataGridView1.CurrentCell = dataGridView1[0, i];
                        current = current + 1;
                        return;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns to view mode and then writes every row back by position, one update call per row
        /// (256 after seeding).
        /// </summary>
        void btnSave_Click(object sender, EventArgs e)
        {
            read();
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                // A row whose column 1 has text but whose column 2 is blank gets "1" in column 2
                // before saving. A row with text "A" and a blank column 2 is saved as ("A", "1").
                if (dataGridView1.Rows[i].Cells[1].Value.ToString().Trim() != string.Empty && dataGridView1.Rows[i].Cells[2].Value.ToString ().Trim()==string.Empty )
                dataGridView1.Rows[i].Cells[2].Value = "1"; 
                acc.update_Sreturn_book(i, dataGridView1.Rows[i].Cells[1].Value.ToString(),
                                 dataGridView1.Rows[i].Cells[2].Value.ToString());
            }
        }

        /// <summary>
        /// EndEdit commits the pending edit first, so the check reads the value just typed. Text
        /// that does not parse as decimal is cleared; for example "12a" becomes "" and "3.5" stays.
        /// </summary>
        void chk_numiric(int cell)
        {
            dataGridView1.EndEdit();
            decimal d; bool res = decimal.TryParse(dataGridView1.CurrentRow.Cells[cell].FormattedValue.ToString(), out d);
            if (!res) dataGridView1.CurrentRow.Cells[cell].Value = "";
        }

        /// <summary>
        /// Runs on leaving any cell, but it always checks column 2 of the current row.
        /// </summary>
        void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            chk_numiric(2);
        }

        /// <summary>
        /// Works from any focused control because Load sets KeyPreview; Return acts like pressing
        /// OK.
        /// </summary>
        void frmSreturnBook_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
            if (e.KeyCode == Keys.Return) btnOK.PerformClick();
            
        }

        /// <summary>
        /// Row deletion is always refused, because saving and navigation assume the full seeded set
        /// of rows at fixed positions.
        /// </summary>
        void dataGridView1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Down moves one row, clamped to the last row, and keeps the current column. Up moves to
        /// Index - 1; at row 0 that index is -1, the lookup throws and the catch leaves the
        /// selection where it was.
        /// </summary>
        void txtBookNo_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Down)
                {
                    if (dataGridView1.CurrentRow != null)
                        dataGridView1.CurrentCell = dataGridView1.Rows[Math.Min(dataGridView1.CurrentRow.Index + 1, dataGridView1.Rows.Count - 1)].Cells[dataGridView1.CurrentCell.ColumnIndex];

                }
                if (e.KeyCode == Keys.Up)
                {
                    if (dataGridView1.CurrentRow != null)
                    {
                        dataGridView1.CurrentCell = dataGridView1.Rows[Math.Min(dataGridView1.CurrentRow.Index - 1, dataGridView1.Rows.Count - 1)].Cells[dataGridView1.CurrentCell.ColumnIndex];
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Focus starts in the book number box so typing a number jumps straight to that row.
        /// </summary>
        void frmSreturnBook_Shown(object sender, EventArgs e)
        {
            this.ActiveControl = txtBookNo;
        }

        private void dataGridView1_Enter(object sender, EventArgs e)
        {
            // Outside edit mode, entering the grid sends focus back to the book number box, so
            // typing goes there.
            if (!btnSave.Enabled) txtBookNo.Focus();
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
        /// btnSave starts disabled, which makes the form open in view mode. AllowUserToAddRows is
        /// false, so the grid never holds a row beyond the seeded ones.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSreturnBook));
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
            this.toolTip1.SetToolTip(this.btnEdit, "تعديل");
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
            this.label2.Location = new Point(89, 62);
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
            this.label1.Location = new Point(72, 10);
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
            this.btnSearch.Location = new Point(240, 58);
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
            this.btnSave.Location = new Point(281, 46);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(39, 35);
            this.btnSave.TabIndex = 170;
            this.btnSave.TabStop = false;
            this.btnSave.Tag = "حفظ";
            this.toolTip1.SetToolTip(this.btnSave, "حفظ");
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // frmSreturnBook
            // 
            this.AutoScaleMode = AutoScaleMode.None;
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
            this.Name = "frmSreturnBook";
            this.RightToLeft = RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "دفاتر مرتجع المبيع";
            this.FormClosing += new FormClosingEventHandler(this.frmSreturnBook_FormClosing);
            this.Load += new EventHandler(this.frmSreturnBook_Load);
            this.Shown += new EventHandler(this.frmSreturnBook_Shown);
            this.KeyDown += new KeyEventHandler(this.frmSreturnBook_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
