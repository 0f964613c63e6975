namespace ALTENIX.PL
{
    /// <summary>
    /// Stock › sales › point of sale: the sale screen (it asks for a point of sale to open when none
    /// is open on this machine), one at a time through the POSVoucher slot; the points of sale's cards.
    /// </summary>
    public partial class frmMain
    {
        public Stock.frmPOSVoucher POSVoucher;

        void PosMenu()
        {
            فواتيرالمبيعاتToolStripMenuItem.DropDownItems.Add("نقطة البيع", null, delegate
            {
                if (POSVoucher == null || POSVoucher.IsDisposed) POSVoucher = ALTENIX.PL.Stock.frmPOSVoucher.get_Pos;
                open(POSVoucher);
            });
            فواتيرالمبيعاتToolStripMenuItem.DropDownItems.Add("بطاقات نقاط البيع", null, delegate { open(new Stock.frmPosCard()); });
        }
    }
}
