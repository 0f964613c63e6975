// The item card: an item saved, read back, edited and deleted through BL.Product as the card's
// save, navigation and delete call it; the warehouse settings saved and read back through BL.Stor
// as frmStorSetting saves and loads them. Needs scripts/db-up.sh first.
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
            Assert.True((bool)setting.Rows[0][1]);
            Assert.False((bool)setting.Rows[0][2]);
            Assert.True((bool)setting.Rows[0][6]);
            Assert.Equal("السعر 1", setting.Rows[0][8]);
            Assert.True((bool)setting.Rows[0][13]);
            Assert.Equal(10m, setting.Rows[0][16]);
            Assert.Equal("3", setting.Rows[0][25]);
            Assert.True((bool)setting.Rows[0][26]);

            // The final stock accounts: one row per item type, written back by ItemID 1..8.
            str.Update_Stock_acc_final("A1", "A2", "3");
            DataTable final = str.get_stock_Acc_final();
            Assert.Equal(8, final.Rows.Count);
            Assert.Equal("A2", final.Rows[2][2]);
        }
    }
}
