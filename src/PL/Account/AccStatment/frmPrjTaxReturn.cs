using System.Data;
using System.Windows.Forms;

namespace ALTENIX.PL.Account.AccStatment
{
    /// <summary>
    /// نموذج استرداد الضريبة للمشاريع (project tax-refund form): the tax the projects paid, line by line,
    /// on the VAT return's tax account at its rate (BL.Tax.prjTaxReturn reads the period switch chkSp
    /// here through get_Tax; the period and the project come from the search options).
    /// </summary>
    public class frmPrjTaxReturn : frmSearchReport
    {
        public static frmPrjTaxReturn frm;

        public static frmPrjTaxReturn get_Tax
        {
            get
            {
                if (frm == null || frm.IsDisposed) { frm = new frmPrjTaxReturn(); }
                return frm;
            }
        }

        public CheckBox chkSp;

        public frmPrjTaxReturn() : base("نموذج استرداد الضريبة للمشاريع")
        {
            frm = this;
            Name = "frmPrjTaxReturn";
            chkSp = search.chkSp;
            FormClosed += delegate { if (frm == this) frm = null; };
        }

        protected override DataTable load_report()
        {
            BL.Tax tax = new BL.Tax();
            DataTable option = tax.get_Tax_option_in_tax_list();
            return tax.prjTaxReturn(search.DtpSpFrom.Value, search.DtpSpTo.Value, option.Rows[0][0].ToString(),
                option.Rows[0][2].ToString(), search.txtPrj.Text);
        }
    }
}
