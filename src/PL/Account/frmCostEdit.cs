using System;
using System.Data;
using System.Windows.Forms;

namespace ALTENIX.PL.Account
{
    /// <summary>
    /// The cost-centre card (frmCard): one centre at a time, in code order (Coast.get_coast: 0 code,
    /// 1 name, 2 parent, 3 type, 4 English name, 5 tree id, 6 balance). Edit unlocks the names, Save
    /// writes them through Coast.update_cost1. New opens the add wizard (AddNewCost.frmParent) and
    /// shows the centre it adds; Delete removes a centre check_costID_delete finds nothing against.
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

        /// <summary>
        /// As the cost-centre search's New: the new centre goes under the centre on screen when it is a
        /// general one, else under its parent (get_cost_setting: 2 parent, 4 its name).
        /// </summary>
        protected override void add_record()
        {
            AddNewCost.frmParent frm = new AddNewCost.frmParent();
            if (dt.Rows.Count > 0)
            {
                if (txtType.Text == "حساب عام رئيسي")
                {
                    frm.ID = txtID.Text;
                    frm.Costname = txtCostName.Text;
                }
                if (txtType.Text == "حساب تفصيلي")
                {
                    frm.ID = cst.get_cost_setting(txtID.Text).Rows[0][2].ToString();
                    frm.Costname = cst.get_cost_setting(txtID.Text).Rows[0][4].ToString();
                }
            }
            frm.ShowDialog();
            if (frm.select != 1) return;
            // The wizard has reloaded the cached cards.
            dt = read_list();
            for (int i = 0; i < dt.Rows.Count; i++)
                if (dt.Rows[i][1].ToString() == frm.search) position = i;
            go(position);
        }

        protected override bool delete_record(DataRow r)
        {
            if (cst.check_costID_delete(r[0].ToString()).Rows.Count > 0)
            {
                message("لا يمكن حذف المركز لوجود مراكز فرعية أو حركات عليه\nThe cost centre has sub-centres or entries and can't be deleted");
                return false;
            }
            cst.delete_coast(r[0].ToString());
            return true;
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
