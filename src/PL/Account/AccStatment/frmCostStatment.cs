using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.Account.AccStatment
{
    /// <summary>
    /// كشف مركز الكلفة (cost-centre statement): the journal lines of centre txtCostID and the centres
    /// under it, in the search options' period (BL.CostStatment.All_cost_statment_selected reads the
    /// period, the day, the ticked centres and the switches here through get_cost). The main window
    /// keeps it in its cstStatment slot; the centres' balances open it with stat 0 for one centre.
    /// </summary>
    public class frmCostStatment : frmSearchReport
    {
        public static frmCostStatment frm;

        public static frmCostStatment get_cost
        {
            get
            {
                if (frm == null || frm.IsDisposed) { frm = new frmCostStatment(); }
                return frm;
            }
        }

        public int stat = 1;
        public TextBox txtCostID, txtCostName;
        public CheckBox chkRows, chkSelectAcc, chkWithOutLastBalance;

        public frmCostStatment() : base("كشف مركز الكلفة")
        {
            frm = this;
            Name = "frmCostStatment";
            Label l = new Label();
            l.Text = "مركز الكلفة";
            l.AutoSize = true;
            l.Margin = new Padding(6, 8, 6, 0);
            top.Controls.Add(l);
            txtCostID = new TextBox();
            txtCostID.Width = 90;
            top.Controls.Add(txtCostID);
            txtCostName = new TextBox();
            txtCostName.Width = 200;
            txtCostName.ReadOnly = true;
            top.Controls.Add(txtCostName);
            chkWithOutLastBalance = option("بدون رصيد سابق");
            chkRows = option("السطور المؤشرة فقط");
            chkSelectAcc = option("الحسابات المحددة");
            FormClosed += delegate
            {
                if (frm == this) frm = null;
                if (frmMain.frm != null && frmMain.frm.cstStatment == this) frmMain.frm.cstStatment = null;
            };
        }

        protected override bool open_at_once()
        {
            if (stat != 0 || txtCostID.Text == string.Empty) return false;
            btnReload_Click(btnReload, EventArgs.Empty);
            return true;
        }

        protected override DataTable load_report()
        {
            caption = "كشف مركز الكلفة " + txtCostID.Text + " " + txtCostName.Text;
            return new BL.CostStatment().All_cost_statment_selected(search.txtAccID.Text, search.DtpSpFrom.Value,
                search.DtpSpTo.Value, search.txtDoc.Text, search.txtDeteles.Text, search.txtAccID1.Text, search.txtMonth.Text,
                search.txtPrdID.Text, search.txtAccBook.Text, search.txtPrj.Text, search.dtpDate.Value, search.txtDebit.Text,
                search.txtCredit.Text, search.txtPrdID1.Text, search.txtDeteles1.Text, search.txtTel.Text, search.txtOpMin.Text,
                search.txtOpMax.Text, search.txtStor.Text, search.txtRak.Text, txtCostID.Text, search.txtStockBook.Text, "");
        }
    }
}
