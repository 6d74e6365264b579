/*
 * Pins down the DN and NPS code helpers by example: DN series lookup in both directions, reading
 * NPS text as inches, and converting between NPS text and DN numbers, including what unknown or
 * empty input returns.
 */
using Xunit;
using DnHelper = Elnotra.Flange.DN.FlangeCodeHelper;
using NpsHelper = Elnotra.Flange.NPS.FlangeCodeHelper;

namespace Elnotra.Flange.Tests
{
    public class FlangeCodeHelperTests
    {
        [Fact]
        public void DnSeriesBothWays()
        {
            // The DN series runs from index 0 ("10") to 28 ("2000"); text outside the series such
            // as "90" gives -1, and an index outside 0..28 gives "".
            Assert.Equal(0, DnHelper.GetFlangeCode("10"));
            Assert.Equal(28, DnHelper.GetFlangeCode("2000"));
            Assert.Equal("2000", DnHelper.GetFlangeCode(28));
            Assert.Equal(-1, DnHelper.GetFlangeCode("90"));
            Assert.Equal("", DnHelper.GetFlangeCode(29));
            Assert.Equal("", DnHelper.GetFlangeCode(-1));
        }

        [Fact]
        public void SizeInch()
        {
            // GetSizeInch takes a hyphen or a space between the whole number and the fraction,
            // Unicode fraction characters, an optional "NPS" prefix with or without a space, and a
            // trailing inch mark; text with no number gives 0.
            Assert.Equal(2.5, NpsHelper.GetSizeInch("2-1/2"));
            Assert.Equal(1.25, NpsHelper.GetSizeInch("1 1/4"));
            Assert.Equal(0.5, NpsHelper.GetSizeInch("½"));
            Assert.Equal(1.75, NpsHelper.GetSizeInch("NPS1-¾\""));
            Assert.Equal(12, NpsHelper.GetSizeInch("NPS 12"));
            Assert.Equal(1.5, NpsHelper.GetSizeInch("NPS 1-1/2"));
            Assert.Equal(0, NpsHelper.GetSizeInch("abc"));
            Assert.Equal(0, NpsHelper.GetSizeInch(" "));
        }

        [Fact]
        public void TransDoubleSize()
        {
            Assert.Equal(3.25, NpsHelper.TransDoubleSize("NPS3-1/4\""));
            Assert.Equal(24, NpsHelper.TransDoubleSize("24\""));
            Assert.Equal(1.5, NpsHelper.TransDoubleSize("NPS 1-1/2"));
            // TransDoubleSize is stricter than GetSizeInch: the space form "2 1/2" and the decimal
            // "2.5" both give 0.
            Assert.Equal(0, NpsHelper.TransDoubleSize("2 1/2"));
            Assert.Equal(0, NpsHelper.TransDoubleSize("2.5"));
            Assert.Equal(0, NpsHelper.TransDoubleSize(""));
        }

        [Fact]
        public void IsLess3()
        {
            Assert.True(NpsHelper.IsLess3("2-1/2"));
            // At the boundary, 3 itself does not count as less than 3.
            Assert.False(NpsHelper.IsLess3("3"));
            Assert.False(NpsHelper.IsLess3("4"));
        }

        [Fact]
        public void NpsAndDnConversion()
        {
            Assert.Equal(65, NpsHelper.ToFlangeCodeDN("2-1/2"));
            Assert.Equal(90, NpsHelper.ToFlangeCodeDN("NPS3-1/2\""));
            Assert.Equal(300, NpsHelper.ToFlangeCodeDN("NPS 12"));
            Assert.Equal(80, NpsHelper.ToFlangeCodeDN("NPS 3"));
            // A bare "100" comes back as DN 100, and empty text gives 0.
            Assert.Equal(100, NpsHelper.ToFlangeCodeDN("100"));
            Assert.Equal(0, NpsHelper.ToFlangeCodeDN(""));

            // ToFlangeCodeNPS takes a "DN" prefix with or without a space, or a bare number; empty
            // text or the prefix alone gives "".
            Assert.Equal("2-1/2", NpsHelper.ToFlangeCodeNPS("DN65"));
            Assert.Equal("10", NpsHelper.ToFlangeCodeNPS("DN 250"));
            Assert.Equal("1/2", NpsHelper.ToFlangeCodeNPS("10"));
            Assert.Equal("", NpsHelper.ToFlangeCodeNPS(""));
            Assert.Equal("", NpsHelper.ToFlangeCodeNPS("DN"));
        }
    }
}
