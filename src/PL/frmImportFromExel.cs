using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL
{
    /// <summary>
    /// Imports the lines of a document from the first sheet of an Excel file (first row = column
    /// names). The caller binds dataGridView1 to an empty copy of its lines (colCount columns),
    /// gives the grid's column names in col, the amount columns in num and the columns of account
    /// code (AccID), item code (prdID), cost centre code (Cost) and project (Prj); 0 means none.
    /// A sheet column named like a grid column goes there; a sheet without such names is taken
    /// column by column. Amounts become numbers (empty when not a number). A code that matches
    /// exactly one account, item or cost centre is completed with its name in the next column,
    /// and a project with its full name. OK sets select to 1 and dt to the imported lines.
    /// </summary>
    public class frmImportFromExel : Form
    {
        public int select = 0;
        public DataGridView dataGridView1;
        public DataTable dt;
        public int colCount = 0;
        public string[] col = new string[200];
        public int[] num = new int[10];
        public int AccID = 0, prdID = 0, Cost = 0, Prj = 0;
        public Button btnOK;

        public frmImportFromExel()
        {
            dataGridView1 = new DataGridView();
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.AllowUserToAddRows = false;
            FlowLayoutPanel pnl = new FlowLayoutPanel();
            pnl.Dock = DockStyle.Bottom;
            pnl.Height = 40;
            Button btnOpen = new Button();
            btnOpen.Text = "فتح ملف اكسل";
            btnOpen.AutoSize = true;
            btnOpen.Click += new EventHandler(btnOpen_Click);
            btnOK = new Button();
            btnOK.Text = "موافق";
            btnOK.Click += new EventHandler(btnOK_Click);
            Button btnCancel = new Button();
            btnCancel.Text = "الغاء";
            btnCancel.Click += delegate { Close(); };
            pnl.Controls.AddRange(new Control[] { btnOpen, btnOK, btnCancel });
            Controls.Add(dataGridView1);
            Controls.Add(pnl);
            ClientSize = new Size(800, 480);
            Load += new EventHandler(frmImportFromExel_Load);
            Name = "frmImportFromExel";
            RightToLeft = RightToLeft.Yes;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "استيراد من ملف اكسل";
        }

        private void frmImportFromExel_Load(object sender, EventArgs e)
        {
            select = 0;
            for (int i = 0; i < dataGridView1.Columns.Count && i < col.Length; i++)
                if (col[i] != null) dataGridView1.Columns[i].HeaderText = col[i];
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog open = new OpenFileDialog();
            open.Filter = " ملفات اكسل|*.xlsx;*.xls";
            if (open.ShowDialog() != DialogResult.OK) return;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                Import(ReadExcel(open.FileName));
            }
            catch (Exception ex)
            {
                ImportFailed(ex);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            dataGridView1.EndEdit();
            dt = (DataTable)dataGridView1.DataSource;
            select = 1;
            Close();
        }

        /// <summary>
        /// Adds the sheet's rows to the lines in dataGridView1.
        /// </summary>
        public void Import(DataTable sheet)
        {
            DataTable lines = (DataTable)dataGridView1.DataSource;
            int[] map = new int[colCount];
            bool named = false;
            for (int j = 0; j < colCount; j++)
            {
                map[j] = j < col.Length && !string.IsNullOrEmpty(col[j]) ? sheet.Columns.IndexOf(col[j]) : -1;
                named |= map[j] >= 0;
            }
            if (!named)
                for (int j = 0; j < colCount; j++) map[j] = j < sheet.Columns.Count ? j : -1;
            foreach (DataRow s in sheet.Rows)
            {
                DataRow r = lines.NewRow();
                for (int j = 0; j < colCount; j++)
                    if (map[j] >= 0) SetCell(r, j, s[map[j]], num, AccID, prdID, Cost, Prj);
                lines.Rows.Add(r);
            }
        }

        /// <summary>
        /// Reads the first sheet of an Excel file through the ACE OLE DB provider.
        /// </summary>
        internal static DataTable ReadExcel(string file)
        {
            string format = Path.GetExtension(file).ToLower() == ".xls" ? "Excel 8.0" : "Excel 12.0 Xml";
            using (OleDbConnection cn = ALTENIX.DAL.DataAccessLayer1.NewConnection("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + file + ";Extended Properties='" + format + ";HDR=YES;'"))
            {
                cn.Open();
                string sheet = cn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null).Rows[0][2].ToString().Replace("'", "");
                DataTable t = new DataTable();
                new OleDbDataAdapter("select * from [" + sheet + "]", cn).Fill(t);
                return t;
            }
        }

        internal static void ImportFailed(Exception ex)
        {
            frmOK.get_Ok.lblText.Text = "فشل في عملية تحميل الجدول يرجى المحاولة من جديد مع مراعاة شروط النقل من ملف اكسل\n" + ex.Message;
            frmOK.get_Ok.lblText.ForeColor = Color.Red;
            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmOK.get_Ok.ShowDialog();
        }

        /// <summary>
        /// A number read from a cell, or DBNull when the cell holds no number.
        /// </summary>
        internal static object Number(object value)
        {
            decimal d;
            if (decimal.TryParse(Convert.ToString(value).Trim(), NumberStyles.Any, CultureInfo.CurrentCulture, out d)) return d;
            return DBNull.Value;
        }

        /// <summary>
        /// Puts an imported value into column c of a line: amounts as numbers, codes completed
        /// with their names as the documents do when a code is typed.
        /// </summary>
        internal static void SetCell(DataRow r, int c, object value, int[] num, int AccID, int prdID, int Cost, int Prj)
        {
            string text = Convert.ToString(value).Trim();
            if (c > 0 && Array.IndexOf(num, c) >= 0)
            {
                r[c] = Number(value);
                return;
            }
            r[c] = text;
            if (c == 0 || text == string.Empty) return;
            DataTable found = null;
            if (c == AccID) found = new records().Search_acc_name(text);
            else if (c == prdID) found = new Product().search_get_prd(text);
            else if (c == Cost) found = new Coast().get_coast_search(text);
            else if (c == Prj) found = new Project().get_all_prj_gen_search(text);
            if (found == null || found.Rows.Count != 1) return;
            r[c] = found.Rows[0][0];
            if (c != Prj && c + 1 < r.Table.Columns.Count) r[c + 1] = found.Rows[0][1];
        }
    }
}
