/*
 * Turns flange enums into display text and parses loosely written fixing positions back into the
 * enum. It also declares plain data holders for full flange dimension rows and for bare PN/DN
 * pairs. For Top, Side, End and eFixPosi.Null, the text from GetFixPosiNameCN or GetFixPosiNameEN
 * parses back to the same value through GetFixPosiByString.
 */
using System;
using System.Linq;
using Elnotra.Flange.NPS;

namespace Elnotra.Flange
{
    public static class FlangeHelper
    {
        /// <summary>
        /// Only NPS and DN have a name; any other value yields null, so callers must handle that.
        /// </summary>
        public static string GetSizeUnitName(eSizeUnit standard)
        {
            switch (standard)
            {
                case eSizeUnit.NPS: return "NPS";
                case eSizeUnit.DN: return "DN";
                default:
                    return null;
            }
        }

        public static string GetFixPosiNameCN(eFixPosi FixPosi)
        {
            switch (FixPosi)
            {
                case eFixPosi.Top: return "顶部";
                case eFixPosi.Side: return "侧面";
                case eFixPosi.End: return "端部";
                // eFixPosi.Null and any other value not listed here share the "-" text.
                default:
                    return "-";
            }
        }
        /// <summary>
        /// Same mapping as GetFixPosiNameCN but with English labels, so the two switches must list
        /// the same cases.
        /// </summary>
        public static string GetFixPosiNameEN(eFixPosi FixPosi)
        {
            switch (FixPosi)
            {
                case eFixPosi.Top: return "Top";
                case eFixPosi.Side: return "Side";
                case eFixPosi.End: return "End";
                default:
                    return "-";
            }
        }

        /// <summary>
        /// 根据字符串返回法兰的固定方式
        /// </summary>
        public static eFixPosi? GetFixPosiByString(string name)
        {
            // Null or empty input returns a C# null, which is distinct from the eFixPosi.Null
            // returned for "-".
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            // Exact matches are tried first after lower-casing; Chinese text is unchanged by
            // ToLower, so only the English words become case-insensitive, e.g. "TOP" gives Top.
            switch (name.ToLower())
            {
                case "顶部": return eFixPosi.Top;
                case "top": return eFixPosi.Top;
                case "侧面":
                case "side":
                case "侧边":
                    return eFixPosi.Side;
                case "端面":
                case "端部":
                case "end":
                    return eFixPosi.End;
                // Only the literal "-" maps to eFixPosi.Null, matching the text the name methods
                // emit for unlisted positions.
                case "-": return eFixPosi.Null;
            }
            // Otherwise substring tests run in the order Top, Side, End and the first hit wins:
            // "top end" gives Top, "side end" gives Side.
            if (name.Contains("顶部")) return eFixPosi.Top;
            if (name.Contains("顶出")) return eFixPosi.Top;
            if (name.ToLower().Contains("top")) return eFixPosi.Top;

            if (name.Contains("侧面")) return eFixPosi.Side;
            if (name.Contains("侧边")) return eFixPosi.Side;
            if (name.ToLower().Contains("side")) return eFixPosi.Side;

            if (name.Contains("端面")) return eFixPosi.End;
            if (name.Contains("端部")) return eFixPosi.End;
            if (name.Contains("轴向")) return eFixPosi.End;
            if (name.ToLower().Contains("end")) return eFixPosi.End;


            // Text containing none of the keywords also returns null.
            return null;
        }
    }
    /// <summary>
    /// Property bag for one flange's full dimension row: face type as an int, PN and DN as doubles,
    /// and every other dimension kept as raw text.
    /// </summary>
    public class FlangeFullSize
    {
        private int _faceType;
        private double _flangePN;
        private double _flangeDN;
        private string _flangeOutDia;
        private string _boltCenterCircleK;
        private string _boltHolesL;
        private string _boltNumber;
        private string _threadSpecification;
        private string _sealSized;
        private string _sealSizeX;
        private string _sealSizeY;
        private string _sealSizeZ;
        private string _sealSizeW;
        private string _sealSizef;
        private string _sealSizef1;
        private string _sealSizef2;
        private string _thicknessC;
        private string _flangeN;
        private string _flangeR;
        private string _slotNum;
        private string _sealSizeJ;
        private string _sealSizeE;
        private string _sealSizeP;
        private string _sealSizeF0;
        private string _sealSizeR1;
        /// <summary>
        /// Each property only wraps its backing field with no validation or conversion, so an unset
        /// dimension reads as null.
        /// </summary>
        public int FaceType { get => _faceType; set => _faceType = value; }
        public double FlangePN { get => _flangePN; set => _flangePN = value; }
        public double FlangeDN { get => _flangeDN; set => _flangeDN = value; }
        public string FlangeOutDia { get => _flangeOutDia; set => _flangeOutDia = value; }
        public string BoltCenterCircleK { get => _boltCenterCircleK; set => _boltCenterCircleK = value; }
        public string BoltHolesL { get => _boltHolesL; set => _boltHolesL = value; }
        public string BoltNumber { get => _boltNumber; set => _boltNumber = value; }
        public string ThreadSpecification { get => _threadSpecification; set => _threadSpecification = value; }
        public string SealSized { get => _sealSized; set => _sealSized = value; }
        public string SealSizeX { get => _sealSizeX; set => _sealSizeX = value; }
        public string SealSizeY { get => _sealSizeY; set => _sealSizeY = value; }
        public string SealSizeZ { get => _sealSizeZ; set => _sealSizeZ = value; }
        public string SealSizeW { get => _sealSizeW; set => _sealSizeW = value; }
        public string SealSizef { get => _sealSizef; set => _sealSizef = value; }
        public string SealSizef1 { get => _sealSizef1; set => _sealSizef1 = value; }
        public string SealSizef2 { get => _sealSizef2; set => _sealSizef2 = value; }
        public string ThicknessC { get => _thicknessC; set => _thicknessC = value; }
        public string FlangeN { get => _flangeN; set => _flangeN = value; }
        public string FlangeR { get => _flangeR; set => _flangeR = value; }
        public string SlotNum { get => _slotNum; set => _slotNum = value; }
        public string SealSizeJ { get => _sealSizeJ; set => _sealSizeJ = value; }
        public string SealSizeE { get => _sealSizeE; set => _sealSizeE = value; }
        public string SealSizeP { get => _sealSizeP; set => _sealSizeP = value; }
        public string SealSizeF0 { get => _sealSizeF0; set => _sealSizeF0 = value; }
        public string SealSizeR1 { get => _sealSizeR1; set => _sealSizeR1 = value; }
    }
    /// <summary>
    /// One PN,DN pair of a size table.
    /// </summary>
    public class FlangeSimpleSize
    {
        private double _flangePN;
        private double _flangeDN;
        /// <summary>
        /// GB9113_2010Helper fills these from alternating PN and DN tokens and then groups them by
        /// PN.
        /// </summary>
        public double FlangePN { get => _flangePN; set => _flangePN = value; }
        public double FlangeDN { get => _flangeDN; set => _flangeDN = value; }
    }
}
