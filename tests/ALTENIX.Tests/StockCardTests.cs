// The item card: an item saved, read back, edited and deleted through BL.Product as the card's
// save, navigation and delete call it; the warehouse settings saved and read back through BL.Stor
// as frmStorSetting saves and loads them; an assembly kit saved as frmAssemblyKit saves it, with a
// line quantity carried across the item's related units; an opening balance entered as frmOpenStock
// saves it and seen on the item card. Needs scripts/db-up.sh first.
using System.Data;
using ALTENIX.BL;
using Xunit;

namespace ALTENIX.Tests
{
    public class StockCardTests
    {
        static DataRow Card(Product prd, string code)
        {
            foreach (DataRow r in prd.novigate_prd().Rows)
                if (r[0].ToString() == code) return r;
            return null;
        }

        [Fact]
        public void ItemIsSavedReadBackEditedAndDeleted()
        {
            Product prd = new Product();
            // As a new card's fields are after typing: empty boxes, unit 1 only, one price.
            prd.add_product("T-100", "مادة اختبار", "", "", "", "", "", "", "", "0", "0", "0", "0", "0", "0",
                "قطعة", "", "1", "", "0", "12.5", "", "", "", "", "", "", "", "", "",
                "", "", "مادة تجارية", "", "", "", "1", "", "", "", "", "", "", "", "", "", "", "",
                false, false, false, false, false, "", "1", "Test item", "628100", "", false, "", "", false,
                "", "", "", "", "", "", "", "", "", "", "", "", true, "", "", "", "", "P-1", false, "");
            DataRow card = Card(prd, "T-100");
            Assert.Equal("مادة اختبار", card[1]);
            Assert.Equal("قطعة", card[12]);
            Assert.Equal("12.5", card[17]);
            Assert.Equal("مادة تجارية", card[33]);
            Assert.Equal("1", card[37]);
            Assert.Equal("628100", card[57]);
            Assert.Equal("True", card[86].ToString());
            Assert.Equal("P-1", card[93]);
            string id = card[6].ToString();
            Assert.Equal(card.Table.Rows.IndexOf(card) + 1, System.Convert.ToInt32(prd.searach_Prd_by_ID("T-100").Rows[0][1]));

            // Another item may not take its code, name or barcode; the item itself may keep them.
            Assert.Equal(1, prd.check_prd_ID("T-100").Rows.Count);
            Assert.Equal(0, prd.check_prd_ID1("T-100", System.Convert.ToInt32(id)).Rows.Count);
            Assert.Equal(1, prd.check_prd_BarCode("628100").Rows.Count);

            // Edited: new code and price; the old code is ProductCode1.
            prd.updat_prd("T-101", "مادة اختبار", "", "", "", "", "", "", "", "0", "0", "0", "0", "0", "0",
                "قطعة", "", "1", "", "0", "15", "", "", "", "", "", "", "", "", "", id,
                "", "", "مادة تجارية", "", "", "", "1", "", "", "", "", "", "", "", "", "", "", "",
                false, false, false, false, false, "", "1", "Test item", "T-100", "628100", "", false, "", "", false,
                "", "", "", "", "", "", "", "", "", "", "", "", false, "", "", "", "", "P-1", false, "");
            Assert.Null(Card(prd, "T-100"));
            Assert.Equal("15", Card(prd, "T-101")[17]);

            Assert.Equal(0, prd.check_prd_delete("T-101").Rows.Count);
            prd.delete_prd("T-101");
            Assert.Null(Card(prd, "T-101"));
        }
    
        [Fact]
        public void WarehouseSettingsAreSavedAndReadBack()
        {
            Stor str = new Stor();
            // As frmStorSetting's save sends them (flags as "True" / "False", the policy as "3").
            str.update_key_name("المجموعة", "", "", "", "", "2", "0", "0", "0", "0", "4", "-");
            str.update_stor_setting("True", "False", "False", "False", "False", "True", "False", "السعر 1", true, false, false,
                false, true, false, true, "10", "", "", "", "", false, true, false, false, "3", true, false, false, false, false);
            DataTable keys = str.get_key_name(), setting = str.get_storSetting();
            Assert.Equal("المجموعة", keys.Rows[0][0]);
            Assert.Equal("4", keys.Rows[0][10].ToString());
            Assert.Equal("-", keys.Rows[0][11]);
            Assert.True(System.Convert.ToBoolean(setting.Rows[0][1]));
            Assert.False(System.Convert.ToBoolean(setting.Rows[0][2]));
            Assert.True(System.Convert.ToBoolean(setting.Rows[0][6]));
            Assert.Equal("السعر 1", setting.Rows[0][8]);
            Assert.True(System.Convert.ToBoolean(setting.Rows[0][13]));
            Assert.Equal(10m, setting.Rows[0][16]);
            Assert.Equal("3", setting.Rows[0][25]);
            Assert.True(System.Convert.ToBoolean(setting.Rows[0][26]));
            // The switches go back to a new file's (serial numbers required would refuse other tests' documents).
            var dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            new System.Data.SqlClient.SqlCommand("DELETE FROM StorSetting_tb; INSERT INTO StorSetting_tb DEFAULT VALUES", dal.sqlconnection).ExecuteNonQuery();
            dal.close();

            // The final stock accounts: one row per item type, written back by ItemID 1..8.
            str.Update_Stock_acc_final("A1", "A2", "3");
            DataTable final = str.get_stock_Acc_final();
            Assert.Equal(8, final.Rows.Count);
            Assert.Equal("A2", final.Rows[2][2]);
        }
    
        [Fact]
        public void AssemblyKitIsSavedWithLinesAndQuantitiesFollowTheRelatedUnits()
        {
            // A box of 12 pieces: two related units (layout 2), factor 12.
            new Product().add_product("K-10", "برغي", "", "", "", "", "", "", "", "0", "0", "0", "0", "0", "0",
                "علبة", "حبة", "12", "0.0833", "0", "60", "", "", "", "", "5", "", "", "", "",
                "", "", "", "", "", "", "2", "", "", "", "", "", "", "", "", "", "", "",
                false, false, false, false, false, "", "1", "", "", "", false, "", "", false,
                "", "", "", "", "", "", "", "", "", "", "", "", false, "", "", "", "", "", false, "");
            Stor str = new Stor();
            int unit = 0, layout = 0;
            str.FNgetUnitIndex("حبة", "K-10", ref unit, ref layout);
            Assert.Equal(2, unit);
            Assert.Equal(2, layout);
            // 24 pieces typed in the second quantity column are 2 boxes.
            DataTable q = str.getPrdUnits("K-10", unit, "24", 2);
            Assert.Equal("حبة", q.Rows[0][0]);
            Assert.Equal(2m, q.Rows[0][1]);
            Assert.Equal(24m, q.Rows[0][2]);
            Assert.Equal("5", str.get_Price_For_Multi_Units("K-10", 2).Rows[0][0]);

            // As frmAssemblyKit's New and Save write a kit: header, then its lines afresh.
            AssemblyKit kit = new AssemblyKit();
            string id = kit.get_last_Assembly_Kit_ID().Rows[0][0].ToString();
            kit.Add_assembly_kit_no(id);
            kit.update_assembly_kit_no(id, "طقم", "");
            kit.Delete_Assembly_kit_update(id);
            kit.Add_assembly_kit_deteles(id, "K-10", "علبة", "2", "24", "", "60");
            DataTable lines = kit.get_last_assembly_kit_deteles(id, "ar");
            Assert.Equal(1, lines.Rows.Count);
            Assert.Equal("برغي", lines.Rows[0][2]);
            Assert.Equal(120m, decimal.Parse(lines.Rows[0][8].ToString()));
            // An item in a kit keeps its card.
            Assert.NotEqual(0, new Product().check_prd_delete("K-10").Rows.Count);
            kit.Delete_assembly_kit(id);
            Assert.Equal(0, kit.get_last_assembly_kit_deteles(id, "ar").Rows.Count);
            Assert.Equal(0, new Product().check_prd_delete("K-10").Rows.Count);
            new Product().delete_prd("K-10");
        }
    
        [Fact]
        public void OpeningStockLineIsSavedAndGivesTheItemItsBalance()
        {
            // The opening lines stay (deleting them is the journal's), so each run takes a new code.
            string code = "OS-" + System.DateTime.Now.Ticks;
            new Product().add_product(code, "مادة افتتاحية", "", "", "", "", "", "", "", "0", "0", "0", "0", "0", "0",
                "كرتونة", "", "1", "", "0", "", "", "", "", "", "", "", "", "", "",
                "", "", "", "", "", "", "1", "", "", "", "", "", "", "", "", "", "", "",
                false, false, false, false, false, "", "1", "", "", "", false, "", "", false,
                "", "", "", "", "", "", "", "", "", "", "", "", false, "", "", "", "", "", false, "");
            // As frmOpenStock's save writes the document and a line of its grid.
            OpenStock open = new OpenStock();
            open.update_open_Stock(new System.DateTime(2026, 1, 1), "بداية السنة", "غير مرحل");
            open.add_open_stock_deteles(code, "كرتونة", "الرئيسي", "5", "", "", "4", "", new System.DateTime(2026, 1, 1),
                "الأرصدة الافتتاحية", "", "1", "", "", "");
            DataTable doc = open.get_open_Stock_no(), lines = open.get_stock_open_detels();
            Assert.Equal("بداية السنة", doc.Rows[0][2]);
            DataRow line = lines.Select("[رمز المادة] = '" + code + "'")[0];
            Assert.Equal("كرتونة", line[3]);
            Assert.Equal(5m, decimal.Parse(line[4].ToString()));
            Assert.Equal(20m, decimal.Parse(line[8].ToString()));
            Assert.Equal("الرئيسي", line[10]);
            // The item card's balance in unit 1 (column 58) counts the opening quantity.
            Assert.Equal(5m, (decimal)Card(new Product(), code)[58]);
        }
    }
}
