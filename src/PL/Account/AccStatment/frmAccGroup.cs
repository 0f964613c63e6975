using System;
using System.Data;
using System.Linq;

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
            // In the database's order (code points), as acc_Mizan_Accembly numbers them.
            if (acc.Columns.Contains("AccGroup"))
                foreach (string g in acc.AsEnumerable().Select(r => r["AccGroup"].ToString()).Where(g => g != string.Empty)
                    .Distinct().OrderBy(g => g, StringComparer.Ordinal))
                    groups.Rows.Add(g);
            dataGridView1.DataSource = groups;
        }
    }
}
