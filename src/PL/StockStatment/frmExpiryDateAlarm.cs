using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.StockStatment
{
    /// <summary>
    /// Items in stock whose expiry date falls within the expiry alarm days (owner row column 22).
    /// Opened from the start-up alarms panel (frmAlarm) inside the main window.
    /// </summary>
    public class frmExpiryDateAlarm : Form
    {
        DataGridView dgv;

        public frmExpiryDateAlarm()
        {
            dgv = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells, BackgroundColor = Color.White, RowHeadersVisible = false };
            Controls.Add(dgv);
            ClientSize = new Size(760, 420);
            KeyPreview = true;
            KeyDown += delegate (object s, KeyEventArgs e) { if (e.KeyCode == Keys.Escape) Close(); };
            Name = "frmExpiryDateAlarm";
            RightToLeft = RightToLeft.Yes;
            ShowIcon = false;
            Text = "تنبيه انتهاء صلاحية المواد";
            Load += delegate
            {
                Cursor.Current = Cursors.WaitCursor;
                DataTable owner = new ALTENIX.BL.Gen().get_owner();
                dgv.DataSource = new ALTENIX.BL.StockStatment().ExpiryDate_list_alarm(owner.Rows[0][22].ToString());
            };
        }
    }
}
