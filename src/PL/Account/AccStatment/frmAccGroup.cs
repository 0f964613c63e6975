using System.Data;

namespace ALTENIX.PL.Account.AccStatment
{
    /// <summary>
    /// The account groups of the aggregate trial balance: the first row (empty) for every group, then
    /// the groups the account cards name, in order; the caller takes the chosen row's number as the
    /// group (BL.AccStatment.acc_Mizan_Accembly).
    /// </summary>
    public class frmAccGroup : frmPickList
    {
        public frmAccGroup() : base("مجموعات الحسابات", false, false) { }

        protected override void Fill()
        {
            DataTable groups = new DataTable();
            groups.Columns.Add("المجموعة");
            groups.Rows.Add("");
            DataTable acc = new BL.AccStatment().acc_list_selected("");
            if (acc.Columns.Contains("AccGroup"))
            {
                DataView v = new DataView(acc, "AccGroup IS NOT NULL AND AccGroup <> ''", "AccGroup", DataViewRowState.CurrentRows);
                foreach (DataRow r in v.ToTable(true, "AccGroup").Rows) groups.Rows.Add(r[0]);
            }
            dataGridView1.DataSource = groups;
        }
    }
}
