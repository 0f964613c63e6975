using System.Data;
using System.Windows.Forms;
using ALTENIX.PL.Account.AccStatment;

namespace ALTENIX.PL.StockStatment
{
    /// <summary>
    /// جرد سندات التسليم: per item, the quantity the delivery notes gave out, how much of it is
    /// invoiced and how much not yet, and its value (BL.StockStatment.DellyOutJard), of the notes the
    /// search options leave (book, month, customer, document, project, item, remarks), the note
    /// numbers, own numbers, amount and seller given here, and the period when chkDate is ticked (the
    /// BL reads it here through get_all_dely); with the totals.
    /// </summary>
    public class frmDelyyOutJard : frmSearchReport
    {
        public static frmDelyyOutJard frm;

        public static frmDelyyOutJard get_all_dely
        {
            get
            {
                if (frm == null || frm.IsDisposed) { frm = new frmDelyyOutJard(); }
                return frm;
            }
        }

        public CheckBox chkDate;
        public TextBox txtNo1, txtNo2, txtSno1, txtSno2, txtAmount, txtSalerID;

        public frmDelyyOutJard() : base("جرد سندات التسليم")
        {
            frm = this;
            Name = "frmDelyyOutJard";
            ClientSize = new System.Drawing.Size(1200, 560);
            top.AutoSize = true;
            chkDate = search.chkSp;
            print_button();
            txtNo1 = input("من سند");
            txtNo2 = input("الى سند");
            txtSno1 = input("من رقم خاص");
            txtSno2 = input("الى رقم خاص");
            txtAmount = input("المبلغ");
            txtSalerID = input("البائع");
        }

        protected override DataTable load_report()
        {
            return new BL.StockStatment().DellyOutJard(search.txtStockBook.Text, search.DtpSpFrom.Value, search.DtpSpTo.Value,
                search.txtDeteles.Text, search.txtMonth.Text, txtNo1.Text, txtNo2.Text, search.txtAccID.Text, search.txtDoc.Text,
                txtAmount.Text, search.txtPrj.Text, txtSno1.Text, txtSno2.Text, search.txtPrdID.Text, txtSalerID.Text,
                "", "", "", "", "", false, false, false, false, false);
        }

        protected override string totals(DataTable dt)
        {
            return "    الكمية " + sum(dt, "الكمية") + "    المفوتر " + sum(dt, "المفوتر") + "    غير المفوتر " + sum(dt, "غير المفوتر")
                + "    القيمة " + sum(dt, "القيمة").ToString("#,0.00");
        }
    }
}
