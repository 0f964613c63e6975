using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PLDOC
{
    /// <summary>
    /// Documents (passports, licences, ...) that expire within the company's alarm days (owner row column 7).
    /// Opened from the start-up alarms panel (frmAlarm) inside the main window.
    /// </summary>
    public class frmDocAlarm : Form
    {
        DataGridView dgv;

        public frmDocAlarm()
        {
            dgv = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells, BackgroundColor = Color.White, RowHeadersVisible = false };
            Controls.Add(dgv);
            ClientSize = new Size(760, 420);
            KeyPreview = true;
            KeyDown += delegate (object s, KeyEventArgs e) { if (e.KeyCode == Keys.Escape) Close(); };
            Name = "frmDocAlarm";
            RightToLeft = RightToLeft.Yes;
            ShowIcon = false;
            Text = "تنبيه الوثائق المنتهية";
            Load += delegate
            {
                Cursor.Current = Cursors.WaitCursor;
                DataTable owner = new ALTENIX.BL.Gen().get_owner();
                dgv.DataSource = new ALTENIX.BL.Docquerey().Doc_alarm(owner.Rows[0][7].ToString());
            };
        }
    }
}
