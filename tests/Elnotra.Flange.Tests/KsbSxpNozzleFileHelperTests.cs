/*
 * Exercises the pump nozzle list read from KsbSxpNozzleFile.xml in the XML folder: writing a
 * default file when none exists, exact-name lookup, cloning, and rereading an edited file once the
 * cached list has lapsed. The tests share one file and one cache entry.
 */
using System.IO;
using Elnotra.Common;
using Xunit;

namespace Elnotra.Flange.Tests
{
    public class KsbSxpNozzleFileHelperTests
    {
        private static readonly string XmlPath = Util.XmlFolderPath + "KsbSxpNozzleFile.xml";

        private static void Reset()
        {
            File.Delete(XmlPath);
            // Setting null with 0 minutes expires the entry at once, so the next access reloads
            // from disk.
            DataCache.SetCache(KsbSxpNozzleFileHelper.CacheName, null, 0);
        }

        [Fact]
        public void DefaultFileIsWrittenAndPumpFound()
        {
            Reset();
            // With the file deleted, this first lookup writes the default file and finds the pump
            // in it; every value comes back as a string.
            var pump = KsbSxpNozzleFileHelper.GetByPumpName("DSP 150-360");
            Assert.True(File.Exists(XmlPath));
            Assert.Equal(new[] { "DSP 150-360", "2670", "2140", "3340", "2300", "1760", "1760", "150" },
                new[] { pump.PumpName, pump.SizeFx, pump.SizeFy, pump.SizeFz, pump.SizeMx, pump.SizeMy, pump.SizeMz, pump.SizeDN });
        }

        [Fact]
        public void OnlyExactNamesAreFound()
        {
            Assert.Null(KsbSxpNozzleFileHelper.GetByPumpName("DSP 999-999"));
            Assert.Null(KsbSxpNozzleFileHelper.GetByPumpName("dsp 150-360"));
            Assert.Null(KsbSxpNozzleFileHelper.GetByPumpName(""));
        }

        [Fact]
        public void CloneCopiesValues()
        {
            var pump = KsbSxpNozzleFileHelper.AllList[0];
            var copy = pump.Clone();
            Assert.NotSame(pump, copy);
            Assert.Equal(pump.PumpName, copy.PumpName);
            Assert.Equal(pump.SizeMz, copy.SizeMz);
            Assert.Equal(pump.SizeDN, copy.SizeDN);
        }

        [Fact]
        public void EditedFileIsReadAfterCacheLapses()
        {
            try
            {
                Reset();
                Directory.CreateDirectory(Util.XmlFolderPath);
                // Only DoubleSuctionPump elements become entries, so Other is skipped, and an
                // attribute that is left out reads as null.
                File.WriteAllText(XmlPath, "<R><Other PumpName=\"X\" /><DoubleSuctionPump PumpName=\"P1\" SizeFx=\"5\" /></R>");
                var list = KsbSxpNozzleFileHelper.AllList;
                Assert.Single(list);
                Assert.Equal("5", list[0].SizeFx);
                Assert.Null(list[0].SizeDN);
                Reset();
                File.WriteAllText(XmlPath, "<R />");
                // P1 is gone after the reset, which shows the earlier list was not reused.
                Assert.Null(KsbSxpNozzleFileHelper.GetByPumpName("P1"));
            }
            finally
            {
                // Removing the edited file lets later tests start from the default file again.
                Reset();
            }
        }
    }
}
