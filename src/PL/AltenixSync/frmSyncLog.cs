/*
 * Shows two read-only grids, one above the other, each under a caption docked above it. The caller
 * sets LicNo before showing the form, because both queries run once, in the Load handler, with
 * whatever LicNo holds at that moment. Changing LicNo later does not refresh the grids.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.AltenixSync
{
    /// <summary>
    /// The synchronisation log of licence LicNo kept in the cloud: the files it sent (getSyncLog)
    /// and the files sent to it (getSyncLogIn).
    /// </summary>
    public class frmSyncLog : Form
    {
        public string LicNo = "";
        AltenixSyncCls syn = new AltenixSyncCls();
        DataGridView dgvOut, dgvIn;

        public frmSyncLog()
        {
            dgvOut = grid();
            dgvIn = grid();
            SplitContainer split = new SplitContainer();
            split.Dock = DockStyle.Fill;
            split.Orientation = Orientation.Horizontal;
            // The grid is added before its caption. With docking, the later-added label takes the
            // top edge first, and the Fill grid takes what remains.
            split.Panel1.Controls.Add(dgvOut);
            split.Panel1.Controls.Add(caption("السجلات المرسلة"));
            split.Panel2.Controls.Add(dgvIn);
            split.Panel2.Controls.Add(caption("السجلات الواردة"));
            Controls.Add(split);
            ClientSize = new Size(700, 480);
            Font = new Font("Times New Roman", 11.25F, FontStyle.Bold);
            Name = "frmSyncLog";
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "سجلات مزامنة الرخصة";
            Load += delegate
            {
                dgvOut.DataSource = syn.getSyncLog(LicNo);
                dgvIn.DataSource = syn.getSyncLogIn(LicNo);
            };
        }

        /// <summary>
        /// Builds a read-only grid with no placeholder row and with columns sharing the width; both
        /// logs use it.
        /// </summary>
        static DataGridView grid()
        {
            DataGridView g = new DataGridView();
            g.Dock = DockStyle.Fill;
            g.ReadOnly = true;
            g.AllowUserToAddRows = false;
            g.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            return g;
        }

        static Label caption(string text)
        {
            Label l = new Label();
            l.Dock = DockStyle.Top;
            l.Text = text;
            return l;
        }
    }
}
