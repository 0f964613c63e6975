/*
 * A settlement books form that hands frmDocBook a title, a code and InventorySettlement's get,
 * create and update book methods, shared through one static instance.
 */
using ALTENIX.BL;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// Inventory settlement books (frmDocBook).
    /// </summary>
    public class frmInventorySettlementBook : frmDocBook
    {
        public static frmInventorySettlementBook frm;
        public static frmInventorySettlementBook get_InventorySettlementBook
        {
            // Creates a new instance when none exists or the last one was closed and disposed.
            get { if (frm == null || frm.IsDisposed) frm = new frmInventorySettlementBook(); return frm; }
        }

        static InventorySettlement bl = new InventorySettlement();

        public frmInventorySettlementBook()
            : base("دفاتر تسوية المخزون", "26", null, bl.get_InventorySettlement_book, bl.create_InventorySettlement_book, bl.update_InventorySettlement_book)
        {
            // Leaves an already set instance in place, even a disposed one.
            if (frm == null) frm = this;
        }
    }
}
