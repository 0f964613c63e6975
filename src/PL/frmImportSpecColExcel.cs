using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL
{
    /// <summary>
    /// Imports one column of an Excel sheet into one column of a grid. The caller lists the
    /// target columns in ListColTrg as "index-header" and gives the grid (dgv) and, for a
    /// document, its lines table (dt1), the amount columns (num) and the code columns (AccID,
    /// prdID, Cost, Prj; 0 means none). The chosen sheet column goes down the target column from
    /// the first line: in a document (isFromVocher) lines are added when needed and values are
    /// converted as in frmImportFromExel; in a list, only its existing rows are filled. select is
    /// true once the column is imported.
    /// </summary>
    public class frmImportSpecColExcel : Form
    {
        public bool select = false;
        public ComboBox ListColTrg, ListColSrc;
        public DataGridView dgv;
        public DataTable dt1;
        public bool isFromVocher = true;
        public int[] num = new int[10];
        public int AccID = 0, prdID = 0, Cost = 0, Prj = 0;
        DataTable sheet;

        public frmImportSpecColExcel()
        {
            Button btnOpen = new Button();
            btnOpen.Text = "فتح ملف اكسل";
            btnOpen.Location = new Point(12, 12);
            btnOpen.Size = new Size(120, 28);
            btnOpen.Click += new EventHandler(btnOpen_Click);
            Label lblSrc = new Label();
            lblSrc.Text = "عمود الملف";
            lblSrc.Location = new Point(250, 54);
            ListColSrc = new ComboBox();
            ListColSrc.DropDownStyle = ComboBoxStyle.DropDownList;
            ListColSrc.Location = new Point(12, 50);
            ListColSrc.Width = 230;
            Label lblTrg = new Label();
            lblTrg.Text = "عمود الجدول";
            lblTrg.Location = new Point(250, 86);
            ListColTrg = new ComboBox();
            ListColTrg.DropDownStyle = ComboBoxStyle.DropDownList;
            ListColTrg.Location = new Point(12, 82);
            ListColTrg.Width = 230;
            Button btnOK = new Button();
            btnOK.Text = "استيراد";
            btnOK.Location = new Point(130, 118);
            btnOK.Size = new Size(88, 30);
            btnOK.Click += new EventHandler(btnOK_Click);
            ClientSize = new Size(350, 160);
            Controls.AddRange(new Control[] { btnOpen, lblSrc, ListColSrc, lblTrg, ListColTrg, btnOK });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            KeyDown += delegate (object s, KeyEventArgs e) { if (e.KeyCode == Keys.Escape) Close(); };
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmImportSpecColExcel";
            RightToLeft = RightToLeft.Yes;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "استيراد عمود من ملف اكسل";
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog open = new OpenFileDialog();
            open.Filter = " ملفات اكسل|*.xlsx;*.xls";
            if (open.ShowDialog() != DialogResult.OK) return;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                sheet = frmImportFromExel.ReadExcel(open.FileName);
                ListColSrc.Items.Clear();
                foreach (DataColumn c in sheet.Columns) ListColSrc.Items.Add(c.ColumnName);
                if (ListColSrc.Items.Count > 0) ListColSrc.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                frmImportFromExel.ImportFailed(ex);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (sheet == null || ListColSrc.SelectedIndex < 0 || ListColTrg.SelectedIndex < 0) return;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                Import(sheet, ListColSrc.SelectedIndex);
            }
            catch (Exception ex)
            {
                frmImportFromExel.ImportFailed(ex);
                return;
            }
            select = true;
            Close();
        }

        /// <summary>
        /// Copies column src of the sheet into the target column chosen in ListColTrg.
        /// </summary>
        public void Import(DataTable sheet, int src)
        {
            int c = Convert.ToInt32(Convert.ToString(ListColTrg.SelectedItem).Split('-')[0]);
            for (int i = 0; i < sheet.Rows.Count; i++)
            {
                object value = sheet.Rows[i][src];
                if (isFromVocher)
                {
                    if (i >= dt1.DefaultView.Count) dt1.Rows.Add();
                    frmImportFromExel.SetCell(dt1.DefaultView[i].Row, c, value, num, AccID, prdID, Cost, Prj);
                }
                else if (i < dgv.Rows.Count && !dgv.Rows[i].IsNewRow)
                    dgv.Rows[i].Cells[c].Value = Array.IndexOf(num, c) >= 0 ? frmImportFromExel.Number(value) : Convert.ToString(value).Trim();
            }
        }
    }
}
