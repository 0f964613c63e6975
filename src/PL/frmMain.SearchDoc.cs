namespace ALTENIX.PL
{
    /// <summary>
    /// The document windows the document finder (searchDoc) opens that no menu piece declares: one open
    /// at a time each, filled by the finder.
    /// </summary>
    public partial class frmMain
    {
        public Stock.frmStorIn storIn;
        public Stock.frmDelyIn delyIn;
        public Stock.frmSupVocher supVocher;
        public Stock.frmBorrow Borrow;
        public Voucher.frmOpenEntry openEnt;
    }
}
