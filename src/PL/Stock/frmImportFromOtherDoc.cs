using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// Takes the lines of another document into the calling voucher. The caller sets DocName to
    /// its own document ("Sales", "RSales", "Purchase", "RPurchase"); the user picks the kind of
    /// the source document and types its key (the Doc shown on it). After OK select is 1 and dt
    /// holds the source's lines in the columns of the caller's grid (its own lines table read
    /// empty), copied by position: the four documents' grids share their first columns.
    /// </summary>
    public class frmImportFromOtherDoc : Form
    {
        public string DocName = "";
        public DataTable dt = new DataTable();
        public int select = 0;
        public ComboBox cmbDocType;
        public TextBox txtDoc;
        Button btnOK, btnCancel;

        static readonly string[] kinds = { "Sales", "RSales", "Purchase", "RPurchase" };

        public frmImportFromOtherDoc()
        {
            Label lblType = new Label();
            lblType.Text = "نوع المستند";
            lblType.Location = new Point(250, 18);
            lblType.Width = 100;
            cmbDocType = new ComboBox();
            cmbDocType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbDocType.Items.AddRange(new object[] { "فاتورة مبيع", "مرتجع مبيع", "فاتورة شراء", "مرتجع شراء" });
            cmbDocType.SelectedIndex = 0;
            cmbDocType.Location = new Point(12, 15);
            cmbDocType.Width = 230;
            Label lblDoc = new Label();
            lblDoc.Text = "رقم المستند";
            lblDoc.Location = new Point(250, 50);
            lblDoc.Width = 100;
            txtDoc = new TextBox();
            txtDoc.Location = new Point(12, 47);
            txtDoc.Width = 230;
            btnOK = new Button();
            btnOK.Text = "موافق";
            btnOK.Location = new Point(154, 84);
            btnOK.Size = new Size(88, 30);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel = new Button();
            btnCancel.Text = "الغاء";
            btnCancel.Location = new Point(60, 84);
            btnCancel.Size = new Size(88, 30);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(360, 126);
            Controls.AddRange(new Control[] { lblType, cmbDocType, lblDoc, txtDoc, btnOK, btnCancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "استيراد من مستند آخر";
        }

        /// <summary>
        /// The internal id of document doc of kind, or null when there is none.
        /// </summary>
        static string find_doc(string kind, string doc)
        {
            DocumentBrows brows = new DocumentBrows();
            DataTable found;
            switch (kind)
            {
                case "Sales": found = brows.serach_sales_doc(doc); break;
                case "RSales": found = brows.search_Sreturn_doc(doc); break;
                case "Purchase": found = brows.search_pruch_doc(doc); break;
                default: found = brows.search_Preturn_doc(doc); break;
            }
            return found.Rows.Count == 0 ? null : found.Rows[0][0].ToString();
        }

        /// <summary>
        /// The lines of the document with internal id of kind, as that document's grid shows them.
        /// </summary>
        static DataTable get_lines(string kind, string id)
        {
            switch (kind)
            {
                case "Sales": return new Sales().get_last_sales_deteles(id, Properties.Settings.Default.language);
                case "RSales": return new Sreturn().get_last_Sreturn_deteles(id);
                case "Purchase": return new Pruch().get_last_pruch_deteles(id);
                default: return new Preturn().get_last_Preturn_deteles(id);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string id = find_doc(kinds[cmbDocType.SelectedIndex], txtDoc.Text.Trim());
            if (id == null)
            {
                frmOK.get_Ok.lblText.Text = "المستند غير موجود";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            DataTable src = get_lines(kinds[cmbDocType.SelectedIndex], id);
            // The caller's lines table for no document: its columns, no rows.
            dt = get_lines(Array.IndexOf(kinds, DocName) < 0 ? kinds[cmbDocType.SelectedIndex] : DocName, "0").Clone();
            foreach (DataRow row in src.Rows)
            {
                DataRow n = dt.NewRow();
                for (int c = 0; c < dt.Columns.Count && c < src.Columns.Count; c++)
                {
                    try { n[c] = row[c]; }
                    catch { }   // a value the caller's column cannot hold stays empty
                }
                dt.Rows.Add(n);
            }
            select = 1;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            select = 0;
            Close();
        }
    }
}
