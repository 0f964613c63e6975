using System.Drawing;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// The coupons sold on a sales invoice, where its book sells coupons (option chkCopon): once the
    /// invoice is saved, the numbers of the coupons of its coupon items are taken (frmSaleCopon, which
    /// closes at once when the invoice has none); an invoice whose coupons have been disbursed is not
    /// edited or deleted, and a deleted invoice takes its coupons with it.
    /// </summary>
    public partial class frmSalesVoucher
    {
        void sale_copon()
        {
            if (chkCopon.Checked && txtLastIntID.Text != string.Empty)
                new CoponFolder.frmSaleCopon().ShowDialog();
        }

        bool copon_deleverd()
        {
            if (cpn.ChkCoponIsDeleverd(txtDoc.Text).Rows.Count == 0) return false;
            frmOK.get_Ok.lblText.Text = "تم صرف كوبونات من هذه الفاتورة\nCoupons of this invoice have been disbursed";
            frmOK.get_Ok.lblText.ForeColor = Color.Red;
            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmOK.get_Ok.ShowDialog();
            return true;
        }
    }
}
