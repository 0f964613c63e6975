using System;
using System.Data;
using System.Windows.Forms;

namespace ALTENIX.PL.Account
{
    /// <summary>
    /// The cost-centre card (frmCard): one centre at a time, in code order (Coast.get_coast: 0 code,
    /// 1 name, 2 parent, 3 type, 4 English name, 5 tree id, 6 balance). Edit unlocks the names, Save
    /// writes them through Coast.update_cost1.
    /// </summary>
    public class frmCostEdit : frmCard
    {
        TextBox txtID, txtCostName, txtEnName, txtType, txtRoot, txtBalance;
        BL.Coast cst = new BL.Coast();

        public frmCostEdit() : base("frmCostEdit", "بطاقة مركز كلفة", 110)
        {
            txtID = field("رمز المركز", 0, 0);
            txtType = field("النوع", 1, 0);
            txtCostName = field("اسم المركز", 0, 1);
            txtEnName = field("الاسم الانكليزي", 1, 1);
            txtRoot = field("المركز الرئيسي", 0, 2);
            txtBalance = field("الرصيد", 1, 2);
            editable = new TextBox[] { txtCostName, txtEnName };
        }

        protected override DataTable read_list() { return cst.get_coast(); }

        protected override void show_record(DataRow r)
        {
            txtID.Text = r[0].ToString();
            txtCostName.Text = r[1].ToString();
            txtRoot.Text = r[2].ToString();
            txtType.Text = r[3].ToString();
            txtEnName.Text = r[4].ToString();
            txtBalance.Text = r[6].ToString();
        }

        protected override bool save_record(DataRow r)
        {
            if (txtCostName.Text.Trim() == string.Empty)
            {
                message("يجب ادخال اسم المركز\nYou must enter the cost centre name");
                return false;
            }
            int treeID = Convert.ToInt32(r[5]);
            if (cst.check_name1(txtCostName.Text, treeID).Rows.Count > 0)
            {
                message("اسم المركز مستخدم لمركز اخر\nThe cost centre name is already used");
                return false;
            }
            cst.update_cost1(r[0].ToString(), txtCostName.Text, r[3].ToString(), treeID, r[2].ToString(), txtEnName.Text);
            return true;
        }
    }
}
