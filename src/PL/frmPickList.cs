using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL
{
    /// <summary>
    /// Base of the small list dialogs that documents open to choose a value. Every opening resets
    /// select to 0 and refills dataGridView1 through Fill. OK, Enter or a double-click on a row
    /// sets select to 1 (Pick) and closes; Cancel and Escape close with select left at 0. The
    /// caller then reads dataGridView1.CurrentRow. With a search box, typing refills the list.
    /// With an editable list, the user edits the rows and Save writes them through Save.
    /// </summary>
    public class frmPickList : Form
    {
        public int select = 0;
        public DataGridView dataGridView1;
        public TextBox txtSearch;
        public Button btnOK, btnCancel, btnSave;
        protected FlowLayoutPanel pnlTop, pnlBottom;
        protected bool editable, searchable;
        // Lists the user adds rows to: that many empty rows follow the list when it is edited, as
        // the documents give empty lines (Mono's grid loses what is typed on its own new row).
        protected int emptyRows;

        public frmPickList(string caption, bool search, bool editable)
        {
            this.editable = editable;
            searchable = search;
            dataGridView1 = new DataGridView();
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.MultiSelect = false;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView1.CellDoubleClick += new DataGridViewCellEventHandler(dataGridView1_CellDoubleClick);

            pnlTop = new FlowLayoutPanel();
            pnlTop.Dock = DockStyle.Top;
            pnlTop.AutoSize = true;
            txtSearch = new TextBox();
            txtSearch.Width = 300;
            txtSearch.Visible = search;
            txtSearch.TextChanged += new EventHandler(txtSearch_TextChanged);
            pnlTop.Controls.Add(txtSearch);

            pnlBottom = new FlowLayoutPanel();
            pnlBottom.Dock = DockStyle.Bottom;
            pnlBottom.Height = 40;
            btnOK = button("موافق", btnOK_Click);
            btnCancel = button("الغاء", btnCancel_Click);
            btnSave = button("حفظ", btnSave_Click);

            Controls.Add(dataGridView1);
            Controls.Add(pnlTop);
            Controls.Add(pnlBottom);
            ClientSize = new Size(560, 420);
            KeyPreview = true;
            KeyDown += new KeyEventHandler(frmPickList_KeyDown);
            VisibleChanged += new EventHandler(frmPickList_VisibleChanged);
            MinimizeBox = false;
            Name = GetType().Name;
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = caption;
        }

        Button button(string caption, EventHandler click)
        {
            Button b = new Button();
            b.Text = caption;
            b.Size = new Size(88, 30);
            b.Click += click;
            pnlBottom.Controls.Add(b);
            return b;
        }

        /// <summary>
        /// Fills the list; called on every opening and whenever the search text changes.
        /// </summary>
        protected virtual void Fill() { }

        /// <summary>
        /// Writes the edited rows back (editable lists only).
        /// </summary>
        protected virtual void Save() { }

        /// <summary>
        /// Confirms the current row. A list with no current row cannot be confirmed.
        /// </summary>
        protected virtual void Pick()
        {
            if (dataGridView1.CurrentRow == null || dataGridView1.CurrentRow.IsNewRow) return;
            select = 1;
            Close();
        }

        /// <summary>
        /// Runs on every opening, also when a kept instance is shown again.
        /// </summary>
        private void frmPickList_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible) return;
            select = 0;
            Fill();
            // Fill may decide whether this opening edits the list.
            dataGridView1.ReadOnly = !editable;
            dataGridView1.AllowUserToAddRows = dataGridView1.AllowUserToDeleteRows = editable;
            AddEmptyRows();
            dataGridView1.SelectionMode = editable ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
            btnSave.Visible = editable;
            if (searchable) ActiveControl = txtSearch;
        }

        void AddEmptyRows()
        {
            if (!editable || emptyRows == 0 || !(dataGridView1.DataSource is System.Data.DataTable)) return;
            for (int i = 0; i < emptyRows; i++) ((System.Data.DataTable)dataGridView1.DataSource).Rows.Add();
            dataGridView1.AllowUserToAddRows = false;
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            if (Visible) Fill();
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && !editable) Pick();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            dataGridView1.EndEdit();
            Pick();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            dataGridView1.EndEdit();
            // A row just typed into the new row is added to the list's table only once its edit ends.
            if (dataGridView1.DataSource != null) BindingContext[dataGridView1.DataSource].EndCurrentEdit();
            Save();
            // Mono's grid shows a list bound again under its new row as that new row alone: after saving,
            // the list shows without one (it is back when the list opens again).
            dataGridView1.AllowUserToAddRows = false;
            Fill();
            AddEmptyRows();
        }

        private void frmPickList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
            if (e.KeyCode == Keys.Return && !dataGridView1.IsCurrentCellInEditMode)
            {
                e.Handled = true;
                Pick();
            }
            // Up and down in the search box move through the list.
            if (searchable && txtSearch.Focused && dataGridView1.CurrentRow != null && (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up))
            {
                int r = dataGridView1.CurrentRow.Index + (e.KeyCode == Keys.Down ? 1 : -1);
                if (r >= 0 && r < dataGridView1.Rows.Count) dataGridView1.CurrentCell = dataGridView1[dataGridView1.CurrentCell.ColumnIndex, r];
                e.Handled = true;
            }
        }
    }
}
