// Production: a standard production card saved and read back through BL.StandaredProdection as
// frmStandardProdection saves and loads it; a production order with a material, a product and an
// overhead line saved through BL.Prodection as frmProdections saves it, read back, and seen in the
// product's stock; an inventory settlement saved through BL.InventorySettlement as
// frmInventorySettlement saves it, its counted surplus in stock and its journal balanced; the
// production analysis (frmProdectonAnalysis) showing what an order made, at cost and at a sale price.
// Needs scripts/db-up.sh first (and an X display for the analysis).
using System;
using System.Data;
using System.Data.SqlClient;
using ALTENIX.BL;
using Xunit;

namespace ALTENIX.Tests
{
    /// <summary>
    /// This class drives the BL classes directly, in the order the forms call them. It has no
    /// dialog timer because only the last test opens a form.
    /// </summary>
    public class ProductionTests
    {
        static object Sql(string text)
        {
            var dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            try { return new SqlCommand(text, dal.sqlconnection).ExecuteScalar(); }
            finally { dal.close(); }
        }

        [Fact]
        public void AStandardCardIsSavedAndReadBack()
        {
            Sql("INSERT INTO Product_tb(ProductCode, ProductName, Unit1) VALUES ('STN-P', 'كرسي', 'قطعة'), ('STN-M1', 'خشب', 'متر'), ('STN-M2', 'مسامير', 'علبة') ON CONFLICT DO NOTHING");
            var stn = new StandaredProdection();
            // New: the next id and an empty card; Save: header, materials written again, overheads written again.
            string id = stn.get_last_StnPR_ID().Rows[0][0].ToString();
            // The card is added under the next id first, and only then filled in by the update and
            // the detail calls, the same two steps the form uses.
            stn.Add_StnPR_no(id);
            stn.update_StnPR_no(id, "STN-P", "كرسي خشبي", "1", "قطعة");
            stn.Delete_StnPR_update(id);
            stn.Add_StnPR_deteles(id, "STN-M1", "متر", "2.5", "", "", "40", "1");
            stn.Add_StnPR_deteles(id, "STN-M2", "علبة", "1", "", "", "15", "1");
            stn.DeleteSTRCostAcc(id);
            stn.add_STRCostAcc_deteles("5101", "20", "", "أجور", id, "STN-P", "");

            DataTable cards = stn.get_last_StnPR_no();
            // The first column from get_StnPR_by_ID is a 1-based position in the list returned by
            // get_last_StnPR_no. Subtracting 1 turns it into a row index for that table.
            int position = Convert.ToInt32(stn.get_StnPR_by_ID(id).Rows[0][0]) - 1;
            Assert.Equal(id, cards.Rows[position][0].ToString());
            Assert.Equal("STN-P", cards.Rows[position][1]);
            // Column 2 holds the name STN-P has in Product_tb, not the text passed to
            // update_StnPR_no.
            Assert.Equal("كرسي", cards.Rows[position][2]);
            Assert.Equal("قطعة", cards.Rows[position][5]);
            DataTable lines = stn.get_last_StnPR_deteles(id, "ar");
            Assert.Equal(2, lines.Rows.Count);
            Assert.Equal("خشب", lines.Rows[0][2]);
            // 2.5 units at 40 give the line value of 100 in column 8.
            Assert.Equal(100m, Convert.ToDecimal(lines.Rows[0][8]));
            // Column 9 holds the last argument given to Add_StnPR_deteles.
            Assert.Equal("1", lines.Rows[1][9]);
            DataTable overheads = stn.getSTRCostAcc(id);
            Assert.Equal("5101", overheads.Rows[0][3]);
            Assert.Equal(20m, Convert.ToDecimal(overheads.Rows[0][1]));
            Assert.Equal(1, stn.SearchStnPrd("كرسي").Rows.Count);

            // A standard card is deleted outright: both its lines and its header are gone
            // afterwards, with no recycle mark.
            stn.Delete_StnPR(id);
            Assert.Equal(0, stn.get_last_StnPR_deteles(id, "ar").Rows.Count);
            Assert.Equal(0, stn.get_StnPR_by_ID(id).Rows.Count);
        }

        [Fact]
        public void AProductionOrderIsSavedReadBackAndStocksItsProduct()
        {
            Sql("INSERT INTO Product_tb(ProductCode, ProductName, Unit1) VALUES ('PRO-P', 'طاولة', 'قطعة'), ('PRO-M', 'لوح', 'قطعة') ON CONFLICT DO NOTHING");
            var gen = new Gen();
            var order = new Prodection();
            // New: the next id and number, the header written at once (as frmProdections' btnNew).
            int id = Convert.ToInt32(order.get_last_prodection_ID().Rows[0][0]);
            // The order number is counted within book 1, and doc is built from that number.
            int no = Convert.ToInt32(order.get_Prodection_no(1).Rows[0][0]);
            string doc = "ا/صناعي1/" + no;
            order.add_Prodection_no(no, DateTime.Today, "", "غير مرحل", doc, 1, "no", id, "انتاج", "1");

            // Save: header with the save mark, then the materials, products and overheads, then posting.
            string op = gen.get_last_op().Rows[0][0].ToString();
            // The document's earlier entries are cleared before the lines are written again, so
            // saving the same doc twice does not double its stock.
            order.delete_ent_for_update(doc);
            // This call and the one after the lines differ only in the thirteenth argument: 1
            // while the lines are being written, 0 once they are all in.
            order.update_Prodection_no(no.ToString(), DateTime.Today, "أمر اختبار", "غير مرحل", doc, "1", "", "", "1", "2", "", "", "1", "", "");
            // A quantity of 4 at a price of 25 gives the material value of 100 that is checked
            // below. The material comes from store 1.
            order.add_Prodection_deteles("PRO-M", "قطعة", "1", "4", "", "", "25", "1", "", DateTime.Today, op, no.ToString(), id.ToString(), doc, "", "", "", "", "", "0", "");
            order.add_Prodection_deteles1("PRO-P", "قطعة", "2", "2", "", "", "60", "1", "", DateTime.Today, op, no.ToString(), id.ToString(), doc, "", "", "", "", "", "");
            order.add_Expenis_deteles("5101", "20", "", "أجور", "1", DateTime.Today, op, no.ToString(), id.ToString(), doc, "");
            order.update_Prodection_no(no.ToString(), DateTime.Today, "أمر اختبار", "غير مرحل", doc, "1", "", "", "1", "2", "", "", "0", "", "");
            order.post_Prodection_no(doc, "مرحل");
            order.post_ent_deteles(doc, "مرحل");

            DataTable book = order.get_last_ProdectionNo(1);
            DataRow head = book.Rows[book.Rows.Count - 1];
            // Column 6 is the order id and column 2 the remarks. Columns 12 and 13 are the ninth
            // and tenth arguments of update_Prodection_no, "1" and "2".
            Assert.Equal(id.ToString(), head[6].ToString());
            Assert.Equal("أمر اختبار", head[2]);
            Assert.Equal("مرحل", head[3]);
            Assert.Equal("1", head[12]);
            Assert.Equal("2", head[13]);
            DataTable materials = order.get_last_Prodection_deteles(id.ToString()), products = order.get_last_Prodection_deteles1(id.ToString());
            Assert.Equal("PRO-M", materials.Rows[0][1]);
            Assert.Equal(100m, Convert.ToDecimal(materials.Rows[0][8]));
            Assert.Equal("PRO-P", products.Rows[0][1]);
            Assert.Equal("2", products.Rows[0][10]);
            Assert.Equal(20m, Convert.ToDecimal(order.getProdectionExpeice(id.ToString()).Rows[0][1]));
            // The product came into store 2 and the material left store 1.
            Assert.Equal(2m, Convert.ToDecimal(Sql("SELECT sum(QtyIn1 - QtyOut1) FROM AccEntrace WHERE PrdID = 'PRO-P' AND coalesce(InRecycle, 'no') <> 'yes'")));
            Assert.Equal(-4m, Convert.ToDecimal(Sql("SELECT sum(QtyIn1 - QtyOut1) FROM AccEntrace WHERE PrdID = 'PRO-M' AND coalesce(InRecycle, 'no') <> 'yes'")));

            // Deleted: the order and its lines go to the recycle bin.
            order.sent_Prodection_no_to_recycle(doc);
            order.sent_ent_detles_to_recycle(doc);
            Assert.Equal(0, order.get_last_Prodection_deteles(id.ToString()).Rows.Count);
        }
        [Fact]
        public void AnInventorySettlementBooksItsSurplusAndItsJournal()
        {
            Sql("INSERT INTO Product_tb(ProductCode, ProductName, Unit1) VALUES ('ADJ-1', 'صابون', 'علبة') ON CONFLICT DO NOTHING");
            var gen = new Gen();
            var adj = new InventorySettlement();
            int id = Convert.ToInt32(adj.get_last_InventorySettlement_ID().Rows[0][0]);
            // The settlement number is counted within book 1, and doc is built from it.
            int no = Convert.ToInt32(adj.get_InventorySettlementNo_no(1).Rows[0][0]);
            string doc = "تـ/جردية1/" + no;
            adj.add_InventorySettlement_no(no, DateTime.Today, "", "غير مرحل", doc, 1, "no", id, "جرد", "1");
            // The book shows 10 at 3; 12 were counted: a surplus of 2 (value 6).
            Assert.Equal(0m, Convert.ToDecimal(new Product().GetPrdBalanceInStockAdg(DateTime.Today, "ADJ-1", "1", "1").Rows[0][0]));

            string op = gen.get_last_op().Rows[0][0].ToString();
            adj.delete_ent_for_update(doc);
            // As with the order, the seventh argument is 1 while the lines are written, and the
            // second update sets it back to 0.
            adj.update_InventorySettlement_no(no.ToString(), DateTime.Today, "جرد آخر السنة", "غير مرحل", doc, "1", "1", "", "1",
                false, false, false, false, false, "0", "0", "0", "0", "0", "0", "0", "0", "1");
            // Slots 1 to 21 are created empty. Only slots 3 and 4 are filled below, and the others
            // keep a null AccID, which the final query filters out.
            for (int s = 1; s <= 21; s++)
                adj.add_InventorySettlement_acc(doc, DateTime.Today, no.ToString(), id.ToString(), s.ToString(), op, "1");
            // The arguments are the book side of 10 at 3, the counted side of 12 at 3, the
            // difference of 2 and its value of 2 × 3 = 6.
            adj.addInventorySettlementDetales(no.ToString(), id.ToString(), doc, "1", "1", op, DateTime.Today, "ADJ-1", "علبة",
                "10", "3", "12", "3", "2", "", "6", "", "", "", "", "", "", "", "");
            // Slot 3 debits 1201 with 6 and names 4101 as its counter-account. Slot 4 credits 4101
            // with 6 and names 1201. Together they form a balanced pair.
            adj.update_InventorySettlement_acc("1201", "6", "0", doc, DateTime.Today, "تـ/جردية", id.ToString(), "3", "4101");
            adj.update_InventorySettlement_acc("4101", "0", "6", doc, DateTime.Today, "تـ/جردية", id.ToString(), "4", "1201");
            adj.update_InventorySettlement_no(no.ToString(), DateTime.Today, "جرد آخر السنة", "غير مرحل", doc, "1", "0", "", "1",
                false, false, false, false, false, "0", "0", "0", "0", "0", "0", "0", "0", "1");
            adj.post_InventorySettlement(doc, "مرحل");
            // The details are posted twice, once with "0" and once with "1" as the last argument,
            // and both calls are part of posting.
            adj.post_InventorySettlement_deteles(doc, "مرحل", "0");
            adj.post_InventorySettlement_deteles(doc, "مرحل", "1");

            DataTable book = adj.get_last_InventorySettlement(1);
            DataRow head = book.Rows[book.Rows.Count - 1];
            Assert.Equal(id.ToString(), head[6].ToString());
            Assert.Equal("مرحل", head[3]);
            Assert.Equal("1", head[8]);
            DataTable lines = adj.get_last_InventorySettlement_deteles(id.ToString());
            Assert.Equal("ADJ-1", lines.Rows[0][1]);
            // The line values are 10 × 3 = 30 for the book side in column 6 and 12 × 3 = 36 for
            // the counted side in column 9. Column 10 holds the difference of 2.
            Assert.Equal(30m, Convert.ToDecimal(lines.Rows[0][6]));
            Assert.Equal(36m, Convert.ToDecimal(lines.Rows[0][9]));
            Assert.Equal(2m, Convert.ToDecimal(lines.Rows[0][10]));
            // After posting, the store balance has risen from 0 to the surplus of 2.
            Assert.Equal(2m, Convert.ToDecimal(new Product().GetPrdBalanceInStockAdg(DateTime.Today, "ADJ-1", "1", "1").Rows[0][0]));
            Assert.Equal("1201 6 0,4101 0 6", Sql($"SELECT string_agg(AccID || ' ' || Debit::int || ' ' || Credit::int, ',' ORDER BY AccID) FROM AccEntrace WHERE Doc = '{doc}' AND AccID IS NOT NULL AND post = 'مرحل'"));
        }
        [Fact]
        public void TheProductionAnalysisShowsWhatTheOrdersMade()
        {
            Sql("INSERT INTO Product_tb(ProductCode, ProductName, Unit1, Unit1Price) VALUES ('ANL-P', 'خزانة', 'قطعة', '80') ON CONFLICT DO NOTHING");
            var order = new Prodection();
            // Book 7 is used only by this test, and the order is dated in March, so the report's
            // filters below can isolate it.
            int id = Convert.ToInt32(order.get_last_prodection_ID().Rows[0][0]);
            string doc = "تحليل/" + id;
            order.add_Prodection_no(1, new DateTime(2026, 3, 5), "", "غير مرحل", doc, 7, "no", id, "تحليل", "1");
            // The order has only a product line and no material line, with a quantity of 3 at a
            // cost price of 50.
            order.add_Prodection_deteles1("ANL-P", "قطعة", "2", "3", "", "", "50", "7", "", new DateTime(2026, 3, 5), "1", "1", id.ToString(), doc, "", "", "", "", "", "");

            // The report is taken from the form's static get_all_dely member instead of being
            // constructed.
            var report = ALTENIX.PL.StockStatment.frmProdectonAnalysis.get_all_dely;
            report.Show();
            System.Windows.Forms.Application.DoEvents();
            report.txtBook.Text = "7";
            report.txtPrdID.Text = report.txtPrdID1.Text = "ANL-P";
            report.chkUnit1.Checked = report.chkValue.Checked = true;
            report.btnShow.PerformClick();
            var row = report.dataGridView1.Rows[0];
            Assert.Equal(1, report.dataGridView1.Rows.Count);
            // The row shows a quantity of 3 (cell 4), a cost of 3 × 50 = 150 (cell 6) and a unit
            // cost of 50 (cell 7). The sale value is 3 × 80 = 240 from Unit1Price (cell 9), and
            // the difference is 240 − 150 = 90 (cell 10).
            Assert.Equal(3m, Convert.ToDecimal(row.Cells[4].Value));
            Assert.Equal(150m, Convert.ToDecimal(row.Cells[6].Value));
            Assert.Equal(50m, Convert.ToDecimal(row.Cells[7].Value));
            Assert.Equal(240m, Convert.ToDecimal(row.Cells[9].Value));
            Assert.Equal(90m, Convert.ToDecimal(row.Cells[10].Value));
            // Only the orders of March.
            report.cmbMonth.Text = "4";
            report.btnShow.PerformClick();
            Assert.Equal(0, report.dataGridView1.Rows.Count);
            report.Close();
        }
    }
}
