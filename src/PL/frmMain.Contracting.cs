namespace ALTENIX.PL
{
    /// <summary>
    /// Contracting: the document windows of projects and contracts, one open at a time each (the
    /// opener fills the slot, as searchDoc and the extracts do).
    /// </summary>
    public partial class frmMain
    {
        public OwnerExtract.frmOwnerContract OwnerContract;
        public Subcontractor.frmSubcontractorCont SubcontractorCont;
        public OwnerExtract.frmOwnerExtractNo OwnerExtractNo;
        public Subcontractor.frmExtractNo ExtractNo;
        public Voucher.frmPrjPayment prjPayment;
    }
}
