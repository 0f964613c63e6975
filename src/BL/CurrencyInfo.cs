/*
 * Loads the currency wording settings once, in the constructor, from the first row that
 * crnSetup().getDeffCrnToWord() returns, and copies them into public fields. Two static helpers
 * read every column: Text turns a missing column or a database null into a trimmed empty string,
 * and Flag reads booleans through Text.
 */
using System;
using System.Data;

namespace ALTENIX.BL
{
    /// <summary>
    /// The names an amount in words is written with: the currency and its part (e.g. riyal and
    /// halala), in English singular and plural and in the four Arabic forms (1, 2, 3-10, 11-99),
    /// their gender, and how many digits the part takes. Gencurrency is the company's general
    /// currency, read from the currency settings (crnSetup.getDeffCrnToWord).
    /// </summary>
    public class CurrencyInfo
    {
        public enum Currencies1 { Gencurrency }

        public string CurrencyCode = "";
        public bool IsCurrencyNameFeminine;
        public string EnglishCurrencyName = "";
        public string EnglishPluralCurrencyName = "";
        public string EnglishCurrencyPartName = "";
        public string EnglishPluralCurrencyPartName = "";
        public string Arabic1CurrencyName = "";
        public string Arabic2CurrencyName = "";
        public string Arabic310CurrencyName = "";
        public string Arabic1199CurrencyName = "";
        public string Arabic1CurrencyPartName = "";
        public string Arabic2CurrencyPartName = "";
        public string Arabic310CurrencyPartName = "";
        public string Arabic1199CurrencyPartName = "";
        public int PartPrecision = 2;
        public bool IsCurrencyPartNameFeminine;

        public CurrencyInfo(Currencies1 currency)
        {
            DataTable dt = new crnSetup().getDeffCrnToWord();
            // With no rows, every field keeps its initializer: empty names, false for both gender
            // flags, and PartPrecision 2.
            if (dt.Rows.Count == 0) return;
            // Only the first row is read; any further rows are ignored.
            DataRow r = dt.Rows[0];
            CurrencyCode = Text(r, "CurrencyCode");
            IsCurrencyNameFeminine = Flag(r, "IsCurrencyNameFeminine");
            EnglishCurrencyName = Text(r, "EnglishCurrencyName");
            EnglishPluralCurrencyName = Text(r, "EnglishPluralCurrencyName");
            EnglishCurrencyPartName = Text(r, "EnglishCurrencyPartName");
            EnglishPluralCurrencyPartName = Text(r, "EnglishPluralCurrencyPartName");
            Arabic1CurrencyName = Text(r, "Arabic1CurrencyName");
            Arabic2CurrencyName = Text(r, "Arabic2CurrencyName");
            Arabic310CurrencyName = Text(r, "Arabic310CurrencyName");
            Arabic1199CurrencyName = Text(r, "Arabic1199CurrencyName");
            Arabic1CurrencyPartName = Text(r, "Arabic1CurrencyPartName");
            Arabic2CurrencyPartName = Text(r, "Arabic2CurrencyPartName");
            Arabic310CurrencyPartName = Text(r, "Arabic310CurrencyPartName");
            Arabic1199CurrencyPartName = Text(r, "Arabic1199CurrencyPartName");
            IsCurrencyPartNameFeminine = Flag(r, "IsCurrencyPartNameFeminine");
            int precision;
            // A missing, empty or non-numeric value keeps the default 2; a stored " 3 " trims to
            // "3" and sets 3.
            if (int.TryParse(Text(r, "PartPrecision"), out precision)) PartPrecision = precision;
        }

        static string Text(DataRow r, string col)
        {
            // A column absent from the table yields "" instead of the ArgumentException the
            // DataRow indexer would throw for an unknown name.
            return r.Table.Columns.Contains(col) ? r[col].ToString().Trim() : "";
        }

        static bool Flag(DataRow r, string col)
        {
            bool b;
            // bool.TryParse accepts only "true" or "false", in any letter case, so "1", "yes" or
            // "" all give false.
            return bool.TryParse(Text(r, col), out b) && b;
        }
    }
}
