/*
 * Maps DN size strings to their position in a fixed ascending table and back, so a size can be
 * stored or compared as an index.
 */
using System;

namespace Elnotra.Flange.DN
{
    public static class FlangeCodeHelper
    {
        /// <summary>
        /// Loops run to this value instead of the array length, so it must stay equal to the 29
        /// entries below.
        /// </summary>
        public static int FlangeCodeListLength = 29;
        public static string[] FlangeCodeList = {
            "10",
            "15",
            "20",
            "25",
            "32",
            "40",
            "50",
            "65",
            "80",
            "100",
            "125",
            "150",     
            "200",
            "250",
            "300", 
            "350",
            "400",
            "450",    
            "500",
            "600",
            "700",
            "800",
            "900",
            "1000",    
            "1200",
            "1400",
            "1600",
            "1800",
            "2000", 
        };

        /// <summary>
        /// 获取法兰规格号的序列号
        /// </summary>
        public static int GetFlangeCode(string str)
        {
            // Matching is exact and case-sensitive: "50" gives index 6, while "DN50", " 50" or
            // null give -1.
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
        /// 获取法兰规格号
        /// </summary>
        public static string GetFlangeCode(int id)
        {
            // Any index outside 0..28 yields an empty string instead of throwing.
            if (id < 0)
            {
                return "";
            }
            if (id >= FlangeCodeListLength)
            {
                return "";
            }
            return FlangeCodeList[id];
        }
    }
}
