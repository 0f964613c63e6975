// The amount in words the printed documents carry: BL.CurrencyInfo reads the company's general
// currency (the default row of the currency settings) and BL.ToWord writes the amount with it, in
// Arabic and English, as the receipt note and the invoices do. Needs scripts/db-up.sh first.
using System.Data.SqlClient;
using ALTENIX.BL;
using Xunit;

namespace ALTENIX.Tests
{
    public class AmountInWordsTests
    {
        static readonly string ConnectionString = new ALTENIX.DAL.DataAccessLayer().sqlconnection.ConnectionString;

        static void Sql(string text)
        {
            using (var c = new SqlConnection(ConnectionString))
            {
                c.Open();
                new SqlCommand(text, c).ExecuteNonQuery();
            }
        }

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
            Sql(@"DELETE FROM Currency_tb WHERE CurrencyCode = 'TST';
INSERT INTO Currency_tb (CurrencyCode, IsCurrencyNameFeminine, EnglishCurrencyName, EnglishPluralCurrencyName,
    EnglishCurrencyPartName, EnglishPluralCurrencyPartName, Arabic1CurrencyName, Arabic2CurrencyName,
    Arabic310CurrencyName, Arabic1199CurrencyName, Arabic1CurrencyPartName, Arabic2CurrencyPartName,
    Arabic310CurrencyPartName, Arabic1199CurrencyPartName, PartPrecision, IsCurrencyPartNameFeminine, IsDefault)
VALUES ('TST', false, 'Riyal', 'Riyals', 'Halala', 'Halalas', 'ريال', 'ريالان', 'ريالات', 'ريالاً',
    'هللة', 'هللتان', 'هللات', 'هللة', 2, true, true)");
            try
            {
                Assert.Equal(new[] { "فقط ريال واحد لا غير", "One Riyal only" }, Words(1));
                Assert.Equal(new[] { "فقط ثلاثة ريالات لا غير", "Three Riyals only" }, Words(3));
                Assert.Equal(new[] { "فقط خمسة وعشرون ريالاً لا غير", "Twenty Five Riyals only" }, Words(25));
                Assert.Equal(new[] { "فقط ثلاثمائة ريال لا غير", "Three Hundred Riyals only" }, Words(300));
                Assert.Equal(new[] { "فقط ثلاثة عشر ألف ريال لا غير", "Thirteen Thousand Riyals only" }, Words(13000));
                Assert.Equal(new[] { "فقط ألف ومائتان وخمسون ريالاً وإحدى وعشرون هللة لا غير",
                    "One Thousand Two Hundred Fifty Riyals and Twenty One Halalas only" }, Words(1250.21m));
                Assert.Equal(new[] { "فقط خمسون هللة لا غير", "Fifty Halalas only" }, Words(0.5m));
            }
            finally
            {
                Sql("DELETE FROM Currency_tb WHERE CurrencyCode = 'TST'");
            }
        }
    }
}
