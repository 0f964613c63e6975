/*
 * Splits the amount into whole and part units once, in the constructor, and keeps them in integer
 * and fraction. Either converter can then be called any number of times. Both drop a zero whole
 * part when there is a part, and an amount of zero still prints "zero" with the currency name.
 * Arabic reads each group of three digits from trillions down, choosing the noun form from the
 * count. English reads the same groups with a scale word after each.
 */
using System;
using System.Collections.Generic;

namespace ALTENIX.BL
{
    /// <summary>
    /// An amount in words for printed documents, in Arabic or English, in the currency given:
    /// the whole part with the currency's name, then its part (e.g. halalas) to PartPrecision
    /// digits, e.g. 1250.50 riyals: "فقط ألف ومائتان وخمسون ريالاً وخمسون هللة لا غير",
    /// "One Thousand Two Hundred Fifty Riyals and Fifty Halalas only".
    /// </summary>
    public class ToWord
    {
        readonly CurrencyInfo currency;
        readonly long integer;
        readonly long fraction;

        static readonly string[] arabicOnes = { "", "واحد", "اثنان", "ثلاثة", "أربعة", "خمسة", "ستة", "سبعة", "ثمانية", "تسعة", "عشرة",
            "أحد عشر", "اثنا عشر", "ثلاثة عشر", "أربعة عشر", "خمسة عشر", "ستة عشر", "سبعة عشر", "ثمانية عشر", "تسعة عشر" };
        static readonly string[] arabicFeminineOnes = { "", "واحدة", "اثنتان", "ثلاث", "أربع", "خمس", "ست", "سبع", "ثمان", "تسع", "عشر",
            "إحدى عشرة", "اثنتا عشرة", "ثلاث عشرة", "أربع عشرة", "خمس عشرة", "ست عشرة", "سبع عشرة", "ثماني عشرة", "تسع عشرة" };
        static readonly string[] arabicTens = { "", "", "عشرون", "ثلاثون", "أربعون", "خمسون", "ستون", "سبعون", "ثمانون", "تسعون" };
        static readonly string[] arabicHundreds = { "", "مائة", "مائتان", "ثلاثمائة", "أربعمائة", "خمسمائة", "ستمائة", "سبعمائة", "ثمانمائة", "تسعمائة" };
        // Thousand, million, billion, trillion: one, two, 3-10, 11-99.
        static readonly string[] arabicGroup1 = { "", "ألف", "مليون", "مليار", "تريليون" };
        static readonly string[] arabicGroup2 = { "", "ألفان", "مليونان", "ملياران", "تريليونان" };
        static readonly string[] arabicGroup310 = { "", "آلاف", "ملايين", "مليارات", "تريليونات" };
        static readonly string[] arabicGroup1199 = { "", "ألفاً", "مليوناً", "ملياراً", "تريليوناً" };

        static readonly string[] englishOnes = { "Zero", "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Ten",
            "Eleven", "Twelve", "Thirteen", "Fourteen", "Fifteen", "Sixteen", "Seventeen", "Eighteen", "Nineteen" };
        static readonly string[] englishTens = { "", "", "Twenty", "Thirty", "Forty", "Fifty", "Sixty", "Seventy", "Eighty", "Ninety" };
        static readonly string[] englishGroup = { "", "Thousand", "Million", "Billion", "Trillion" };

        /// <summary>
        /// Takes the absolute value, so a negative amount reads as positive. The part is the
        /// remainder times 10^PartPrecision, rounded half away from zero; a part that rounds up to
        /// the full scale carries into the whole part. For example, 1.999 at precision 2 gives part
        /// 99.9, which rounds to 100, so the amount becomes whole 2 and part 0.
        /// </summary>
        public ToWord(decimal number, CurrencyInfo currency)
        {
            this.currency = currency;
            number = Math.Abs(number);
            decimal whole = decimal.Truncate(number);
            decimal scale = 1;
            for (int i = 0; i < currency.PartPrecision; i++) scale *= 10;
            decimal part = Math.Round((number - whole) * scale, MidpointRounding.AwayFromZero);
            if (part >= scale) { whole += 1; part = 0; }
            integer = (long)whole;
            fraction = (long)part;
        }

        /// <summary>
        /// Includes the whole part when it is non-zero or when there is no part, so 0.50 reads only
        /// the part and 0 reads "صفر" with the currency name.
        /// </summary>
        public string ConvertToArabic()
        {
            var words = new List<string>();
            if (integer > 0 || fraction == 0)
                words.Add(ArabicCounted(integer, currency.IsCurrencyNameFeminine, currency.Arabic1CurrencyName,
                    currency.Arabic2CurrencyName, currency.Arabic310CurrencyName, currency.Arabic1199CurrencyName));
            if (fraction > 0)
                words.Add(ArabicCounted(fraction, currency.IsCurrencyPartNameFeminine, currency.Arabic1CurrencyPartName,
                    currency.Arabic2CurrencyPartName, currency.Arabic310CurrencyPartName, currency.Arabic1199CurrencyPartName));
            return "فقط " + string.Join(" و", words) + " لا غير";
        }

        /// <summary>
        /// Picks the singular name for exactly one, otherwise the plural, which falls back to the
        /// singular when empty.
        /// </summary>
        public string ConvertToEnglish()
        {
            var words = new List<string>();
            if (integer > 0 || fraction == 0)
                words.Add(Join(English(integer), integer == 1 ? currency.EnglishCurrencyName : Plural(currency.EnglishPluralCurrencyName, currency.EnglishCurrencyName)));
            if (fraction > 0)
                words.Add(Join(English(fraction), fraction == 1 ? currency.EnglishCurrencyPartName : Plural(currency.EnglishPluralCurrencyPartName, currency.EnglishCurrencyPartName)));
            return string.Join(" and ", words) + " only";
        }

        static string Plural(string plural, string single)
        {
            return plural != "" ? plural : single;
        }

        /// <summary>
        /// Trim stops an empty name or number from leaving a stray space.
        /// </summary>
        static string Join(string a, string b)
        {
            return (a + " " + b).Trim();
        }

        /// <summary>A count with its noun: 1 "ريال واحد", 2 "ريالان", 3-10 "ريالات", 11-99 "ريالاً", else "ريال".</summary>
        static string ArabicCounted(long n, bool feminine, string name1, string name2, string name310, string name1199)
        {
            if (n == 0) return Join("صفر", name1);
            // For one, the noun comes before the number ("ريال واحد"); for two, the dual name
            // stands alone.
            if (n == 1 && name1 != "") return Join(name1, feminine ? "واحدة" : "واحد");
            if (n == 2 && name2 != "") return name2;
            // Only the last two digits choose the noun form. For 105, the rest is 5, so name310 is
            // used; 111 uses name1199; 100, 101 and 1000 use name1.
            long rest = n % 100;
            string name = rest >= 3 && rest <= 10 ? name310 : rest >= 11 ? name1199 : name1;
            return Join(Arabic(n, feminine), name);
        }

        static string Arabic(long n, bool feminine)
        {
            var groups = new List<string>();
            // Reads five groups of three digits. unit is 1000^level, and g is that group, for
            // example 12345 gives g = 12 at level 1 and g = 345 at level 0.
            for (int level = 4; level >= 0; level--)
            {
                long unit = 1;
                for (int i = 0; i < level; i++) unit *= 1000;
                int g = (int)(n / unit % 1000);
                if (g == 0) continue;
                // last is true when every lower digit is zero. 11000 reads "أحد عشر ألف", but
                // 11500 reads "أحد عشر ألفاً وخمسمائة".
                groups.Add(level == 0 ? ArabicHundreds(g, feminine) : ArabicGroup(g, level, n % unit == 0));
            }
            return string.Join(" و", groups);
        }

        /// <summary>
        /// A count of thousands (millions, ...): "ألف", "ألفان", "ثلاثة آلاف", "أحد عشر ألفاً", "مائة ألف";
        /// 11-99 read "أحد عشر ألف" when the currency's name follows (last: nothing below it).
        /// </summary>
        static string ArabicGroup(int g, int level, bool last)
        {
            // One or two thousands (millions, ...) is the group word alone, with no number before
            // it.
            if (g == 1) return arabicGroup1[level];
            if (g == 2) return arabicGroup2[level];
            int rest = g % 100;
            string hundreds = arabicHundreds[g / 100];
            string tail;
            // A whole number of hundreds takes the singular group word, for example g = 300 reads
            // "ثلاثمائة ألف".
            if (rest == 0) return hundreds + " " + arabicGroup1[level];
            if (rest == 1) tail = arabicGroup1[level];
            else if (rest == 2) tail = arabicGroup2[level];
            else tail = ArabicHundreds(rest, false) + " " + (rest <= 10 ? arabicGroup310[level] : last ? arabicGroup1[level] : arabicGroup1199[level]);
            return hundreds == "" ? tail : hundreds + " و" + tail;
        }

        static string ArabicHundreds(int g, bool feminine)
        {
            // Puts the hundreds first, then the units before the tens, joined by " و". For
            // example, 125 reads "مائة وخمسة وعشرون".
            var parts = new List<string>();
            if (g >= 100) parts.Add(arabicHundreds[g / 100]);
            int rest = g % 100;
            string[] ones = feminine ? arabicFeminineOnes : arabicOnes;
            if (rest > 0 && rest < 20) parts.Add(ones[rest]);
            else if (rest >= 20)
            {
                int u = rest % 10;
                // One inside a compound uses "واحد" or "إحدى" rather than the table entry, as in
                // "إحدى وعشرون".
                string unit = u == 1 ? (feminine ? "إحدى" : "واحد") : ones[u];
                parts.Add(u == 0 ? arabicTens[rest / 10] : unit + " و" + arabicTens[rest / 10]);
            }
            return string.Join(" و", parts);
        }

        static string English(long n)
        {
            // Only zero itself reads "Zero"; zero groups are skipped, so 1005 reads "One Thousand
            // Five".
            if (n == 0) return englishOnes[0];
            var groups = new List<string>();
            for (int level = 4; level >= 0; level--)
            {
                long unit = 1;
                for (int i = 0; i < level; i++) unit *= 1000;
                int g = (int)(n / unit % 1000);
                if (g == 0) continue;
                var parts = new List<string>();
                // Each non-zero group is read with its hundreds, its rest below 100 and its scale
                // word. For example, 1250 gives "One Thousand" and then "Two Hundred Fifty".
                if (g >= 100) parts.Add(englishOnes[g / 100] + " Hundred");
                int rest = g % 100;
                if (rest > 0 && rest < 20) parts.Add(englishOnes[rest]);
                else if (rest >= 20) parts.Add(rest % 10 == 0 ? englishTens[rest / 10] : englishTens[rest / 10] + " " + englishOnes[rest % 10]);
                if (level > 0) parts.Add(englishGroup[level]);
                groups.Add(string.Join(" ", parts));
            }
            return string.Join(" ", groups);
        }
    }
}
