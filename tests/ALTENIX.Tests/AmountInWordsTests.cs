// The amount in words the printed documents carry: BL.CurrencyInfo reads the company's general
// currency (the default row of the currency settings, as a new database ships it) and BL.ToWord writes
// the amount with it, in Arabic and English, as the receipt note and the invoices do; the new-company
// wizard lists the currencies to choose the general one from. Needs scripts/db-up.sh first.
using System;
using System.Linq;
using System.Reflection;
using ALTENIX.BL;
using Xunit;

namespace ALTENIX.Tests
{
    public class AmountInWordsTests
    {
        static string[] Words(decimal amount)
        {
            var currencies = new System.Collections.Generic.List<CurrencyInfo>();
            currencies.Add(new CurrencyInfo(CurrencyInfo.Currencies1.Gencurrency));
            var toWord = new ToWord(amount, currencies[0]);
            return new[] { toWord.ConvertToArabic(), toWord.ConvertToEnglish() };
        }

        [Fact]
        public void AmountsAreWrittenInTheGeneralCurrency()
        {
            var wizard = new ALTENIX.PL.NewFile.frmParent();
            wizard.Show();
            // Next, to the step that names the company, its file and its general currency.
            wizard.GetType().GetMethod("btnNext_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(wizard, new object[] { wizard, EventArgs.Empty });
            Assert.Contains("ريال", ALTENIX.PL.NewFile.frm2.get_wizard.cmbCrn.Items.Cast<string>());
            wizard.Close();
            Assert.Equal(new[] { "فقط ريال واحد لا غير", "One Riyal only" }, Words(1));
            Assert.Equal(new[] { "فقط ثلاثة ريالات لا غير", "Three Riyals only" }, Words(3));
            Assert.Equal(new[] { "فقط خمسة وعشرون ريالاً لا غير", "Twenty Five Riyals only" }, Words(25));
            Assert.Equal(new[] { "فقط ثلاثمائة ريال لا غير", "Three Hundred Riyals only" }, Words(300));
            Assert.Equal(new[] { "فقط ثلاثة عشر ألف ريال لا غير", "Thirteen Thousand Riyals only" }, Words(13000));
            Assert.Equal(new[] { "فقط ألف ومائتان وخمسون ريالاً وإحدى وعشرون هللة لا غير",
                "One Thousand Two Hundred Fifty Riyals and Twenty One Halalas only" }, Words(1250.21m));
            Assert.Equal(new[] { "فقط خمسون هللة لا غير", "Fifty Halalas only" }, Words(0.5m));
        }
    }
}
