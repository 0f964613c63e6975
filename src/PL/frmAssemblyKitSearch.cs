using System;
using System.Data;
using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL
{
    /// <summary>
    /// Assembly kit picker: the kits (get_last_Assembly_kt_no: id, name, remarks) above the lines
    /// of the current kit (get_last_assembly_kit_deteles, laid out like a document line: item code
    /// in column 1, name, unit, quantities, price). When select is 1, dt holds the chosen kit's
    /// lines for the caller to copy into its document.
    /// </summary>
    public class frmAssemblyKitSearch : frmPickList
    {
        public DataTable dt = new DataTable();
        DataGridView dgvLines;
        AssemblyKit kit = new AssemblyKit();

        public frmAssemblyKitSearch() : base("المجموعات التجميعية", false, false)
        {
            dgvLines = new DataGridView();
            dgvLines.Dock = DockStyle.Bottom;
            dgvLines.Height = 170;
            dgvLines.ReadOnly = true;
            dgvLines.AllowUserToAddRows = false;
            dgvLines.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            Controls.Add(dgvLines);
            dgvLines.BringToFront();
            dataGridView1.BringToFront();
            dataGridView1.SelectionChanged += new EventHandler(dataGridView1_SelectionChanged);
        }

        protected override void Fill()
        {
            dataGridView1.DataSource = kit.get_last_Assembly_kt_no();
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            if (!Visible || dataGridView1.CurrentRow == null) return;
            dt = kit.get_last_assembly_kit_deteles(dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString(), Properties.Settings.Default.language);
            dgvLines.DataSource = dt;
        }

        protected override void Pick()
        {
            if (dataGridView1.CurrentRow == null) return;
            dt = kit.get_last_assembly_kit_deteles(dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString(), Properties.Settings.Default.language);
            base.Pick();
        }
    }
}
