using System.Data;
using System.Windows.Forms;
using ALTENIX.PL.Account.AccStatment;

namespace ALTENIX.PL.StockStatment
{
    /// <summary>
    /// حركة نقاط العملاء: the points each posted sales invoice earned and spent, with the customer's
    /// balance after it (BL.Sales.getPointAct), of the search options' customer and month and the
    /// period when chkDate is ticked (the BL reads it here through get_all_dely); with the totals. A
    /// double-click on a row opens its invoice.
    /// </summary>
    public class frmPointHistory : frmSearchReport
    {
        public static frmPointHistory frm;

        public static frmPointHistory get_all_dely
        {
            get
            {
                if (frm == null || frm.IsDisposed) { frm = new frmPointHistory(); }
                return frm;
            }
        }

        public CheckBox chkDate;

        public frmPointHistory() : base("حركة نقاط العملاء")
        {
            frm = this;
            Name = "frmPointHistory";
            chkDate = search.chkSp;
            print_button();
            open_documents();
        }

        protected override DataTable load_report()
        {
            return new BL.Sales().getPointAct(search.txtAccID.Text, search.DtpSpFrom.Value, search.DtpSpTo.Value, search.txtMonth.Text);
        }

        protected override string totals(DataTable dt)
        {
            double earned = sum(dt, "النقاط المكتسبة"), spent = sum(dt, "النقاط المستخدمة");
            return "    النقاط المكتسبة " + earned + "    النقاط المستخدمة " + spent + "    الصافي " + (earned - spent);
        }
    }
}
