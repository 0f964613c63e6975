namespace ALTENIX.PL
{
    /// <summary>
    /// Stock › reports: each menu item opens its report. The item movement report and the
    /// warehouse history are kept in the prdActoin and WareHouseHestory slots, where the other
    /// reports open them for the row picked in their grids; a sales invoice's settlements, the
    /// invoice picked first; the customers' points movement; the new fiscal year wizard.
    /// </summary>
    public partial class frmMain
    {
        public StockStatment.frmPrdAcion prdActoin;
        public StockStatment.frmWareHouseHestory WareHouseHestory;

        partial void StockReportsMenu()
        {
            حركةمادةToolStripMenuItem.Click += delegate { if (prdActoin != null) prdActoin.Close(); frmSearchOption.frm = null; prdActoin = new StockStatment.frmPrdAcion(); open(prdActoin); };
            toolStripMenuItem115.Click += delegate { if (WareHouseHestory != null) WareHouseHestory.Close(); frmSearchOption.frm = null; WareHouseHestory = new StockStatment.frmWareHouseHestory(); open(WareHouseHestory); };
            موادعميلمحددToolStripMenuItem.Click += delegate { open(StockStatment.frmCastReport.get_cast_rep); };
            مبيعاتعملامحددينToolStripMenuItem.Click += delegate { open(StockStatment.frmSpecCastSalesList.get_prd_act); };
            النسبةالمئويةلمبيعاتالعملاءToolStripMenuItem.Click += delegate { open(StockStatment.frmSpecCastSalesListPercent.get_prd_act); };
            أرصدةمسنودعمحددToolStripMenuItem.Click += delegate { open(StockStatment.frmMultyStorBalance.get_statment); };
            تقاريرالمستودعاتToolStripMenuItem.DropDownItems.Add("أرصدة المواد في المستودعات", null, delegate { open(StockStatment.frmMultyPrdBalance.get_statment); });
            مبيعاتالموادالشهريةToolStripMenuItem.Click += delegate { open(StockStatment.frmItemMonthlyQty.get_statment); };
            مبيعاتالموادالماليةالشهريةToolStripMenuItem.Click += delegate { open(StockStatment.frm_Item_monthly_movment.get_statment); };
            toolStripMenuItem95.Click += delegate { open(StockStatment.frm_Item_monthly_movment_In.get_statment); };
            toolStripMenuItem96.Click += delegate { open(StockStatment.frmItemMonthlyQty_in.get_statment); };
            toolStripMenuItem27.Click += delegate { open(StockStatment.frmInventoryBalance.get_statment); };
            جدولالموادوالصلاحياتToolStripMenuItem.Click += delegate { open(StockStatment.frmExpiryDateList.get_statment); };
            أرباحالموادToolStripMenuItem.Click += delegate { open(StockStatment.frmItemProfit.get_statment); };
            أرباحالفواتيرToolStripMenuItem.Click += delegate { open(StockStatment.frmSalesInvProfit.get_statment); };
            تسديداتالفواتيرToolStripMenuItem.Click += delegate { SalesInvoicePaid(); };
            حركةالنقاطToolStripMenuItem.Click += delegate { open(StockStatment.frmPointHistory.get_all_dely); };
            سنةماليةجديدةToolStripMenuItem.Click += delegate { new NewYear.frmParent().ShowDialog(); };
        }

        /// <summary>
        /// The settlements of one sales invoice: its customer from the account search, then the
        /// invoice from that customer's sales invoices (frmSearchSalesInvToConnect, as the receipt
        /// note links one), shown by frmGetDocSalesPaid.
        /// </summary>
        void SalesInvoicePaid()
        {
            Account.frmAccNameSearch acc = Account.frmAccNameSearch.get_AccNameSearch;
            acc.mode = 1;
            acc.ShowDialog();
            if (acc.select != 1) return;
            Voucher.frmSearchSalesInvToConnect inv = new Voucher.frmSearchSalesInvToConnect();
            inv.AccID = acc.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
            inv.lblTitle.Text = "فواتير المبيع الخاصة بالحساب " + acc.dataGridView1.CurrentRow.Cells[1].FormattedValue;
            inv.ShowDialog();
            if (!inv.select || inv.dataGridView1.CurrentRow == null) return;
            Voucher.frmGetDocSalesPaid paid = new Voucher.frmGetDocSalesPaid();
            paid.Doc = inv.dataGridView1.CurrentRow.Cells["المستند"].FormattedValue.ToString();
            paid.lblTitle.Text = "تسديدات فاتورة المبيع رقم " + inv.dataGridView1.CurrentRow.Cells["الرقم"].FormattedValue + " - " + inv.lblTitle.Text;
            open(paid);
        }
    }
}
