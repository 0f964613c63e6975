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

        /// <summary>
        /// The contracting lists: the subcontractor contracts (frmContList) and the owner contracts,
        /// owner extracts and subcontractor extracts (browse lists).
        /// </summary>
        void ContractingMenu()
        {
            استعراضالعقودToolStripMenuItem.Click += delegate { open(new Subcontractor.frmContList()); };
            toolStripMenuItem131.Click += delegate { open(new AllDocument.frmAllOwnerContract()); };
            toolStripMenuItem133.Click += delegate { open(new AllDocument.frmAllOwnerExtract()); };
            استعراضالمستخلصاتToolStripMenuItem.Click += delegate { open(new AllDocument.frmAllExtract()); };
        }
    }
}
