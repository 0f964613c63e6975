using System.Data;
using System.Windows.Forms;

namespace ALTENIX.PL.Account.AccStatment
{
    /// <summary>
    /// أرصدة مراكز الكلفة (cost-centre balances): each centre's debit, credit and balance in the search
    /// options' period (BL.CostStatment.Cost_balance1 reads the period, the day, the ticked centres and
    /// the switches here through get_c_balance).
    /// </summary>
    public class frmCostBalance : frmSearchReport
    {
        public static frmCostBalance frm;

        public static frmCostBalance get_c_balance
        {
            get
            {
                if (frm == null || frm.IsDisposed) { frm = new frmCostBalance(); }
                return frm;
            }
        }

        public CheckBox chKPrj, chkDaman, chkSelectAcc, chkBalnced;

        public frmCostBalance() : base("أرصدة مراكز الكلفة")
        {
            frm = this;
            Name = "frmCostBalance";
            chkBalnced = option("بدون المراكز الصفرية");
            chkDaman = option("شيكات الضمان");
            chkSelectAcc = option("الحسابات المحددة");
            chKPrj = option("المشاريع المحددة");
            FormClosed += delegate { if (frm == this) frm = null; };
        }

        protected override DataTable load_report()
        {
            return new BL.CostStatment().Cost_balance1(search.txtAccID.Text, search.DtpSpFrom.Value, search.DtpSpTo.Value,
                search.txtDoc.Text, search.txtDeteles.Text, search.txtAccID1.Text, search.txtMonth.Text, search.txtPrdID.Text,
                search.txtAccBook.Text, search.txtPrj.Text, search.dtpDate.Value, search.txtDebit.Text, search.txtCredit.Text,
                search.txtPrdID1.Text, search.txtDeteles1.Text, search.txtTel.Text, search.txtOpMin.Text, search.txtOpMax.Text,
                search.txtStor.Text, search.txtRak.Text, search.txtStockBook.Text, "", chkBalnced.Checked, "");
        }
    }
}
