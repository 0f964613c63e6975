using System;
using System.Data;
using System.Linq;

namespace ALTENIX.PL.Account.AccStatment
{
    /// <summary>
    /// The account groups of the aggregate trial balance: the first row (empty) for every group, then
    /// the named groups of the aggregate accounts table (records.get_Acc_group), in its order; the
    /// caller takes the chosen row's number as the group (BL.AccStatment.acc_Mizan_Accembly).
    /// </summary>
    public class frmAccGroup : frmPickList
    {
        public frmAccGroup() : base("مجموعات الحسابات", false, false) { }

        protected override void Fill()
        {
            DataTable groups = new DataTable();
            groups.Columns.Add("المجموعة");
            groups.Rows.Add("");
            // As acc_groups numbers them: each name once, at its first number.
            foreach (string g in new BL.records().get_Acc_group().AsEnumerable().Select(r => r[1].ToString().Trim())
                .Where(g => g != string.Empty).Distinct())
                groups.Rows.Add(g);
            dataGridView1.DataSource = groups;
        }
    }
}
