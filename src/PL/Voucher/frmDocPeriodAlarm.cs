/*
 * Shows the periodic documents whose next period has come, read from Gen.DocPeriodAlarm into a
 * read-only grid that fills the window; the grid is filled on Load.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.Voucher
{
    /// <summary>
    /// Periodic documents (DocPeriodAcive) whose next period has come.
    /// Opened from the start-up alarms panel (frmAlarm) inside the main window.
    /// </summary>
    public class frmDocPeriodAlarm : Form
    {
        DataGridView dgv;

        public frmDocPeriodAlarm()
        {
            // Rows can't be added or deleted in the grid, and columns size to their cells.
            dgv = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells, BackgroundColor = Color.White, RowHeadersVisible = false };
            Controls.Add(dgv);
            ClientSize = new Size(760, 420);
            KeyPreview = true;
            // KeyPreview lets Escape reach the form even while the grid has focus.
            KeyDown += delegate (object s, KeyEventArgs e) { if (e.KeyCode == Keys.Escape) Close(); };
            Name = "frmDocPeriodAlarm";
            RightToLeft = RightToLeft.Yes;
            ShowIcon = false;
            Text = "تنبيه المستندات الدورية";
            Load += delegate
            {
                // The wait cursor shows while the alarm rows are read.
                Cursor.Current = Cursors.WaitCursor;
                dgv.DataSource = new ALTENIX.BL.Gen().DocPeriodAlarm();
            };
        }
    }
}
