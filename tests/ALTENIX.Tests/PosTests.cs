// Point of sale: a point of sale opened on this machine, an invoice sold with two lines, paid in
// cash and read back, through BL.POScls as frmPOSVoucher (and its opening dialog) call it; the opening
// dialog (frmPosOpen) offering the point of sale bound to this machine and opening it for the administrator;
// a point of sale's card (frmPosCard, from its menu item) saved, browsed back to, edited and deleted; the
// sale screen (frmPOSVoucher, from its menu item) opening a shift, selling a typed item code and quantity for
// cash and closing the shift; a card whose price index is empty: the sale screen finds no price for a typed
// item or a product button's item, and the price check (frmPOSItemPriceing) shows an item's price as 0; a
// point of sale already open when the screen starts reads a weighed barcode as its card says.
// Needs scripts/db-up.sh first and an X display.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.PL;
using ALTENIX.PL.Stock;
using Xunit;

namespace ALTENIX.Tests
{
    public class PosTests
    {
        static object Sql(string text)
        {
            var dal = new ALTENIX.DAL.DataAccessLayer();
            dal.open();
            try { return new SqlCommand(text, dal.sqlconnection).ExecuteScalar(); }
            finally { dal.close(); }
        }

        [Fact]
        public void AnOpenedPointOfSaleSellsAnInvoiceAndReadsItBack()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO Product_tb(ProductCode, ProductName, Unit1, POSGrpID) VALUES ('POS-1', 'عصير', 'علبة', 'مشروبات'), ('POS-2', 'ماء', 'علبة', 'مشروبات') ON CONFLICT DO NOTHING");
            var pos = new POScls();
            string id = pos.get_last_Pos_card_ID().Rows[0][0].ToString();
            pos.Add_pos_card(id, "P" + id, "السعر 1", "", "", "", "1", "15", "ضريبة", true, "1", false, true, "10", "", "", false, false, false, "", false, "");
            pos.AddPosWardia("W" + id, "");

            // Opening (frmPOSVoucher_Shown after frmPosOpen): the opening's number, this machine's open point of sale, its log.
            string log = pos.get_PosLogNo().Rows[0][0].ToString();
            pos.SetPosOpen_close(id, true, "100", "W" + id, "08:00", log);
            pos.AddPosLog(id, "P" + id, DateTime.Today.ToShortDateString(), "W" + id, "08:00", "", true, "", false, "100", log);
            DataTable set = pos.getOpenPosCardSetting();
            Assert.Equal(id, set.Rows[0][3].ToString());
            Assert.Equal("P" + id, set.Rows[0][8]);
            Assert.Equal("W" + id, set.Rows[0][9]);
            Assert.Equal(log, set.Rows[0][11].ToString());
            Assert.Equal("مشروبات", pos.CreatePOSGrpPrdBtn().Rows[0][0]);

            // A new invoice, its two lines, paid in cash.
            string no = pos.get_PosVocherNo().Rows[0][0].ToString();
            pos.addPosNo(id, "P" + id, no);
            pos.deletePosDetalesUpdate(no);
            pos.AddPosDetales(no, id, "P" + id, "POS-1", "2", "5", "10", "علبة", "1.5", true, 0, "نقدا", false, "11.5", false, log);
            pos.AddPosDetales(no, id, "P" + id, "POS-2", "1", "3", "3", "علبة", "0.45", true, 0, "نقدا", false, "3.45", false, log);
            pos.UpdatePosNo(id, "P" + id, no, DateTime.Today, "", "منفذة", "13", "3", "1.95", "14.95", "0", "نقدا",
                false, "08:05", "20", "-5.05", "0", "W" + id, "", false, "0", log);

            DataTable head = pos.getPosVocherHeader(id, "P" + id, false, true, no, "W" + id, log);
            Assert.Equal(no, head.Rows[0][0].ToString());
            Assert.Equal("منفذة", head.Rows[0][2]);
            Assert.Equal(14.95m, Convert.ToDecimal(head.Rows[0][5]));
            DataTable lines = pos.getPosDetales(no);
            Assert.Equal(2, lines.Rows.Count);
            Assert.Equal("عصير", lines.Rows[0][4]);
            Assert.Equal(10m, Convert.ToDecimal(lines.Rows[0][7]));
            // A paid invoice is no longer among the held or open ones.
            Assert.Equal(0, pos.getPosVocherHeader(id, "P" + id, true, false, "", "W" + id, log).Rows.Count);

            // The opening's summary and its journal entry (frmPosSummery, frmPosAdminOptions): the sales account takes
            // each item's value, the tax account the tax, the shift's cash account (none here: the card's) what was paid.
            pos.UpdatePosAccID(id, "pos-cash", "", "0");
            pos.UpdatePosAccID(id, "pos-sales", "", "1");
            pos.UpdatePosAccID(id, "pos-tax", "", "7");
            DataTable sum = pos.PosSummery(log);
            Assert.Equal(14.95m, Convert.ToDecimal(sum.Rows[0][15]));
            DataTable entry = pos.POSEntry(id, false, log, "W" + id);
            Assert.Equal("0 10 pos-sales POS-1,0 3 pos-sales POS-2,0 1.95 pos-tax ,14.95 0 pos-cash ", string.Join(",", entry.Rows.Cast<DataRow>()
                .Select(r => $"{Convert.ToDecimal(r[0]):0.##} {Convert.ToDecimal(r[1]):0.##} {r[2]} {r[4]}")));
            // A point of sale with invoices cannot be deleted.
            Assert.Equal(1, pos.ChkPosCardDelete(id).Rows.Count);

            // Closing the point of sale.
            pos.SetPosOpen_close(id, false, "0", "W" + id, "", log);
            Assert.Equal(0, pos.getOpenPosCardSetting().Rows.Count);
        }

        [Fact]
        public void TheOpeningDialogOffersThisMachinesPointOfSaleAndOpensIt()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            var pos = new POScls();
            string id = pos.get_last_Pos_card_ID().Rows[0][0].ToString();
            // A point of sale that only opens on this machine.
            pos.Add_pos_card(id, "M" + id, "السعر 1", "", "", "", "1", "0", "", false, "1", false, false, "0", "", "", false, false, false,
                Environment.MachineName, true, "");
            pos.AddPosWardia("MW" + id, "");
            var said = new System.Collections.Generic.List<string>();
            var ok = new Timer { Interval = 100 };
            ok.Tick += delegate { if (frmOK.frm != null && frmOK.frm.Visible) { said.Add(frmOK.frm.lblText.Text); frmOK.frm.Close(); } };
            ok.Start();
            try
            {
                var open = new frmPosOpen();
                open.Show();
                Application.DoEvents();
                Assert.Equal(id, open.txtID.Text);
                open.txtWardia.Text = "MW" + id;
                open.btn1.PerformClick();
                Application.DoEvents();
                Assert.True(open.select == 1, string.Join("|", said));
            }
            finally { ok.Stop(); }
        }

        [Fact]
        public void APosCardIsSavedBrowsedBackEditedAndDeleted()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            // Confirmations answered yes, messages closed. The loading window closes itself once the
            // cards are read; one still open after 10 s is closed and fails the test.
            int ticks = 0;
            string stuck = null;
            var timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                ticks = Application.OpenForms.Cast<Form>().Any(f => f.Modal) ? ticks + 1 : 0;
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && f is frmTowBtn t) t.btnOK.PerformClick();
                    else if (f.Modal && f is frmOK) f.BeginInvoke((MethodInvoker)f.Close);
                    else if (f.Modal && ticks > 100) { stuck = f.Name; f.BeginInvoke((MethodInvoker)f.Close); }
            };
            timer.Start();
            try
            {
                var main = frmMain.get_main;
                main.Show();
                main.فواتيرالمبيعاتToolStripMenuItem.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "بطاقات نقاط البيع").PerformClick();
                var card = main.MdiChildren.OfType<frmPosCard>().Single();
                Application.DoEvents();
                Func<string, Control> c = name => (Control)typeof(frmPosCard).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(card);
                Action<string> click = name => { ((Button)c(name)).PerformClick(); Application.DoEvents(); };

                click("btnNew");
                string id = c("txtCardID").Text, no = "C" + Guid.NewGuid().ToString("N").Substring(0, 6);
                c("txtID").Text = no;
                c("txtRemarks").Text = "الصالة";
                c("txtCashID").Text = "pc-cash";
                click("btnSave");
                Assert.Equal("الصالة pc-cash", Sql($"SELECT c.Remarks || ' ' || a.AccID FROM PosCard_tb c JOIN PosAcc_tb a ON a.PosID = c.PosID AND a.RowsID = 0 WHERE c.PosNo = '{no}'"));

                // Back to the first card and on to the last, the new one.
                click("btnfirstest");
                click("btnLastest");
                Assert.Equal(no, c("txtID").Text);
                Assert.Equal("الصالة", c("txtRemarks").Text);
                Assert.Equal("pc-cash", c("txtCashID").Text);

                click("btnEdit");
                c("txtRemarks").Text = "المدخل";
                click("btnSave");
                Assert.Equal("المدخل", Sql($"SELECT Remarks FROM PosCard_tb WHERE PosID = {id} AND PosNo = '{no}'"));

                click("btnDelete");
                Assert.Equal(0L, Convert.ToInt64(Sql($"SELECT count(*) FROM PosCard_tb WHERE PosID = {id}")));
                card.Close();
                Assert.Null(stuck);
            }
            finally { timer.Stop(); frmMain.get_main.Hide(); }   // later tests' forms don't open inside the main window
        }

        [Fact]
        public void ThePosScreenOpensAShiftSellsForCashAndClosesIt()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO Product_tb(ProductCode, ProductName, Unit1, Unit1Price) VALUES ('POS-3', 'حليب', 'علبة', '4') ON CONFLICT DO NOTHING");
            new Gen().loadCard();   // the cards the program caches at login
            var pos = new POScls();
            string id = pos.get_last_Pos_card_ID().Rows[0][0].ToString();
            // The first price (index 1) of the card's price list.
            pos.Add_pos_card(id, "S" + id, "السعر 1", "", "", "", "1", "0", "", false, "1", false, false, "0", "", "", false, false, false, "", false, "");
            pos.AddPosWardia("SW" + id, "");
            Sql("UPDATE PosOpen_tb SET Isopend = false");   // no point of sale left open here: the screen asks for one

            // The opening dialog, the payment, the supervisor's options and their questions are answered as a
            // cashier would; any other message fails the test.
            var said = new System.Collections.Generic.List<string>();
            var answered = new System.Collections.Generic.HashSet<Form>();
            Action<Form, Action> answer = (f, a) => { if (answered.Add(f)) f.BeginInvoke((MethodInvoker)delegate { a(); }); };
            var timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                    if (f is frmPosOpen o) answer(o, () => { o.txtID.Text = "S" + id; o.txtWardia.Text = "SW" + id; o.txtCashBalance.Text = "100"; o.btn1.PerformClick(); });
                    else if (f is frmPosCashPay p) answer(p, () => { p.txtPaid.Text = "10"; ((Button)p.AcceptButton).PerformClick(); });
                    else if (f is frmPosAdminOptions a) answer(a, () => a.btnClosePos.PerformClick());
                    else if (f is frmTowBtn t) answer(t, () => t.btnOK.PerformClick());
                    else if (f is frmOK k) answer(k, () => { said.Add(k.lblText.Text); k.Close(); });
            };
            timer.Start();
            var main = frmMain.get_main;
            try
            {
                main.Show();
                main.فواتيرالمبيعاتToolStripMenuItem.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "نقطة البيع").PerformClick();
                var screen = main.POSVoucher;
                Func<string, object> c = name => typeof(frmPOSVoucher).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(screen);
                Action<Func<bool>> pump = until => { for (int i = 0; i < 300 && !until(); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); } };
                pump(() => ((Label)c("lblPosNo")).Text == "S" + id);
                Assert.Equal("S" + id, ((Label)c("lblPosNo")).Text);
                string log = screen.LogNo;
                Assert.Equal("True", Sql($"SELECT Isopen FROM PosLog_tb WHERE LogNo = {log}").ToString());

                // A new invoice: quantity 2 of the typed item code, entered with Return.
                ((Button)c("btnNew")).PerformClick();
                ((TextBox)c("txtQty")).Text = "2";
                ((TextBox)c("txtPrd")).Text = "POS-3";
                typeof(frmPOSVoucher).GetMethod("frmPOSVoucher_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(screen, new object[] { screen, new KeyEventArgs(Keys.Return) });
                var line = screen.DGV_voucher.Rows[0];
                Assert.Equal("حليب 2.00 4.00 8.00", string.Join(" ", new[] { 1, 2, 3, 4 }.Select(i => line.Cells[i].FormattedValue)));

                // Paid in cash: 10 handed over for 8.
                ((Button)c("btnExecutPos")).PerformClick();
                pump(() => answered.Any(f => f is frmPosCashPay) && !screen.edit);
                Assert.Equal("منفذة 8 10 نقدا", Sql($"SELECT VocherStatus || ' ' || GenTotal::int || ' ' || CashPay::int || ' ' || WayOfPay FROM PosVoucher_tb WHERE VoucherNo = {screen.txtVocherNo.Text}"));
                Assert.Equal("POS-3 2 8", Sql($"SELECT string_agg(PrdID || ' ' || Qty::int || ' ' || Total::int, ',') FROM PosVoucherDetail_tb WHERE VoucherNo = {screen.txtVocherNo.Text}"));

                // The supervisor closes the shift.
                ((Button)c("btnAdminOptions")).PerformClick();
                pump(() => screen.PosClosed);
                Assert.Equal("False", Sql($"SELECT Isopen FROM PosLog_tb WHERE LogNo = {log}").ToString());
                Assert.Equal(0, pos.getOpenPosCardSetting().Rows.Count);
                Assert.Empty(said);
                ((Button)c("btnClose")).PerformClick();
            }
            finally { timer.Stop(); main.Hide(); }
        }

        // A card saved without a price index (NULL in its row): no price level is read, so an item typed or
        // picked by its button gets the screen's "no price" message instead of failing to convert the empty index.
        [Fact]
        public void TheScreenFindsNoPriceForAnItemWhenTheCardHasNoPriceIndex()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO Product_tb(ProductCode, ProductName, Unit1, Unit1Price, POSGrpID) VALUES ('POS-4', 'خبز', 'ربطة', '2', 'مخبوزات') ON CONFLICT DO NOTHING");
            new Gen().loadCard();
            var pos = new POScls();
            string id = pos.get_last_Pos_card_ID().Rows[0][0].ToString();
            pos.Add_pos_card(id, "N" + id, "السعر 1", "", "", "", "1", "0", "", false, "1", false, true, "0", "", "", false, false, false, "", false, "");
            Sql($"UPDATE PosCard_tb SET SelectedPriceIndex = NULL WHERE PosID = {id}");
            pos.AddPosWardia("NW" + id, "");
            Sql("UPDATE PosOpen_tb SET Isopend = false");
            var said = new System.Collections.Generic.List<string>();
            var answered = new System.Collections.Generic.HashSet<Form>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                if (frmOK.frm != null && frmOK.frm.Visible) { said.Add(frmOK.frm.lblText.Text); frmOK.frm.Close(); }
                foreach (var o in Application.OpenForms.OfType<frmPosOpen>().Where(f => f.Visible && answered.Add(f)).ToList())
                    o.BeginInvoke((MethodInvoker)delegate { o.txtID.Text = "N" + id; o.txtWardia.Text = "NW" + id; o.txtCashBalance.Text = "0"; o.btn1.PerformClick(); });
            };
            timer.Start();
            var main = frmMain.get_main;
            try
            {
                main.Show();
                main.فواتيرالمبيعاتToolStripMenuItem.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "نقطة البيع").PerformClick();
                var screen = main.POSVoucher;
                Func<string, object> c = name => typeof(frmPOSVoucher).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(screen);
                for (int i = 0; i < 300 && ((Label)c("lblPosNo")).Text != "N" + id; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                ((Button)c("btnNew")).PerformClick();
                ((TextBox)c("txtPrd")).Text = "POS-4";
                typeof(frmPOSVoucher).GetMethod("frmPOSVoucher_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(screen, new object[] { screen, new KeyEventArgs(Keys.Return) });
                ((FlowLayoutPanel)c("GrpPanel")).Controls.OfType<Button>().Single(b => b.Text == "مخبوزات").PerformClick();
                ((FlowLayoutPanel)c("prdPanel")).Controls.OfType<Button>().Single(b => b.Text == "خبز").PerformClick();
                Assert.Equal(new[] { "لم اجد سعر للمادة خبز", "لم اجد سعر للمادة خبز" }, said.Select(m => m.Split('\n')[0]));
                screen.edit = false;
                ((Button)c("btnClose")).PerformClick();
            }
            finally { timer.Stop(); main.Hide(); Sql("UPDATE PosOpen_tb SET Isopend = false; UPDATE PosLog_tb SET Isopen = false"); }
        }

        // A point of sale already open here when the screen starts, whose card reads a weighed barcode's
        // number as an amount: 10 at the item's price of 4 is a quantity of 2.5.
        [Fact]
        public void AWeighedBarcodeOnAnAlreadyOpenPointOfSaleIsReadAsAnAmount()
        {
            ALTENIX.Properties.Settings.Default.User = "admin";
            Sql("INSERT INTO Product_tb(ProductCode, ProductName, Unit1, Unit1Price) VALUES ('PW001', 'جبن', 'كغ', '4') ON CONFLICT DO NOTHING");
            new Gen().loadCard();
            var pos = new POScls();
            string id = pos.get_last_Pos_card_ID().Rows[0][0].ToString();
            pos.Add_pos_card(id, "B" + id, "السعر 1", "", "", "", "1", "0", "", false, "1", false, false, "0", "", "", false, false, false, "", false, "");
            pos.AddPosWardia("BW" + id, "");
            Sql("UPDATE PosOpen_tb SET Isopend = false");
            string log = pos.get_PosLogNo().Rows[0][0].ToString();
            pos.SetPosOpen_close(id, true, "0", "BW" + id, "08:00", log);
            pos.AddPosLog(id, "B" + id, DateTime.Today.ToShortDateString(), "BW" + id, "08:00", "", true, "", false, "0", log);
            var timer = new Timer { Interval = 100 };
            timer.Tick += delegate { if (frmOK.frm != null && frmOK.frm.Visible) frmOK.frm.Close(); };
            timer.Start();
            var main = frmMain.get_main;
            try
            {
                main.Show();
                main.فواتيرالمبيعاتToolStripMenuItem.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "نقطة البيع").PerformClick();
                var screen = main.POSVoucher;
                Func<string, object> c = name => typeof(frmPOSVoucher).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(screen);
                for (int i = 0; i < 300 && ((Label)c("lblPosNo")).Text != "B" + id; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                ((Button)c("btnNew")).PerformClick();
                ((TextBox)c("txtPrd")).Text = "27PW001010000";   // item PW001, amount 010.00
                typeof(frmPOSVoucher).GetMethod("frmPOSVoucher_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(screen, new object[] { screen, new KeyEventArgs(Keys.Return) });
                Assert.Equal(2.5m, Convert.ToDecimal(screen.DGV_voucher.Rows[0].Cells[2].FormattedValue));
            }
            finally
            {
                timer.Stop();
                if (main.POSVoucher != null && !main.POSVoucher.IsDisposed) { main.POSVoucher.edit = false; main.POSVoucher.Close(); }
                main.Hide();
                Sql("UPDATE PosOpen_tb SET Isopend = false; UPDATE PosLog_tb SET Isopen = false");
            }
        }

        // The price check opened without a price index reads no price level and shows 0.
        [Fact]
        public void ThePriceDialogShowsAnItemWithoutAPriceIndexAtZero()
        {
            Sql("INSERT INTO Product_tb(ProductCode, ProductName, Unit1, Unit1Price) VALUES ('POS-3', 'حليب', 'علبة', '4') ON CONFLICT DO NOTHING");
            var f = new frmPOSItemPriceing();   // PriceIndex left empty
            try
            {
                f.Show();
                f.txtPrdSearch.Text = "POS-3";
                typeof(frmPOSItemPriceing).GetMethod("frmPOSItemPriceing_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { f, new KeyEventArgs(Keys.Return) });
                Func<string, string> text = name => ((Label)typeof(frmPOSItemPriceing).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).Text;
                Assert.Equal("حليب", text("txtPrdName"));
                Assert.Equal(0m, decimal.Parse(text("txtPrice")));
            }
            finally { f.Close(); }
        }
    }
}
