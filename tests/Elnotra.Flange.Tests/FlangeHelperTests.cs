/*
 * Checks the name lookups for size units and fixing positions, and that each Chinese and English
 * position name parses back through GetFixPosiByString to the value it came from.
 */
using Xunit;

namespace Elnotra.Flange.Tests
{
    public class FlangeHelperTests
    {
        [Fact]
        public void SizeUnitNames()
        {
            Assert.Equal("NPS", FlangeHelper.GetSizeUnitName(eSizeUnit.NPS));
            Assert.Equal("DN", FlangeHelper.GetSizeUnitName(eSizeUnit.DN));
            // A cast value outside the enum gives null rather than throwing.
            Assert.Null(FlangeHelper.GetSizeUnitName((eSizeUnit)7));
        }

        [Fact]
        public void FixPositionNamesGoBothWays()
        {
            foreach (eFixPosi posi in new[] { eFixPosi.Null, eFixPosi.Top, eFixPosi.Side, eFixPosi.End })
            {
                // The round trip covers all four members, so the parser must also map the English
                // name "-" of eFixPosi.Null back to Null.
                Assert.Equal(posi, FlangeHelper.GetFixPosiByString(FlangeHelper.GetFixPosiNameCN(posi)));
                Assert.Equal(posi, FlangeHelper.GetFixPosiByString(FlangeHelper.GetFixPosiNameEN(posi)));
            }
            Assert.Equal("顶部", FlangeHelper.GetFixPosiNameCN(eFixPosi.Top));
            Assert.Equal("Side", FlangeHelper.GetFixPosiNameEN(eFixPosi.Side));
            Assert.Equal("-", FlangeHelper.GetFixPosiNameEN(eFixPosi.Null));
        }

        [Fact]
        public void FixPositionFromText()
        {
            // Parsing matches by substring and ignores case, as "TOP" shows. When text holds more
            // than one keyword, Top wins over End ("top and end"). "bend" counts as End because it
            // contains "end". Text with no keyword, empty text and null all give null.
            Assert.Equal(eFixPosi.Top, FlangeHelper.GetFixPosiByString("TOP"));
            Assert.Equal(eFixPosi.Side, FlangeHelper.GetFixPosiByString("侧边"));
            Assert.Equal(eFixPosi.End, FlangeHelper.GetFixPosiByString("端面"));
            Assert.Equal(eFixPosi.Top, FlangeHelper.GetFixPosiByString("顶出口"));
            Assert.Equal(eFixPosi.Top, FlangeHelper.GetFixPosiByString("top and end"));
            Assert.Equal(eFixPosi.Side, FlangeHelper.GetFixPosiByString("left Side"));
            Assert.Equal(eFixPosi.End, FlangeHelper.GetFixPosiByString("轴向进口"));
            Assert.Equal(eFixPosi.End, FlangeHelper.GetFixPosiByString("bend"));
            Assert.Null(FlangeHelper.GetFixPosiByString("bottom"));
            Assert.Null(FlangeHelper.GetFixPosiByString(""));
            Assert.Null(FlangeHelper.GetFixPosiByString(null));
        }
    }
}
