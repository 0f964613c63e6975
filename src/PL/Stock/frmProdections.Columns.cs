namespace ALTENIX.PL.Stock
{
    public partial class frmProdections
    {
        /// <summary>Columns of the materials grid DGV_voucher.</summary>
        enum col { ColItemCode = 1, ColQty = 4, ColAmount = 8 }

        /// <summary>Columns of the products grid DGV_voucher1 (and of the assembly wizard's grid).</summary>
        enum col1 { ColItemName = 2, Qty = 4, ColAmount = 8 }

        /// <summary>Columns of the side-entry grid dgvSideEnt.</summary>
        enum Ent { ColAccNum = 3, ColAccName = 4, ColCoastDawrNum = 6, ColCoastDawrName = 7 }

        /// <summary>Columns of the company row (gen.get_owner) giving the decimal places.</summary>
        enum ColType { PointAmount = 19 }
    }
}
