/*
 * Shows the cash journal book serials from acc.getCashBookSerial() in a two-column grid. The user
 * can find a row by number or by text, rename books in an edit mode, and pick one. One shared
 * instance is kept in frm and handed out by get_ClaimsBook. Load fills the grid, sizes its
 * columns, enters read mode and re-selects the row whose column 0 contains the saved setting
 * cashBook. Closing writes the current row's column 0 back into that setting. OK passes the chosen
 * row to Gen.select_books and sets select to 1; Edit and Save switch between write() and read().
 */
using System;
using System.Windows.Forms;
using ALTENIX.BL;
using System.Data.OleDb;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Linq;
using System.Drawing;
using Aladdin.HASP;
using System.Management;
using System.Reflection;
using WIA;
using BarcodeLib;
using ALTENIX.Properties;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using PopupControl;
using System.Drawing.Text;
using System.ComponentModel;
using System.Data.Sql;
using System.Net.Security;
namespace ALTENIX.PL.Voucher
{
    public class frmCashBook : Form
    {
        /// <summary>
        /// Holds the shared instance: the constructor stores the first form built when frm is null,
        /// and frm_closed resets it to null.
        /// </summary>
        public static frmCashBook frm;
        private Button btnEdit;
        private ToolTip toolTip1;
        private Label label3;
        private TextBox txtSearch;
        private Label label2;
        private TextBox txtBookNo;
        private Label label1;
        private Button btnCancel;
        private Button btnOK;
        public DataGridView dataGridView1;
        private Button btnSave;
        private Button btnSearch;
        private static void frm_closed(object sender, FormClosedEventArgs e)
        {
            frm = null;
        }
        /// <summary>
        /// Returns the shared form, creating one only when frm is null, so repeated calls reuse the
        /// same window.
        /// </summary>
        public static frmCashBook get_ClaimsBook
        {
            get
            {
                if (frm == null)
                {
                    frm = new frmCashBook();
                }
                return frm;
            }
        }

        ALTENIX.BL.cach acc = new ALTENIX.BL.cach();
        /// <summary>
        /// Load resets this to 0, and it becomes 1 only after select_books returns without throwing
        /// in btnOK_Click, so code holding the form can tell a pick from a cancel.
        /// </summary>
        public int select = 0;
        private System.ComponentModel.IContainer components = null;
        public frmCashBook()
        {
            InitializeComponent();
            // DoubleBuffered is protected on Control, so reflection sets it on the grid to reduce
            // flicker from the custom drawing in CellPainting.
            typeof(Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(dataGridView1, true, null);
            if (frm == null)
                frm = this;
        }
        /// <summary>
        /// Read mode locks both columns, selects whole rows, enables OK and disables Save.
        /// dataGridView1_Enter also uses Save's disabled state to tell that edit mode is off.
        /// </summary>
        void read()
        {
            btnEdit.Enabled = true;
            btnSave.Enabled = false;
            btnOK.Enabled = true;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.Columns[0].ReadOnly = true;
            dataGridView1.Columns[1].ReadOnly = true;
        }
        /// <summary>
        /// Edit mode makes column 1 editable; column 0 stays read-only from the last read().
        /// Row-header selection lets a single name cell take the editor, since the grid uses
        /// EditOnEnter.
        /// </summary>
        void write()
        {
            btnEdit.Enabled = false;
            btnSave.Enabled = true;
            btnOK.Enabled = false;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            dataGridView1.Columns[1].ReadOnly = false;
        }
        /// <summary>
        /// Every column except 1 is sized to its displayed cells, and that width is then fixed with
        /// mode None. Column 1 keeps the grid's Fill mode and takes the remaining width.
        /// </summary>
        void auto_size_col(DataGridView dgv)
        {
            for (int j = 0; j < dataGridView1.Columns.Count; j++)
            {
                if (j != 1)
                {
                    dgv.Columns[j].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                    int w = dataGridView1.Columns[j].Width;
                    dataGridView1.Columns[j].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    dataGridView1.Columns[j].Width = w;
                }
            }
            foreach (DataGridViewColumn col in dgv.Columns)
            {
                col.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                col.HeaderCell.Style.Font = new Font("MS Reference Sans Serif", 15, FontStyle.Regular, GraphicsUnit.Pixel);
            }
            dgv.Columns[0].DefaultCellStyle.BackColor = SystemColors.ButtonFace;
            dgv.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }
        private void frmCashBook_Load(object sender, EventArgs e)
        {
            this.BringToFront();
            this.Focus();
            this.KeyPreview = true;
            select = 0;
            // The returned table's column 0 is treated as the book number and column 1 as the book
            // name throughout the form.
            dataGridView1.DataSource = acc.getCashBookSerial();
            auto_size_col(this.dataGridView1);
            foreach (DataGridViewColumn column in this.dataGridView1.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            read();
            try
            {
                // The first row whose column 0 contains the saved value becomes current. Any
                // exception, such as a null cell value, is swallowed and leaves the grid's default
                // selection.
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    if (dataGridView1.Rows[i].Cells[0].Value.ToString().Contains(ALTENIX.Properties.Settings.Default.cashBook))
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

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Gen Gfun = new Gen();
            // A blank name in column 1 shows an error through the shared frmOK dialog and keeps
            // this form open.
            if (this.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString() == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "تعذر اختيار الدفتر المحدد";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                try
                {
                    // Column 0 is parsed as an int. If parsing or select_books throws, select
                    // stays 0, but the form still closes below.
                    Gfun.select_books("24", Convert.ToInt32(this.dataGridView1.CurrentRow.Cells[0].Value.ToString()), this.dataGridView1.CurrentRow.Cells[1].Value.ToString(), 1);
                    this.select = 1;
                }
                catch
                {
                }
                this.Close();
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            write();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            read();
            // The serial passed is the 1-based row position, not the column 0 value: the third row
            // is saved as serial 3 with the text in its column 1.
            for (int i = 1; i <= dataGridView1.Rows.Count; i++)
            {
                acc.update_Cash_book_serial(i, dataGridView1.Rows[i - 1].Cells[1].Value.ToString());
            }
        }

        private void txtBookNo_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Typed number n selects row n-1, so "3" selects row index 2. Empty, non-numeric
                // or out-of-range text throws, and the exception is ignored, leaving the selection
                // unchanged.
                dataGridView1.CurrentCell = dataGridView1[0, Convert.ToInt32(txtBookNo.Text) - 1];
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each keystroke jumps to the first row whose name contains the text. Empty text matches
        /// row 0, because every string contains "".
        /// </summary>
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    if (dataGridView1.Rows[i].Cells[1].Value.ToString().Contains(txtSearch.Text))
                    {
                        dataGridView1.CurrentCell = dataGridView1[0, i];
                        break;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Find-next first counts matches below the current row. If there are none, g becomes -1,
        /// so the second loop restarts at the top and the search wraps. Example: current row 4 with
        /// the only match at row 1 gives g = -1, and row 1 is selected.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            int g = this.dataGridView1.CurrentCell.RowIndex;
            int amt = 0;
            try
            {

                for (int i = g + 1; i < dataGridView1.Rows.Count; i++)
                {
                    if (dataGridView1.Rows[i].Cells[1].FormattedValue.ToString().Contains(txtSearch.Text))
                    {
                        amt++;
                    }
                }
                if (amt == 0)
                {
                    g = -1;
                }
                for (int i = g + 1; i < dataGridView1.Rows.Count; i++)
                {
                    if (dataGridView1.Rows[i].Cells[1].Value.ToString().Contains(txtSearch.Text))
                    {
                        dataGridView1.CurrentCell = dataGridView1[0, i];
                        break;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Header cells are drawn with a background image, their header text offset 5 pixels down,
        /// and a grid-colored border. Column 0 body cells are drawn with the image and a row
        /// number. Setting Handled stops the default painting of those cells.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            StringFormat sf = new StringFormat();
            sf.Trimming = StringTrimming.Word;
            sf.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            sf.Alignment = StringAlignment.Center;
            SolidBrush clr = new SolidBrush(Color.Black);
            int x, y = e.CellBounds.Y;
            x = e.CellBounds.X;
            int width = e.CellBounds.Width;
            int height = e.CellBounds.Height;
            RectangleF rectf = new RectangleF(x, y + 5, width, height);
            Pen p = new Pen(dataGridView1.GridColor, 1);
            // Starting at -1 covers the top-left header cell, which gets the image and border but
            // no text.
            for (int colIndex = -1; colIndex < this.dataGridView1.ColumnCount; colIndex++)
            {
                if (e.RowIndex < 0 && e.ColumnIndex == colIndex)
                {
                    Font font = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                    e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);
                    if (colIndex != -1) e.Graphics.DrawString(dataGridView1.Columns[colIndex].HeaderText, font, clr, rectf, sf);
                    e.Graphics.DrawRectangle(p, x, y, width, height);
                    e.Handled = true;
                    clr.Dispose();
                }
            }
            // Column 0 shows rowIndex + 1 rather than its bound value, so the number on screen
            // matches the position used by txtBookNo_TextChanged and btnSave_Click.
            for (int rowIndex = 0; rowIndex < this.dataGridView1.RowCount; rowIndex++)
            {
                if (e.RowIndex == rowIndex && e.ColumnIndex == 0)
                {
                    Font font = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                    SolidBrush whiteBrush = new SolidBrush(Color.Black);
                    e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);
                    e.Graphics.DrawString((rowIndex + 1).ToString(), font, whiteBrush, e.CellBounds, sf);
                    e.Handled = true;
                    whiteBrush.Dispose();
                }
            }
        }

        private void dataGridView1_Enter(object sender, EventArgs e)
        {
            // Outside edit mode, focus goes back to the number box, whose KeyDown handler moves
            // through the grid.
            if (!this.btnSave.Enabled) this.txtBookNo.Focus();
        }

        /// <summary>
        /// Cancelling here stops the Delete key from removing rows from the bound list.
        /// </summary>
        private void dataGridView1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// These keys reach the form because Load sets KeyPreview. In edit mode OK is disabled, so
        /// Return does nothing.
        /// </summary>
        private void frmCashBook_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
            if (e.KeyCode == Keys.Return)
                btnOK.PerformClick();
        }

        /// <summary>
        /// Up and Down in the number box move the grid's current row and keep the current column.
        /// Down is capped at the last row. Up on row 0 computes index -1, which throws and is
        /// ignored, so the selection stays on row 0.
        /// </summary>
        private void txtBookNo_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Down)
                {
                    if (this.dataGridView1.CurrentRow != null)
                        this.dataGridView1.CurrentCell = this.dataGridView1.Rows[Math.Min(this.dataGridView1.CurrentRow.Index + 1, this.dataGridView1.Rows.Count - 1)].Cells[this.dataGridView1.CurrentCell.ColumnIndex];
                }
                if (e.KeyCode == Keys.Up)
                {
                    if (this.dataGridView1.CurrentRow != null)
                    {
                        this.dataGridView1.CurrentCell = this.dataGridView1.Rows[Math.Min(this.dataGridView1.CurrentRow.Index - 1, this.dataGridView1.Rows.Count - 1)].Cells[this.dataGridView1.CurrentCell.ColumnIndex];
                    }
                }
            }
            catch
            {
            }
        }

        private void frmCashBook_Shown(object sender, EventArgs e)
        {
            this.ActiveControl = txtBookNo;
        }

        /// <summary>
        /// The current row's column 0 is persisted to user settings. Load searches for this value
        /// on the next open to restore the selection.
        /// </summary>
        private void frmCashBook_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.dataGridView1.CurrentRow != null)
                ALTENIX.Properties.Settings.Default.cashBook = this.dataGridView1.CurrentRow.Cells[0].Value.ToString();
            ALTENIX.Properties.Settings.Default.Save();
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
        /// Save starts disabled, which puts the form in read mode before Load calls read(). The
        /// grid blocks adding rows and resizing rows, and the whole form uses right-to-left layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCashBook));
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
            this.btnSave = new Button();
            this.btnSearch = new Button();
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
            this.btnEdit.TabIndex = 190;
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
            this.label3.TabIndex = 189;
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new Point(136, 57);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new Size(100, 25);
            this.txtSearch.TabIndex = 188;
            this.txtSearch.TextChanged += new EventHandler(this.txtSearch_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(94, 62);
            this.label2.Name = "label2";
            this.label2.Size = new Size(38, 17);
            this.label2.TabIndex = 187;
            this.label2.Text = "البحث";
            // 
            // txtBookNo
            // 
            this.txtBookNo.Location = new Point(136, 6);
            this.txtBookNo.Name = "txtBookNo";
            this.txtBookNo.Size = new Size(100, 25);
            this.txtBookNo.TabIndex = 186;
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
            this.label1.TabIndex = 185;
            this.label1.Text = "رقم الدفتر";
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = Resources.yes3;
            this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnCancel.FlatStyle = FlatStyle.Popup;
            this.btnCancel.Location = new Point(206, 349);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 29);
            this.btnCancel.TabIndex = 184;
            this.btnCancel.Text = "الغاء";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackgroundImage = Resources.yes3;
            this.btnOK.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnOK.FlatStyle = FlatStyle.Popup;
            this.btnOK.Location = new Point(95, 349);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 29);
            this.btnOK.TabIndex = 183;
            this.btnOK.Text = "مواقق";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeight = 30;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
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
            this.dataGridView1.TabIndex = 182;
            this.dataGridView1.CellPainting += new DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.dataGridView1.UserDeletingRow += new DataGridViewRowCancelEventHandler(this.dataGridView1_UserDeletingRow);
            this.dataGridView1.Enter += new EventHandler(this.dataGridView1_Enter);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSave.Enabled = false;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.Image = ((Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new Point(280, 46);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(39, 35);
            this.btnSave.TabIndex = 192;
            this.btnSave.TabStop = false;
            this.btnSave.Tag = "حفظ";
            this.toolTip1.SetToolTip(this.btnSave, "حفظ");
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSearch.BackgroundImage = ((Image)(resources.GetObject("btnSearch.BackgroundImage")));
            this.btnSearch.BackgroundImageLayout = ImageLayout.Center;
            this.btnSearch.Location = new Point(242, 58);
            this.btnSearch.Margin = new Padding(3, 2, 3, 2);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(27, 23);
            this.btnSearch.TabIndex = 191;
            this.btnSearch.TabStop = false;
            this.toolTip1.SetToolTip(this.btnSearch, "البحث عن التالي");
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // frmCashBook
            // 
            this.AutoScaleDimensions = new SizeF(9F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(372, 384);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtBookNo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnSearch);
            this.Font = new Font("Times New Roman", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCashBook";
            this.RightToLeft = RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "دفاتر يومية الصندوق";
            this.FormClosing += new FormClosingEventHandler(this.frmCashBook_FormClosing);
            this.Load += new EventHandler(this.frmCashBook_Load);
            this.Shown += new EventHandler(this.frmCashBook_Shown);
            this.KeyDown += new KeyEventHandler(this.frmCashBook_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
