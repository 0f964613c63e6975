using System;
using System.Data;
using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL
{
    /// <summary>
    /// Base of the document book dialogs (as frmPayNotBook and frmSreturnBook): the books of one
    /// document type, 0 number, 1 name, 2 first document number (books without numbering, as the
    /// claims, have only the first two). The 256 books are created empty the first time. The list
    /// opens on the book kept in the given setting, and the current book is kept there again on
    /// closing. Edit lets names and first numbers be changed and Save writes them, the current row
    /// kept; OK after Edit writes them too. OK accepts only
    /// a book with a name and a first number, remembers it as the chosen book of its kind
    /// (select_books), sets select to 1 and closes; the caller reads Cells[0], [1] and [2].
    /// Each book names its procedures (get, create, update) and its kind.
    /// </summary>
    public class frmDocBook : frmPickList
    {
        readonly string kind, setting;
        readonly Func<DataTable> get;
        readonly Action<int, string, string> create, update;
        int saved = -1;
        EinvoiceCls Einvoice = new EinvoiceCls();

        public frmDocBook(string caption, string kind, string setting, Func<DataTable> get,
            Action<int, string, string> create, Action<int, string, string> update)
            : base(caption, false, false)
        {
            this.kind = kind;
            this.setting = setting;
            this.get = get;
            this.create = create;
            this.update = update;
            Button btnEdit = new Button();
            btnEdit.Text = "تعديل";
            btnEdit.Size = btnOK.Size;
            btnEdit.Click += new EventHandler(btnEdit_Click);
            pnlBottom.Controls.Add(btnEdit);
            FormClosing += new FormClosingEventHandler(frmDocBook_FormClosing);
        }

        bool numbered { get { return dataGridView1.Columns.Count > 2; } }

        protected override void Fill()
        {
            editable = false;
            if (get().Rows.Count == 0)
                for (int i = 0; i < 256; i++) create(i, "", "");
            dataGridView1.DataSource = get();
            foreach (DataGridViewColumn c in dataGridView1.Columns) c.SortMode = DataGridViewColumnSortMode.NotSortable;
            if (numbered && Einvoice.IsDocStartFromOne()) dataGridView1.Columns[2].Visible = false;
            if (saved >= 0)
            {
                dataGridView1.CurrentCell = dataGridView1.Rows[saved].Cells[0];
                saved = -1;
                return;
            }
            if (setting == null) return;
            foreach (DataGridViewRow r in dataGridView1.Rows)
                if (!r.IsNewRow && r.Cells[0].Value.ToString() == (string)Properties.Settings.Default[setting])
                {
                    dataGridView1.CurrentCell = r.Cells[0];
                    break;
                }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            editable = true;
            dataGridView1.ReadOnly = false;
            dataGridView1.Columns[0].ReadOnly = true;
            btnSave.Visible = true;
        }

        /// <summary>
        /// A book given a name without a first number starts at 1.
        /// </summary>
        protected override void Save()
        {
            foreach (DataGridViewRow r in dataGridView1.Rows)
            {
                string start = numbered ? r.Cells[2].FormattedValue.ToString().Trim() : "";
                if (numbered && r.Cells[1].FormattedValue.ToString().Trim() != string.Empty && start == string.Empty)
                    r.Cells[2].Value = start = "1";
                update(Convert.ToInt32(r.Cells[0].Value), r.Cells[1].FormattedValue.ToString().Trim(), start);
            }
            btnSave.Visible = false;
            dataGridView1.ReadOnly = true;
            if (dataGridView1.CurrentRow != null) saved = dataGridView1.CurrentRow.Index;
        }

        protected override void Pick()
        {
            if (dataGridView1.CurrentRow == null) return;
            // Names typed after Edit are written before the book is chosen.
            if (btnSave.Visible) Save();
            saved = -1;
            DataGridViewRow r = dataGridView1.CurrentRow;
            if (r.Cells[1].FormattedValue.ToString() == string.Empty || numbered && r.Cells[2].FormattedValue.ToString() == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "تعذر اختيار الدفتر المحدد";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            // As in the first books: a first number that is not a whole number closes the dialog
            // with nothing chosen.
            try
            {
                if (kind != null)
                    new Gen().select_books(kind, Convert.ToInt32(r.Cells[0].Value), r.Cells[1].Value.ToString(),
                        numbered ? Convert.ToInt32(r.Cells[2].Value.ToString()) : 1);
            }
            catch
            {
                Close();
                return;
            }
            base.Pick();
        }

        private void frmDocBook_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (setting == null || dataGridView1.CurrentRow == null) return;
            Properties.Settings.Default[setting] = dataGridView1.CurrentRow.Cells[0].Value.ToString();
            Properties.Settings.Default.Save();
        }
    }
}
