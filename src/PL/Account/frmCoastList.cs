using System;
using System.Data;
using System.Windows.Forms;

namespace ALTENIX.PL.Account
{
    /// <summary>
    /// جدول مراكز الكلفة (the cost-centres table): every centre (those under txtCostID when given) with
    /// its parent, type and the debit, credit and balance of its journal lines and those of the centres
    /// under it, in the search options' period and filters (BL.Coast.cost_list reads the period, the
    /// day, the ticked centres and the switches here through get_c_balance). The totals count the
    /// detail centres, which the main centres sum.
    /// </summary>
    public class frmCoastList : AccStatment.frmSearchReport
    {
        public static frmCoastList frm;

        public static frmCoastList get_c_balance
        {
            get
            {
                if (frm == null || frm.IsDisposed) { frm = new frmCoastList(); }
                return frm;
            }
        }

        public CheckBox chKPrj, chkDaman, chkSelectAcc;
        public TextBox txtCostID;

        public frmCoastList() : base("جدول مراكز الكلفة")
        {
            frm = this;
            Name = "frmCoastList";
            print_button();
            Label l = new Label();
            l.Text = "مركز الكلفة";
            l.AutoSize = true;
            l.Margin = new Padding(6, 8, 6, 0);
            top.Controls.Add(l);
            txtCostID = new TextBox();
            txtCostID.Width = 90;
            top.Controls.Add(txtCostID);
            chkDaman = option("بدون شيكات الضمان");
            chkSelectAcc = option("الحسابات المحددة");
            chKPrj = option("المشاريع المحددة");
        }

        protected override DataTable load_report()
        {
            return new BL.Coast().cost_list(search.txtAccID.Text, search.DtpSpFrom.Value, search.DtpSpTo.Value, search.txtDoc.Text,
                search.txtDeteles.Text, search.txtAccID1.Text, search.txtMonth.Text, search.txtPrdID.Text, search.txtAccBook.Text,
                search.txtPrj.Text, search.dtpDate.Value, search.txtDebit.Text, search.txtCredit.Text, search.txtPrdID1.Text,
                search.txtDeteles1.Text, search.txtTel.Text, search.txtOpMin.Text, search.txtOpMax.Text, search.txtStor.Text,
                search.txtRak.Text, search.txtStockBook.Text, txtCostID.Text);
        }

        protected override string totals(DataTable dt)
        {
            double debit = 0, credit = 0;
            foreach (DataRow r in dt.Rows)
                if (r["النوع"].ToString() == "حساب تفصيلي")
                {
                    debit += Convert.ToDouble(r["مدين"]);
                    credit += Convert.ToDouble(r["دائن"]);
                }
            return "    مجموع المدين " + debit.ToString("#,0.00") + "    مجموع الدائن " + credit.ToString("#,0.00")
                + "    الرصيد " + (debit - credit).ToString("#,0.00");
        }
    }
}
