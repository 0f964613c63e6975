using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.Account.AccStatment
{
    /// <summary>
    /// The accounts behind one row of the aggregate trial balance: lblAcc carries the caption the
    /// report sets, the grid the accounts of group AccGroup (BL.AccStatment.Mizan_assembly_deteles).
    /// </summary>
    public class frmMizanAsseblyDetels : Form
    {
        public string AccGroup = "";
        public Label lblAcc;
        public DataGridView dataGridView1;

        public frmMizanAsseblyDetels()
        {
            dataGridView1 = new DataGridView();
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.ReadOnly = true;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            lblAcc = new Label();
            lblAcc.Dock = DockStyle.Top;
            lblAcc.Height = 28;
            lblAcc.TextAlign = ContentAlignment.MiddleCenter;
            lblAcc.Font = new Font("Times New Roman", 11, FontStyle.Bold);
            Controls.Add(dataGridView1);
            Controls.Add(lblAcc);
            ClientSize = new Size(800, 480);
            Name = "frmMizanAsseblyDetels";
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "تفاصيل ميزان المراجعة التجميعي";
            Load += delegate { dataGridView1.DataSource = new BL.AccStatment().Mizan_assembly_deteles(AccGroup); };
            // Escape closes it, as it does the report (a dialog has no title bar to close it by without a window manager).
            KeyPreview = true;
            KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) Close(); };
        }
    }
}
