using System;
using System.Data;

namespace ALTENIX.PL.Account.AccStatment
{
    /// <summary>
    /// كشف حساب (account statement): the journal lines of one account (search.txtAccID) in the period
    /// and filters of the search options, after the balance brought forward, with the running balance
    /// (BL.AccStatment.All_Acc_statment_selected). The main window keeps it in its Accstatment slot;
    /// a report row opens it with AccID, AccName and stat 0 to show that account at once.
    /// </summary>
    public class frmAccStatmentGen : frmSearchReport
    {
        public static frmAccStatmentGen frm;

        public static frmAccStatmentGen get_statment
        {
            get
            {
                if (frm == null || frm.IsDisposed) { frm = new frmAccStatmentGen(); }
                return frm;
            }
        }

        public string AccID = "", AccName = "";
        public int stat = 1;
        public System.Windows.Forms.CheckBox dateWithDetales, chkWithOutLastBalance, chkRows;

        public frmAccStatmentGen() : base("كشف حساب")
        {
            frm = this;
            Name = "frmAccStatmentGen";
            chkWithOutLastBalance = option("بدون رصيد سابق");
            chkRows = option("السطور المؤشرة فقط");
            dateWithDetales = option("التاريخ مع البيان");
            FormClosed += delegate
            {
                if (frm == this) frm = null;
                if (frmMain.frm != null && frmMain.frm.Accstatment == this) frmMain.frm.Accstatment = null;
            };
        }

        protected override bool open_at_once()
        {
            if (stat != 0 || AccID == string.Empty) return false;
            search.txtAccID.Text = AccID;
            search.txtAccName.Text = AccName;
            btnReload_Click(btnReload, EventArgs.Empty);
            return true;
        }

        protected override DataTable load_report()
        {
            caption = "كشف حساب " + search.txtAccID.Text + " " + search.txtAccName.Text;
            BL.AccStatment accstat = new BL.AccStatment();
            return accstat.All_Acc_statment_selected(search.txtAccID.Text, search.DtpSpFrom.Value, search.DtpSpTo.Value,
                search.txtDoc.Text, search.txtDeteles.Text, search.txtAccID1.Text, search.txtMonth.Text, search.txtPrdID.Text,
                search.txtAccBook.Text, search.txtPrj.Text, search.dtpDate.Value, search.txtDebit.Text, search.txtCredit.Text,
                search.txtPrdID1.Text, search.txtDeteles1.Text, search.txtTel.Text, search.txtOpMin.Text, search.txtOpMax.Text,
                search.txtStor.Text, search.txtRak.Text, search.txtStockBook.Text, false, false, "", "",
                search.chkSp.Checked, chkWithOutLastBalance.Checked, chkRows.Checked, search.chkSelectedCost.Checked,
                search.chkDate.Checked, false, dateWithDetales.Checked, false, false, false, false, false, false);
        }
    }
}
