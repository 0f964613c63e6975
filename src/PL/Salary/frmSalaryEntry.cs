using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace ALTENIX.PL.Salary
{
    /// <summary>
    /// Shows a generated journal entry before it is saved: the payroll entry, the distribution of
    /// overheads to projects, the currency-difference settlement and the point-of-sale entry hand
    /// it their lines in dt (0 debit, 1 credit, 2 account, 3 account name, then the line's other
    /// columns) and a heading in lblAcc. The totals of debit and credit and their difference are
    /// shown under the lines. It writes nothing: the caller saves the entry itself.
    /// </summary>
    public class frmSalaryEntry : Form
    {
        public DataTable dt = new DataTable();
        /// <summary>Set by the currency-difference settlement, whose lines carry currency columns.</summary>
        public bool crnProsess = false;
        public Label lblAcc;
        public DataGridView dataGridView1;
        public Label lblDebit, lblCredit, lblDiff;
        public Button btnClose;

        public frmSalaryEntry(string title)
        {
            lblAcc = new Label();
            lblAcc.Dock = DockStyle.Top;
            lblAcc.Height = 32;
            lblAcc.TextAlign = ContentAlignment.MiddleCenter;
            lblAcc.Font = new Font(Font.FontFamily, 11, FontStyle.Bold);
            dataGridView1 = new DataGridView();
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.ReadOnly = true;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            FlowLayoutPanel pnl = new FlowLayoutPanel();
            pnl.Dock = DockStyle.Bottom;
            pnl.Height = 40;
            lblDebit = total(pnl);
            lblCredit = total(pnl);
            lblDiff = total(pnl);
            btnClose = new Button();
            btnClose.Text = "اغلاق";
            btnClose.Size = new Size(88, 30);
            btnClose.Click += new EventHandler(btnClose_Click);
            pnl.Controls.Add(btnClose);
            Controls.Add(dataGridView1);
            Controls.Add(lblAcc);
            Controls.Add(pnl);
            ClientSize = new Size(900, 520);
            KeyPreview = true;
            KeyDown += new KeyEventHandler(frmSalaryEntry_KeyDown);
            VisibleChanged += new EventHandler(frmSalaryEntry_VisibleChanged);
            MinimizeBox = false;
            Name = "frmSalaryEntry";
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = title;
        }

        static Label total(FlowLayoutPanel pnl)
        {
            Label l = new Label();
            l.AutoSize = false;
            l.Size = new Size(220, 30);
            l.TextAlign = ContentAlignment.MiddleCenter;
            l.BorderStyle = BorderStyle.Fixed3D;
            pnl.Controls.Add(l);
            return l;
        }

        static decimal amount(object v)
        {
            decimal d;
            return decimal.TryParse(Convert.ToString(v), NumberStyles.Any, CultureInfo.InvariantCulture, out d) ? d : 0;
        }

        /// <summary>Each opening shows the dt the caller set last (a kept instance is shown again).</summary>
        private void frmSalaryEntry_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible) return;
            dataGridView1.DataSource = dt;
            decimal debit = 0, credit = 0;
            if (dt != null && dt.Columns.Count > 1)
                foreach (DataRow r in dt.Rows)
                {
                    debit += amount(r[0]);
                    credit += amount(r[1]);
                }
            lblDebit.Text = "مجموع المدين: " + debit.ToString("#,0.##");
            lblCredit.Text = "مجموع الدائن: " + credit.ToString("#,0.##");
            lblDiff.Text = "الفرق: " + (debit - credit).ToString("#,0.##");
            lblDiff.ForeColor = debit == credit ? Color.Black : Color.Red;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmSalaryEntry_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }
    }
}
