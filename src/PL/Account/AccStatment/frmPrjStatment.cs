/*
 * Shows the analytical project ledger in the shared report window. The constructor adds three
 * switches and a project-selection button to the base bar, and registers the form in frm for
 * get_prj. When the dialog returns with select equal to 1, the "selected projects" switch is
 * ticked. load_report passes the search options to the BL method, with empty strings in its
 * twenty-first and twenty-third places.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ALTENIX.PL.Account.AccStatment
{
    /// <summary>
    /// استاذ المشاريع التحليلي (analytical project ledger): the journal lines of the projects in the
    /// search options' period, with the running balance (BL.Project.prj_statment_selected reads the
    /// period, the day, the ticked centres and the switches here through get_prj).
    /// </summary>
    public class frmPrjStatment : frmSearchReport
    {
        public static frmPrjStatment frm;

        public static frmPrjStatment get_prj
        {
            get
            {
                // The instance is rebuilt when missing or disposed; closing a shown form disposes
                // it.
                if (frm == null || frm.IsDisposed) { frm = new frmPrjStatment(); }
                return frm;
            }
        }

        /// <summary>
        /// These switches are public so they can be read through get_prj.
        /// </summary>
        public CheckBox chkRows, chkSelectAcc, chkWithOutLastBalance;

        public frmPrjStatment() : base("استاذ المشاريع التحليلي")
        {
            frm = this;
            Name = "frmPrjStatment";
            // The bar is a flow panel, so the switches appear after the show button in the order
            // they are added.
            chkWithOutLastBalance = option("بدون رصيد سابق");
            chkRows = option("السطور المؤشرة فقط");
            chkSelectAcc = option("المشاريع المحددة");
            Button btnSelectPrj = new Button();
            btnSelectPrj.Text = "تحديد المشاريع";
            btnSelectPrj.AutoSize = true;
            btnSelectPrj.Click += delegate
            {
                frmSelectedPrj f = new frmSelectedPrj();
                f.ShowDialog();
                // Cancelling the dialog leaves the switch as it was; it is never unticked here.
                if (f.select == 1) chkSelectAcc.Checked = true;
            };
            top.Controls.Add(btnSelectPrj);
            // The handler clears frm only when it is still this form.
            FormClosed += delegate { if (frm == this) frm = null; };
        }

        protected override DataTable load_report()
        {
            // The argument order must match prj_statment_selected exactly.
            return new BL.Project().prj_statment_selected(search.txtAccID.Text, search.DtpSpFrom.Value, search.DtpSpTo.Value,
                search.txtDoc.Text, search.txtDeteles.Text, search.txtAccID1.Text, search.txtMonth.Text, search.txtPrdID.Text,
                search.txtAccBook.Text, search.txtPrj.Text, search.dtpDate.Value, search.txtDebit.Text, search.txtCredit.Text,
                search.txtPrdID1.Text, search.txtDeteles1.Text, search.txtTel.Text, search.txtOpMin.Text, search.txtOpMax.Text,
                search.txtStor.Text, search.txtRak.Text, "", search.txtStockBook.Text, "");
        }
    }
}
