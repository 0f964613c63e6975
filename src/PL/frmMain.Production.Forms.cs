namespace ALTENIX.PL
{
    /// <summary>
    /// Stock › production: standard production cards, production orders (Prodection slot) and the
    /// inventory settlement (InventorySettlement slot), one open at a time each.
    /// </summary>
    public partial class frmMain
    {
        public Stock.frmProdections Prodection;
        public Stock.frmInventorySettlement InventorySettlement;

        partial void ProductionForms()
        {
            بطاقاتالانتاجالمعياريةToolStripMenuItem.Click += delegate { open(new ALTENIX.PL.Stock.frmStandardProdection()); };
            أمرانتاجToolStripMenuItem.Click += delegate { if (Prodection == null || Prodection.IsDisposed) Prodection = new ALTENIX.PL.Stock.frmProdections(); open(Prodection); };
            تسويةالمخزونToolStripMenuItem.Click += delegate { if (InventorySettlement == null || InventorySettlement.IsDisposed) InventorySettlement = new ALTENIX.PL.Stock.frmInventorySettlement(); open(InventorySettlement); };
        }
    }
}
