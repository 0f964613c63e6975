/*
 * Shows a read-only, full-row-select grid with a check box, paints its own column headers, and
 * opens a column search window when a header is double-clicked. As on the other wizard pages, one
 * shared instance lives in the static frm, built by get_wizard and reset to null when the form
 * closes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


namespace ALTENIX.PL.AddNewAcc
{
    public class frm3 : Form
    {
        public static frm3 frm;
        public DataGridView dataGridView1;
        public CheckBox chk1;
        private Label label2;
        private System.ComponentModel.IContainer components = null;
        ALTENIX.BL.records acc = new ALTENIX.BL.records();
        private static void frm_closed(object sender, FormClosedEventArgs e)
        {
            frm = null;
        }
        public static frm3 get_wizard
        {
            get
            {
                if (frm == null)
                {
                    frm = new frm3();
                    frm.FormClosed += new FormClosedEventHandler(frm_closed);
                }
                return frm;
            }
        }

        public frm3()
        {
            InitializeComponent();
            if (frm == null) frm = this;

        }
        private void frm3_FormClosing(object sender, FormClosingEventArgs e)
        {
            frm = null;
        }

        /// <summary>
        /// Only header cells (RowIndex below zero) are drawn here; data cells fall through to
        /// default painting because e.Handled stays false.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            StringFormat format = new StringFormat();
            format.Trimming = StringTrimming.Word;
            format.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            format.Alignment = StringAlignment.Center;
            SolidBrush brush = new SolidBrush(Color.Black);
            int x, y, w, h;
            y = e.CellBounds.Y;
            x = e.CellBounds.X;
            w = e.CellBounds.Width;
            h = e.CellBounds.Height;
            RectangleF rect = new RectangleF(x, y + 5, w, h);
            Pen p1 = new Pen(dataGridView1.GridColor, 1);
            // The loop finds the column whose index matches the cell being painted; at most one
            // index matches per call, so the brush is used once before it is disposed.
            for (int i = -1; i < dataGridView1.ColumnCount; i++)
            {
                if (e.RowIndex < 0 && e.ColumnIndex == i)
                {
                    Font HFont = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                    // Draws the resource image stretched to the cell, then the header text centred
                    // 5 pixels below the top, then a grid-coloured border, and sets Handled so the
                    // grid skips its own header drawing.
                    e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                    e.Graphics.DrawString(dataGridView1.Columns[i].HeaderText, HFont, brush, rect, format);
                    e.Graphics.DrawRectangle(p1, x, y, w, h);

                    e.Handled = true;
                    brush.Dispose();
                }
            }
        }
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Reacts only to header cells, which carry a row index of -1.
            if (e.RowIndex == -1)
            {
                int sender_index = dataGridView1.Columns[e.ColumnIndex].Index;
                ALTENIX.PL.frmColumnsSearch frmcolsrc = new ALTENIX.PL.frmColumnsSearch();
                // Replacing is enabled in the search window only for columns reported as
                // read-only.
                if (dataGridView1.Columns[sender_index].ReadOnly)
                    frmcolsrc.enable_replace = 1;


                frmcolsrc.lblColName.Text = dataGridView1.Columns[e.ColumnIndex].Name;
                frmcolsrc.dgv = dataGridView1;
                // The current row is passed only when the grid has a current cell; otherwise
                // selectedRow stays at its default.
                if (dataGridView1.CurrentCell != null)
                    if (dataGridView1.CurrentCell != null) frmcolsrc.selectedRow = dataGridView1.CurrentCell.RowIndex;
                frmcolsrc.col = dataGridView1.Columns[e.ColumnIndex].Index;
                
                // Any form open under the name frmColumnsSearch is closed first, and the new one
                // is then shown modelessly, owned by this form.
                var cls_desktop_alert = Application.OpenForms["frmColumnsSearch"];
                if (cls_desktop_alert != null)
                    cls_desktop_alert.Close();

                frmcolsrc.Show(this);

                

            }
        }

        private void frm3_FormClosed(object sender, FormClosedEventArgs e)
        {
            frm = null;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm3));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.dataGridView1 = new DataGridView();
            this.chk1 = new CheckBox();
            this.label2 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Window;
            dataGridViewCellStyle1.Font = new Font("Times New Roman", 11.25F, FontStyle.Bold);
            dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = Color.LightSteelBlue;
            dataGridViewCellStyle1.SelectionForeColor = Color.Black;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.CellPainting += new DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.dataGridView1.ColumnHeaderMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseDoubleClick);
            resources.ApplyResources(this.chk1, "chk1");
            this.chk1.Name = "chk1";
            this.chk1.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SystemColors.ButtonFace;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chk1);
            this.Controls.Add(this.dataGridView1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frm3";
            this.FormClosing += new FormClosingEventHandler(this.frm3_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.frm3_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
