/*
 * Spells an amount as English words, with each word wrapped in and joined by '&' marks.
 * ConvertToWords splits the value at the decimal point, spells the whole part through NumToWord,
 * and appends the two fractional digits as a number followed by Fils. NumToWord picks a converter
 * by digit count. From six digits up, UserProfile.curcode chooses between two chains: the
 * Convert5–9 chain groups into Lakhs, Crores and Arab, and the Convert5a–9a chain groups into
 * Thousand and Million, with Arab above nine digits. Each converter takes its leading digits off
 * the decimal string and passes the value of the remaining digits to a smaller converter.
 */
using System;
using System.Linq;
using garlaTecBiz;

namespace garreLix
{
    public class NumConvert
    {
        #region Constructors (1)

        public NumConvert()
        {
            // Every entry carries '&' on both sides, and the converters add more '&' joiners, so
            // the output has runs of '&' between words. ConvertToWords returns these marks
            // unchanged.
            SArray = new string[] { "&One&", "&Two&", "&Three&", "&Four&", "&Five&", "&Six&", "&Seven&", "&Eight&", "&Nine&" };
            // DArray is indexed by num - 10, so it covers exactly 10 to 20. Twenty appears here
            // and again in TensArray.
            DArray = new string[] { "&Ten&", "&Eleven&", "&Twelve&", "&Thirteen&", "&Fourteen&", "&Fifteen&", "&Sixteen&", "&Seventeen&", "&Eighteen&", "&Nineteen&", "&Twenty&" };
            // TensArray starts at Twenty, so Convert1 subtracts 2 from the tens digit: for 47 the
            // index is 2, which is Forty.
            TensArray = new string[] { "&Twenty&", "&Thirty&", "&Forty&", "&Fifty&", "&Sixty&", "&Seventy&", "&Eighty&", "&Ninety&" };
            BigArray = new string[] { "", "&Hundred&", "&Thousand&", "&Lakhs&", "&Crores&", "&Arab&" };
            BigArrayUS = new string[] { "", "&Hundred&", "&Thousand&", "&Crores&", "&Arab&" };
        }

        #endregion Constructors

        #region Fields (5)

        private string[] BigArray;
        private string[] BigArrayUS;
        private string[] DArray;
        private string[] SArray;
        private string[] TensArray;

        #endregion Fields

        #region Methods (17)

        // Private Methods (17) 

        private string Convert0(long num)
        {
            // Numbers below 10 go to ConvertX, which returns empty for 0 and for negatives.
            // Anything above 20 also yields empty, so callers must send 21 and up elsewhere.
            if (num < 10)
            {
                return ConvertX(num);
            }
            else if (num >= 10 && num <= 20)
            {
                return DArray[num - 10];
            }
            else
            {
                return string.Empty;
            }
        }

        private string Convert1(long num)
        {

            // Values up to 20 are spelled whole from DArray or SArray. From 21 up, the two decimal
            // digits index TensArray and SArray separately, and a units digit of 0 adds nothing,
            // so 30 becomes Thirty plus a trailing joiner. Only the first two digits are read, so
            // num is assumed to be below 100.
            if (num < 21)
            {
                return Convert0(num);
            }
            else
            {
                String strNum = num.ToString();
                long ln = 0;
                ln = Convert.ToInt64(strNum.Substring(0, 1));
                ln = ln - 2;
                string ts = TensArray[ln];
                ln = Convert.ToInt64(strNum.Substring(1, 1));
                String strNum1 = string.Empty;
                if (ln > 0)
                {
                    strNum1 = SArray[ln - 1];
                }
                else
                {
                    strNum1 = string.Empty;
                }
                return ts + "&" + strNum1;
            }
        }

        private string Convert2(long num)
        {

            // From 100 up, the hundreds digit picks its SArray word plus Hundred, and the last two
            // digits go to Convert1. For 305 that is Three Hundred plus Convert1(5); a tail of
            // "00" becomes Convert1(0), which is empty.
            if (num < 100)
            {
                return Convert1(num);
            }
            else
            {

                String strNum = num.ToString();
                long ln = 0;
                ln = Convert.ToInt64(strNum.Substring(0, 1));
                ln = ln - 1;
                String strNum1 = SArray[ln] + "&Hundred";
                String strNum2 = strNum.Substring(1, 2);
                long ln1 = Convert.ToInt64(strNum2);
                strNum2 = Convert1(ln1);
                return strNum1 + "&" + strNum2;
            }

        }

        private string Convert3(long num)
        {
            // For four-digit values, the leading digit is spelled plus Thousand. The last three
            // digits go through Convert2 only when they are non-zero, so 7000 ends with Thousand
            // and an empty tail.
            if (num < 1000)
            {
                return Convert2(num);
            }
            else
            {
                String strNum = num.ToString();
                long ln = 0;
                ln = Convert.ToInt64(strNum.Substring(0, 1));
                ln = ln - 1;
                String strNum1 = SArray[ln] + "&Thousand";
                String strNum2 = strNum.Substring(1, 3);
                long ln1 = Convert.ToInt64(strNum2);
                if (ln1 > 0)
                {
                    strNum2 = Convert2(ln1);
                }
                else
                {
                    strNum2 = string.Empty;
                }

                return strNum1 + "&" + strNum2;
            }

        }

        private string Convert4(long num)
        {
            // Five-digit values take their first two digits through Convert1, so 45678 splits into
            // 45 Thousand and 678. A leading pair from 10 to 20 is spelled from DArray.
            if (num < 10000)
            {
                return Convert3(num);
            }
            else
            {
                String strNum = num.ToString();
                long ln = 0;
                ln = Convert.ToInt64(strNum.Substring(0, 2));
                String strNum1 = Convert1(ln) + "&Thousand";
                String strNum2 = strNum.Substring(2, 3);
                long ln1 = Convert.ToInt64(strNum2);
                if (ln1 > 0)
                {
                    strNum2 = Convert2(ln1);
                }
                else
                {
                    strNum2 = string.Empty;
                }

                return strNum1 + "&" + strNum2;
            }

        }

        private string Convert5(long num)
        {
            /*  special case for Lakhs */

            if (num < 100000)
            {
                return Convert4(num);
            }
            else
            {
                // Six digits in the Lakhs scheme: one leading digit plus Lakhs, then the next five
                // digits as a number through Convert4. Convert.ToInt64 drops leading zeros, so
                // 205000 gives 2 Lakhs and Convert4(5000), which falls through to Convert3.
                String strNum = num.ToString();
                long ln = 0;
                ln = Convert.ToInt64(strNum.Substring(0, 1));
                String strNum1 = Convert1(ln) + "&Lakhs";
                String strNum2 = strNum.Substring(1, 5);
                long ln1 = Convert.ToInt64(strNum2);
                if (ln1 > 0)
                {
                    strNum2 = Convert4(ln1);
                }
                else
                {
                    strNum2 = string.Empty;
                }

                return strNum1 + "&" + strNum2;
            }

        }
        private string Convert5a(long num)
        {
            if (num < 100000)
            {
                return Convert4(num);
            }
            else
            {
                // Six digits in the Thousand scheme: the first three digits go through Convert2
                // plus Thousand, and the last three through Convert2, so 250075 becomes 250
                // Thousand and 75.
                String strNum = num.ToString();
                long ln = 0;
                ln = Convert.ToInt64(strNum.Substring(0, 3));
                String strNum1 = Convert2(ln) + "&Thousand";
                String strNum2 = strNum.Substring(3, 3);
                long ln1 = Convert.ToInt64(strNum2);
                if (ln1 > 0)
                {
                    strNum2 = Convert2(ln1);
                }
                else
                {
                    strNum2 = string.Empty;
                }

                return strNum1 + "&" + strNum2;
            }

        }

        private string Convert6(long num)
        {
            /*  special case for Lakhs */

            if (num < 1000000)
            {
                return Convert5(num);
            }
            else
            {
                // Seven digits in the Lakhs scheme: the first two digits plus Lakhs, and the
                // remaining five through Convert4, so 1234567 reads as 12 Lakhs and 34567.
                String strNum = num.ToString();
                long ln = 0;
                ln = Convert.ToInt64(strNum.Substring(0, 2));
                String strNum1 = Convert1(ln) + "&Lakhs";
                String strNum2 = strNum.Substring(2, 5);
                long ln1 = Convert.ToInt64(strNum2);
                if (ln1 > 0)
                {
                    strNum2 = Convert4(ln1);
                }
                else
                {
                    strNum2 = string.Empty;
                }

                return strNum1 + "&" + strNum2;
            }

        }

        private string Convert6a(long num)
        {
            if (num < 1000000)
            {
                return Convert5a(num);
            }
            else
            {
                // Seven digits in the Million scheme: one digit plus Million, and the remaining
                // six through Convert5a, so 1234567 reads as 1 Million, 234 Thousand and 567.
                String strNum = num.ToString();
                long ln = 0;
                ln = Convert.ToInt64(strNum.Substring(0, 1));
                String strNum1 = Convert1(ln) + "&Million";
                String strNum2 = strNum.Substring(1, 6);
                long ln1 = Convert.ToInt64(strNum2);
                if (ln1 > 0)
                {
                    strNum2 = Convert5a(ln1);
                }
                else
                {
                    strNum2 = string.Empty;
                }

                return strNum1 + "&" + strNum2;
            }

        }

        private string Convert7(long num)
        {
            if (num < 10000000)
            {
                return Convert6(num);
            }
            else
            {
                // Eight digits: one digit plus Crores, and the remaining seven through Convert6,
                // so 12345678 gives 1 Crores and then 23 Lakhs 45678.
                String strNum = num.ToString();
                long ln = 0;
                ln = Convert.ToInt64(strNum.Substring(0, 1));
                String strNum1 = Convert1(ln) + "&Crores";
                String strNum2 = strNum.Substring(1, 7);
                long ln1 = Convert.ToInt64(strNum2);
                if (ln1 > 0)
                {
                    strNum2 = Convert6(ln1);
                }
                else
                {
                    strNum2 = string.Empty;
                }

                return strNum1 + "&" + strNum2;
            }

        }

        private string Convert7a(long num)
        {
            if (num < 10000000)
            {
                return Convert6a(num);
            }
            else
            {
                // Eight digits: the first two plus Million, and the last six through Convert5a, so
                // 12345678 gives 12 Million and 345678.
                String strNum = num.ToString();
                long ln = 0;
                ln = Convert.ToInt64(strNum.Substring(0, 2));
                String strNum1 = Convert1(ln) + "&Million";
                String strNum2 = strNum.Substring(2, 6);
                long ln1 = Convert.ToInt64(strNum2);
                if (ln1 > 0)
                {
                    strNum2 = Convert5a(ln1);
                }
                else
                {
                    strNum2 = string.Empty;
                }

                return strNum1 + "&" + strNum2;
            }

        }

        private string Convert8(long num)
        {
            if (num < 100000000)
            {
                return Convert7(num);
            }
            else
            {
                // Nine digits: the first two plus Crores, and the last seven through Convert6, so
                // 123456789 gives 12 Crores and then 34 Lakhs 56789.
                String strNum = num.ToString();
                long ln = 0;
                ln = Convert.ToInt64(strNum.Substring(0, 2));
                String strNum1 = Convert1(ln) + "&Crores";
                String strNum2 = strNum.Substring(2, 7);
                long ln1 = Convert.ToInt64(strNum2);
                if (ln1 > 0)
                {
                    strNum2 = Convert6(ln1);
                }
                else
                {
                    strNum2 = string.Empty;
                }

                return strNum1 + "&" + strNum2;
            }

        }

        private string Convert8a(long num)
        {
            if (num < 100000000)
            {
                return Convert7a(num);
            }
            else
            {
                String strNum = num.ToString();
                long ln = 0;
                // Nine digits: the first three through Convert2 plus Million, and the last six
                // through Convert6a, which hands values under a million to Convert5a.
                ln = Convert.ToInt64(strNum.Substring(0, 3));
                String strNum1 = Convert2(ln) + "&Million";
                String strNum2 = strNum.Substring(3, 6);
                long ln1 = Convert.ToInt64(strNum2);
                if (ln1 > 0)
                {
                    strNum2 = Convert6a(ln1);
                }
                else
                {
                    strNum2 = string.Empty;
                }

                return strNum1 + "&" + strNum2;
            }

        }

        private string Convert9(long num)
        {
            if (num < 1000000000)
            {
                return Convert8(num);
            }
            else
            {
                // Ten digits: one digit plus Arab, and the remaining nine through Convert8.
                // NumToWord caps input at 9999999999, so this is the top of the chain.
                String strNum = num.ToString();
                long ln = 0;
                ln = Convert.ToInt64(strNum.Substring(0, 1));
                String strNum1 = Convert1(ln) + "&Arab";
                String strNum2 = strNum.Substring(1, 9);
                long ln1 = Convert.ToInt64(strNum2);
                if (ln1 > 0)
                {
                    strNum2 = Convert8(ln1);
                }
                else
                {
                    strNum2 = string.Empty;
                }

                return strNum1 + "&" + strNum2;
            }

        }
        private string Convert9a(long num)
        {
            if (num < 1000000000)
            {
                return Convert8a(num);
            }
            else
            {
                // Same ten-digit split as Convert9, also using Arab for the leading digit, but the
                // remaining nine digits go through Convert8a.
                String strNum = num.ToString();
                long ln = 0;
                ln = Convert.ToInt64(strNum.Substring(0, 1));
                String strNum1 = Convert1(ln) + "&Arab";
                String strNum2 = strNum.Substring(1, 9);
                long ln1 = Convert.ToInt64(strNum2);
                if (ln1 > 0)
                {
                    strNum2 = Convert8a(ln1);
                }
                else
                {
                    strNum2 = string.Empty;
                }

                return strNum1 + "&" + strNum2;
            }

        }

        private string ConvertX(long num)
        {
            // Zero returns empty, so NumToWord(0) and any all-zero group add no words.
            if (num >= 1 && num <= 9)
            {
                return SArray[num - 1];
            }
            else
            {
                return string.Empty;
            }
        }

        private string NumToWord(long num)
        {
            try
            {
                string s = num.ToString();
                // Negative values and values above 9999999999 match no range and return empty
                // without any message.
                if (num >= 0 && num <= 9)
                {
                    return ConvertX(num);
                }
                else if (num >= 10 && num <= 20)
                {
                    return Convert0(num);
                }
                else if (num >= 21 && num <= 99)
                {
                    return Convert1(num);
                }
                else if (num >= 100 && num <= 999)
                {
                    return Convert2(num);
                }
                else if (num >= 1000 && num <= 9999)
                {
                    return Convert3(num);
                }
                else if (num >= 10000 && num <= 99999)
                {
                    return Convert4(num);
                }
                else if (num >= 100000 && num <= 999999)
                {
                    // These currency codes select the Lakhs/Crores chain. Any other code,
                    // including null, falls to default and the Million chain.
                    switch (UserProfile.curcode)
                    {
                        case "Rs":
                        case "&":
                        case "$":
                        case "Dhs.":
                        case "Dh":
                            return Convert5(num);

                        default:
                            return Convert5a(num);
                    }
                }
                else if (num >= 1000000 && num <= 9999999)
                {
                    switch (UserProfile.curcode)
                    {
                        case "Rs":
                        case "&":
                        case "$":
                        case "Dhs.":
                        case "Dh":
                            return Convert6(num);

                        default:
                            return Convert6a(num);
                    }
                }
                else if (num >= 10000000 && num <= 99999999)
                {
                    switch (UserProfile.curcode)
                    {
                        case "Rs":
                        case "&":
                        case "$":
                        case "Dhs.":
                        case "Dh":
                            return Convert7(num);

                        default:
                            return Convert7a(num);
                    }
                }
                else if (num >= 100000000 && num <= 999999999)
                {
                    switch (UserProfile.curcode)
                    {
                        case "Rs":
                        case "&":
                        case "$":
                        case "Dhs.":
                        case "Dh":
                            return Convert8(num);

                        default:
                            return Convert8a(num);
                    }
                }
                else if (num >= 1000000000 && num <= 9999999999)
                {
                    // The same code list is repeated for each digit range from six digits up. A
                    // code added to one switch must be added to all five to keep the grouping
                    // consistent.
                    switch (UserProfile.curcode)
                    {
                        case "Rs":
                        case "&":
                        case "$":
                        case "Dhs.":
                        case "Dh":
                            return Convert9(num);

                        default:
                            return Convert9a(num);
                    }
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception e)
            {
                // Any exception during conversion shows this message and yields an empty string
                // instead of propagating.
                Msg.Error("Amount is too big !");
                return string.Empty;
            }
        }

        #endregion Methods

        #region Miscellaneous (1)

        public string ConvertToWords(double val)
        {
            Currencies c = new Currencies();
            // The currency code is quoted with doubled apostrophes, and a null code becomes empty.
            c.Open("select * from mast_currency where currency ='" + (UserProfile.curcode ?? string.Empty).Replace("'", "''") + "'");
            // The format keeps at most two decimals and drops trailing zeros: 12.5 gives "12.5",
            // 12.05 gives "12.05", and 12.999 rounds to "13" with no point.
            string s = val.ToString("0.##");
            int decpos = s.IndexOf(".");

            if (decpos != -1)
            {
                string part1 = string.Empty;
                string part2 = string.Empty;
                part1 = s.Substring(0, decpos);
                // The fraction is right-padded to two digits, so 12.5 yields 50 Fils, while 12.05
                // parses "05" as 5 and yields 5 Fils.
                part2 = s.Substring(decpos + 1, s.Length - decpos - 1).PadRight(2, '0');
                long ptt2 = 0;
                long.TryParse(part1, out ptt2);
                part1 = NumToWord(ptt2);
                ptt2 = 0;
                long.TryParse(part2, out ptt2);
                part2 = ptt2.ToString() + " Fils";
                // part2 always ends with Fils, so this branch returns the whole and fraction parts
                // together even when the whole part spells as empty; for 0.5 the result is " And
                // 50 Fils".
                if (part2.Trim() != String.Empty)
                {
                    return part1 + " And " + part2;
                }
                else
                {
                    if (part1.Trim() != String.Empty)
                        return part1;
                }
            }
            else
            {
                {
                    string words = string.Empty;
                    long l = 0;
                    // Reached only when the formatted value has no point. If val.ToString() does
                    // not parse as a long, l stays 0 and the method returns empty.
                    long.TryParse(val.ToString(), out l);
                    words = NumToWord(l);
                    if (words.Trim() != String.Empty)
                    {
                        return words;
                    }
                }
            }
            // Reached when the whole-number path spells nothing, such as for 0 or a negative
            // value.
            return string.Empty;
        }

        #endregion Miscellaneous
    }
}
