using System;
using System.Data;
using System.Windows.Forms;

namespace ALTENIX.PL.Account
{
    /// <summary>
    /// The account card (frmCard): one account of the chart at a time, in code order
    /// (records.Search_acc_record). Opened with mode 1 at position, or on account ID (goToEdit 1: the
    /// new account of the add wizard, ready to edit). Edit unlocks the fields, Save writes them back
    /// through records.Update_record, the account's other fields unchanged. New opens the add wizard
    /// (AddNewAcc.frmParent, from the account records) and shows the account it adds; Delete removes
    /// an account that has no accounts under it and no journal lines.
    /// </summary>
    public class frmAccountRecords : frmCard
    {
        public int goToEdit = 0;
        public string ID = "";
        TextBox txtID, txtAccName, txtEnName, txtType, txtRoot, txtNature, txtAccCat, txtTel, txtEmail, txtAddress,
            txtTaxNo, txtBankNo, txtRemarks, txtBalance;
        BL.records acc = new BL.records();

        public frmAccountRecords() : base("frmAccountRecords", "بطاقة حساب", 220)
        {
            txtID = field("رمز الحساب", 0, 0);
            txtType = field("النوع", 1, 0);
            txtAccName = field("اسم الحساب", 0, 1);
            txtEnName = field("الاسم الانكليزي", 1, 1);
            txtRoot = field("الحساب الرئيسي", 0, 2);
            txtBalance = field("الرصيد", 1, 2);
            txtNature = field("طبيعة الحساب", 0, 3);
            txtAccCat = field("التصنيف", 1, 3);
            txtTel = field("الهاتف", 0, 4);
            txtEmail = field("البريد الالكتروني", 1, 4);
            txtAddress = field("العنوان", 0, 5);
            txtTaxNo = field("الرقم الضريبي", 1, 5);
            txtBankNo = field("رقم الحساب البنكي", 0, 6);
            txtRemarks = field("ملاحظات", 1, 6);
            editable = new TextBox[] { txtAccName, txtEnName, txtNature, txtAccCat, txtTel, txtEmail, txtAddress, txtTaxNo, txtBankNo, txtRemarks };
            Load += delegate { if (goToEdit == 1) set_edit(true); };
        }

        protected override DataTable read_list() { return acc.Search_acc_record(); }

        protected override int start_position()
        {
            if (ID == string.Empty) return base.start_position();
            for (int i = 0; i < dt.Rows.Count; i++)
                if (dt.Rows[i]["AccID"].ToString() == ID) position = i;
            return position;
        }

        protected override void show_record(DataRow r)
        {
            txtID.Text = r["AccID"].ToString();
            txtAccName.Text = r["AccName"].ToString();
            txtEnName.Text = r["EnName"].ToString();
            txtType.Text = r["Type"].ToString();
            txtRoot.Text = r["AccRoot"].ToString();
            txtNature.Text = r["Nature"].ToString();
            txtAccCat.Text = r["AccCat"].ToString();
            txtTel.Text = r["Tel"].ToString();
            txtEmail.Text = r["Email"].ToString();
            txtAddress.Text = r["Adrees"].ToString();
            txtTaxNo.Text = r["TaxNo"].ToString();
            txtBankNo.Text = r["BankNo"].ToString();
            txtRemarks.Text = r["Remarks"].ToString();
            txtBalance.Text = r["Balance"].ToString();
        }

        /// <summary>
        /// As the account search's New: the new account goes under the account on screen when it is a
        /// general one, else under its parent, with its final account, category, nature and group. The
        /// wizard, opened from the account records, leaves the new account's code (txtID), select and
        /// GotoEdit to the card.
        /// </summary>
        protected override void add_record()
        {
            AddNewAcc.frmParent frm = new AddNewAcc.frmParent();
            frm.FromAccRecord = 1;
            DataTable setting = dt.Rows.Count > 0 ? acc.get_record_setting(txtID.Text) : new DataTable();
            if (setting.Rows.Count > 0)
            {
                if (setting.Rows[0][9].ToString() == "حساب تفصيلي")
                {
                    frm.ID = setting.Rows[0][4].ToString();
                    frm.name = setting.Rows[0][5].ToString();
                }
                if (setting.Rows[0][9].ToString() == "حساب عام رئيسي")
                {
                    frm.ID = txtID.Text;
                    frm.name = txtAccName.Text;
                }
                frm.final = setting.Rows[0][3].ToString();
                frm.cat = setting.Rows[0][2].ToString();
                frm.nature = setting.Rows[0][1].ToString();
                frm.AccGroup = setting.Rows[0][10].ToString();
            }
            frm.ShowDialog();
            if (frm.select != 1) return;
            // The wizard has reloaded the cached cards.
            ID = frm.txtID;
            dt = read_list();
            go(start_position());
            if (frm.GotoEdit == 1) set_edit(true);
        }

        /// <summary>
        /// An account with accounts under it (check_Parent) or with journal lines (check_accID_delete, by
        /// its tree id) stays, as in the accounts table's delete.
        /// </summary>
        protected override bool delete_record(DataRow r)
        {
            if (acc.check_Parent(r["AccID"].ToString()).Rows.Count > 0 || acc.check_accID_delete(r["TreeID"].ToString()).Rows.Count > 0)
            {
                message("لا يمكن حذف الحساب لوجود حسابات فرعية أو حركات عليه\nThe account has sub-accounts or entries and can't be deleted");
                return false;
            }
            acc.delete_record(r["AccID"].ToString());
            return true;
        }

        protected override bool save_record(DataRow r)
        {
            if (txtAccName.Text.Trim() == string.Empty)
            {
                message("يجب ادخال اسم الحساب\nYou must enter the account name");
                return false;
            }
            int treeID = Convert.ToInt32(r["TreeID"]);
            if (acc.check_accname_to_update(txtAccName.Text, treeID).Rows.Count > 0)
            {
                message("اسم الحساب مستخدم لحساب اخر\nThe account name is already used");
                return false;
            }
            acc.Update_record(r["AccID"].ToString(), txtAccName.Text, r["Type"].ToString(), r["Closing"].ToString(),
                txtAccCat.Text, txtNature.Text, txtRemarks.Text, txtTel.Text, txtEmail.Text, txtAddress.Text, treeID,
                r["AccRoot"].ToString(), r["NextFinal"].ToString(), r["chkAlarm"].ToString(), r["AccID"].ToString(),
                txtBankNo.Text, r["BankNo1"].ToString(), txtTaxNo.Text, txtEnName.Text,
                r["IncludeTax"] != DBNull.Value && Convert.ToBoolean(r["IncludeTax"]),
                r["DebitLimt"].ToString(), r["CreditLimt"].ToString(), r["AccGroup"].ToString(), r["AccBarcode"].ToString(),
                r["AccBarcode1"].ToString(), r["StatementRpt"].ToString(), r["SalesRpt"].ToString(), r["PurshasRpt"].ToString(),
                r["DueDayValue"].ToString(), r["Remarks2"].ToString(), r["StatementRptFS"].ToString(), r["SalesRptFS"].ToString(),
                r["PurshasRptFS"].ToString(), r["Beneficiary"].ToString());
            return true;
        }
    }
}
