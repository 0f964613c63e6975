/*
 * Shows each project's aggregate debit, credit and balance in the shared report window. The
 * constructor adds a "selected projects" switch and a button that opens frmSelectedPrj. It then
 * registers the form in frm so get_prj returns it. load_report, run by the base show button, sends
 * the search options to the BL method with empty strings in two fixed places.
 */
using System.Data;
using System.Windows.Forms;

namespace ALTENIX.PL.Account.AccStatment
{
    /// <summary>
    /// استاذ المشاريع التجميعي (aggregate project ledger): each project's debit, credit and balance in
    /// the search options' period (BL.Project.prj_statment_selected_Assembly reads the period, the day,
    /// the ticked centres and the switch here through get_prj).
    /// </summary>
    public class frmPrjStatmentAssembly : frmSearchReport
    {
        public static frmPrjStatmentAssembly frm;

        public static frmPrjStatmentAssembly get_prj
        {
            get
            {
                // A disposed or missing instance is replaced; otherwise the open one is reused.
                if (frm == null || frm.IsDisposed) { frm = new frmPrjStatmentAssembly(); }
                return frm;
            }
        }

        /// <summary>
        /// Public so the switch can be read through get_prj.
        /// </summary>
        public CheckBox chkSelectAcc;

        public frmPrjStatmentAssembly() : base("استاذ المشاريع التجميعي")
        {
            frm = this;
            Name = "frmPrjStatmentAssembly";
            chkSelectAcc = option("المشاريع المحددة");
            Button btnSelectPrj = new Button();
            btnSelectPrj.Text = "تحديد المشاريع";
            btnSelectPrj.AutoSize = true;
            btnSelectPrj.Click += delegate
            {
                frmSelectedPrj f = new frmSelectedPrj();
                f.ShowDialog();
                // Only a dialog result of select equal to 1 ticks the switch; any other result
                // changes nothing.
                if (f.select == 1) chkSelectAcc.Checked = true;
            };
            // The button goes after the switch, at the end of the bar.
            top.Controls.Add(btnSelectPrj);
            // The handler leaves frm alone if a newer instance has already replaced this one.
            FormClosed += delegate { if (frm == this) frm = null; };
        }

        protected override DataTable load_report()
        {
            // The arguments are positional and must keep prj_statment_selected_Assembly's
            // parameter order.
            return new BL.Project().prj_statment_selected_Assembly(search.txtAccID.Text, search.DtpSpFrom.Value, search.DtpSpTo.Value,
                search.txtDoc.Text, search.txtDeteles.Text, search.txtAccID1.Text, search.txtMonth.Text, search.txtPrdID.Text,
                search.txtAccBook.Text, search.txtPrj.Text, search.dtpDate.Value, search.txtDebit.Text, search.txtCredit.Text,
                search.txtPrdID1.Text, search.txtDeteles1.Text, search.txtTel.Text, search.txtOpMin.Text, search.txtOpMax.Text,
                search.txtStor.Text, search.txtRak.Text, "", search.txtStockBook.Text, "");
        }
    }
}
