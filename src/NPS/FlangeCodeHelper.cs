/*
 * Converts NPS pipe size text into other forms: a position in a fixed table, an inch value, and a
 * DN number, with DN also converted back to NPS. Most methods strip "NPS" and inch quotes before
 * matching. The table is ordered by size, which lets IsLess3 compare sizes by position. Text that
 * cannot be read yields 0, -1 or an empty string, not an exception.
 */
using System;

namespace Elnotra.Flange.NPS
{
    public static class FlangeCodeHelper
    {
        /// <summary>
        /// Must equal the 33 entries below, since lookups loop to this value instead of the array
        /// length.
        /// </summary>
        public static int FlangeCodeListLength = 33;
        public static string[] FlangeCodeList = {
            "1/2",
            "3/4",
            "1",
            "1-1/4",
            "1-1/2",
            "2",
            "2-1/2",
            "3",
            "3-1/2",
            "4",
            "5",
            "6",     
            "8",
            "10",
            "12", 
            "14",
            "16",
            "18",    
            "20",
            "22",
            "24",
            "26",
            "28",
            "30",    
            "32",
            "34",
            "36",
            "38",
            "40",
            "42",
            "44",
            "46",
            "48", 
        };

        /// <summary>
        /// 获取法兰规格号的序列号，未找到返回-1
        /// </summary>
        private static int GetCodeIndex(string str)
        {
            // The match is exact: "1-1/2" gives 4, but "1 1/2", "NPS 2" or "2\"" give -1.
            if (string.IsNullOrEmpty(str))
            {
                return -1;
            }
            for (int i = 0; i < FlangeCodeListLength; i++)
            {
                if (string.Equals(str, FlangeCodeList[i]))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// 获取Inch尺寸
        /// </summary>
        public static double GetSizeInch(string asme_code)
        {
            // Strips inch marks, the "NPS" prefix and surrounding spaces, then accepts "-", space
            // and ½/¼/¾ forms for fractional sizes; whole sizes go through double.TryParse.
            if (string.IsNullOrEmpty(asme_code) || string.IsNullOrWhiteSpace(asme_code))
            {
                return 0;
            }
            // Quotes are removed, then "NPS" and surrounding spaces, so "NPS 2-1/2\"" becomes
            // "2-1/2" and yields 2.5.
            asme_code = asme_code.Replace("\"", "");
            asme_code = asme_code.Replace("NPS", "").Trim();
            //0.5
            if (asme_code == "1/2" || asme_code == "½")
            {
                return 0.5;
            }
            //0.75
            if (asme_code == "3/4" || asme_code == "¾")
            {
                return 0.75;
            }
            //1.25
            if (asme_code == "1-1/4" || asme_code == "1 1/4" || asme_code == "1-¼" || asme_code == "1 ¼")
            {
                return 1.25;
            }
            //1.75
            if (asme_code == "1-3/4" || asme_code == "1-¾" || asme_code == "1 3/4" || asme_code == "1 ¾")
            {
                return 1.75;
            }
            //1.5
            if (asme_code == "1-1/2" || asme_code == "1 1/2" || asme_code == "1-½" || asme_code == "1 ½")
            {
                return 1.5;
            }
            //2.5
            if (asme_code == "2-1/2" || asme_code == "2 1/2" || asme_code == "2-½" || asme_code == "2 ½")
            {
                return 2.5;
            }
            //3.5
            if (asme_code == "3-1/2" || asme_code == "3 1/2" || asme_code == "3-½" || asme_code == "3 ½")
            {
                return 3.5;
            }
            else
            {
                // Unparseable text yields 0.
                double inch = 0;
                // double.TryParse follows the current culture, so "10" gives 10, and "2.5" reads
                // as 2.5 only where "." is the decimal separator.
                double.TryParse(asme_code, out inch);
                return inch;
            }
        }


        /// <summary>
        /// 获取法兰规格号
        /// </summary>
        private static string GetFlangeCode(int asmeIndex)
        {
            if (asmeIndex < 0)
            {
                return "";
            }
            if (asmeIndex >= FlangeCodeListLength)
            {
                return "";
            }
            return FlangeCodeList[asmeIndex];
        }

        /// <summary>
        /// 小于NPS 3英寸
        /// </summary>
        public static bool IsLess3(string asmeCode)
        {
            // "3" sits at index 7, so "2-1/2" (6) gives true and "4" (9) gives false; an empty or
            // unlisted code gets -1 and so also counts as less than 3.
            int index = GetCodeIndex(asmeCode);
            int nps3Index = GetCodeIndex("3");
            return index < nps3Index;
        }

        /// <summary>
        /// 转化规格号为浮点数
        /// </summary>
        public static double TransDoubleSize(string asmeCode)
        {
            if (string.IsNullOrEmpty(asmeCode))
            {
                return 0;
            }
            // Unlike GetSizeInch, only hyphenated fractions are listed here, so "1 1/2" or "½" are
            // not recognised and yield 0.
            string str = asmeCode.Replace("NPS", "");
            str = str.Replace("\"", "");
            switch (str.Trim())
            {
                case "1/4": return 0.25;
                case "1/2": return .5;
                case "3/4": return .75;
                case "1": return 1;
                case "1-1/4": return 1.25;
                case "1-1/2": return 1.5;
                case "1-3/4": return 1.75;
                case "2": return 2;
                case "2-1/2": return 2.5;
                case "2-1/4": return 2.25;
                case "2-3/4": return 2.75;
                case "3": return 3;
                case "3-1/2": return 3.5;
                case "3-1/4": return 3.25;
                case "3-3/4": return 3.75;
            }
            int intcode = 0;
            // Whole sizes parse as int, so "10" gives 10 while a decimal such as "2.5" gives 0.
            if (int.TryParse(str, out intcode))
            {
                return intcode;
            }
            return 0;
        }

        /// <summary>
        /// 将NPS规格号转换为DN
        /// </summary>
        public static int ToFlangeCodeDN(string asmeCode)
        {
            if (string.IsNullOrEmpty(asmeCode))
            {
                return 0;
            }
            string str = asmeCode.Replace("NPS", "");
            str = str.Replace("\"", "");
            // Sizes up to NPS 8 use this fixed lookup, e.g. "NPS 3-1/2" gives 90.
            switch (str.Trim())
            {
                case "1/2": return 15;
                case "3/4": return 20;
                case "1": return 25;
                case "1-1/4": return 32;
                case "1-1/2": return 40;
                case "2": return 50;
                case "2-1/2": return 65;
                case "3": return 80;
                case "3-1/2": return 90;
                case "4": return 100;
                case "5": return 125;
                case "6": return 150;
                case "8": return 200;
            }
            int intcode = 0;
            // Other text is reduced to the digits and dots of the original input, so "NPS 10\""
            // becomes "10" and gives 10 × 25 = 250; anything containing a dot fails int.TryParse
            // and gives 0.
            string matchStr = System.Text.RegularExpressions.Regex.Replace(asmeCode, "[^\\d.\\d]", "");
            if (int.TryParse(matchStr, out intcode))
            {
                int dn = intcode * 25;
                // A product above 2000 returns the parsed number unchanged: "100" gives 2500,
                // which exceeds 2000, so 100 comes back.
                if (dn > 2000)
                {
                    return intcode;
                }
                else
                {
                    return dn;
                }
            }
            return 0;
        }

        /// <summary>
        /// 将DN规格号转换为NPS
        /// </summary>
        public static string ToFlangeCodeNPS(string dnCode)
        {
            if (string.IsNullOrEmpty(dnCode))
            {
                return "";
            }
            // Only an upper-case "DN" prefix is stripped; the fixed table covers DN 15 to 200.
            string str = dnCode.Replace("DN", "");
            str = str.Replace("\"", "");
            switch (str.Trim())
                {
                case "15": return "1/2";
                case "20": return "3/4";
                case "25": return "1";
                case "32": return "1-1/4";
                case "40": return "1-1/2";
                case "50": return "2";
                case "65": return "2-1/2";
                case "80": return "3";
                case "90": return "3-1/2";
                case "100": return "4";
                case "125": return "5";
                case "150": return "6";
                case "200": return "8";
            }
            double dn = 0;
            if (double.TryParse(str, out dn))
            {
                // Other values are divided by 25: "300" gives 12 and returns "12", and "1000"
                // returns "40".
                double inch = dn / 25;
                // A value within 0.01 of a whole number counts as whole. The rest fall into fixed
                // fractions: "6" (0.24) gives "1/4", "10" (0.4) gives "1/2", "18" (0.72) gives
                // "3/4" and "30" (1.2) gives "1".
                if (Math.Abs(inch - (int)inch)<0.01)
                {
                    return inch.ToString();
                }
                else
                {
                    if (inch<0.3)
                    {
                        return "1/4";
                    }
                    else if (inch<0.61)
                    {
                        return "1/2";
                    }
                    else if (inch<0.82)
                    {
                        return "3/4";
                    }
                    else
                    {
                        return "1";
                    }
                }
            }
            // Non-numeric text returns an empty string.
            return "";
        }
    }
}
