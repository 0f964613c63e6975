using System;
using System.Data;
using System.Windows.Forms;

namespace ALTENIX.PL.Account
{
    /// <summary>
    /// جدول ادخال الحسابات التجميعية: the aggregate accounts (groups) the aggregate trial balance sums
    /// by, and each detail account's group. The groups grid lists the table's names by number
    /// (records.get_Acc_group), ten empty rows after them for new ones (Mono's grid loses what is typed
    /// on its own new row); the accounts grid the detail accounts of the filters (records.Acc_group_edit:
    /// the account and those under it, only those without a group, the closing account) with their
    /// group's name. Save writes both (Update_Acc_group, Update_Acc_group_edit) and reads them back.
    /// </summary>
    public partial class frmAccAsmTable : Form
    {
        BL.records acc = new BL.records();

        public frmAccAsmTable()
        {
            InitializeComponent();
            cmbClosing.DataSource = acc.get_acc_closing();
            cmbClosing.DisplayMember = "AccClosing";
            cmbClosing.ValueMember = "AccID";
        }

        private void frmAccAsmTable_Load(object sender, EventArgs e)
        {
            load_groups();
            load_accounts();
        }

        void load_groups()
        {
            DataTable dt = acc.get_Acc_group();
            for (int i = 0; i < 10; i++) dt.Rows.Add();
            dgvGroups.DataSource = dt;
            dgvGroups.Columns[0].ReadOnly = true;
        }

        void load_accounts()
        {
            dgvAcc.DataSource = acc.Acc_group_edit(txtAccID.Text.Trim(), chkNonAsm.Checked,
                cmbClosing.SelectedValue == null ? "" : cmbClosing.SelectedValue.ToString());
            dgvAcc.Columns[0].ReadOnly = dgvAcc.Columns[1].ReadOnly = true;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            load_accounts();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            dgvGroups.EndEdit();
            dgvAcc.EndEdit();
            // A group keeps its number; a name typed on an empty row takes the next one.
            int next = 0, id;
            foreach (DataGridViewRow r in dgvGroups.Rows)
                if (int.TryParse(r.Cells[0].FormattedValue.ToString(), out id)) next = Math.Max(next, id);
            foreach (DataGridViewRow r in dgvGroups.Rows)
            {
                string ID = r.Cells[0].FormattedValue.ToString(), name = r.Cells[1].FormattedValue.ToString();
                if (ID == string.Empty)
                {
                    if (name.Trim() == string.Empty) continue;
                    ID = (++next).ToString();
                }
                acc.Update_Acc_group(ID, name);
            }
            foreach (DataGridViewRow r in dgvAcc.Rows)
                acc.Update_Acc_group_edit(r.Cells[0].FormattedValue.ToString(), r.Cells[2].FormattedValue.ToString().Trim());
            load_groups();
            load_accounts();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmAccAsmTable_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
