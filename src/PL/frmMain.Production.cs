namespace ALTENIX.PL
{
    /// <summary>
    /// Stock › production: the production analysis; the cards, orders and the inventory settlement
    /// come in with their forms (frmMain.Production.Forms.cs).
    /// </summary>
    public partial class frmMain
    {
        partial void ProductionForms();

        void ProductionMenu()
        {
            تحليلالانتاجالصناعيToolStripMenuItem.Click += delegate { open(StockStatment.frmProdectonAnalysis.get_all_dely); };
            ProductionForms();
        }
    }
}
