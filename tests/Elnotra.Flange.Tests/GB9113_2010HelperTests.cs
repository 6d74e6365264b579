/*
 * Checks the GB9113_2010 PN and Class tables for each face type: the order of pressure ratings,
 * ascending DN lists, reuse of the cached list, and null where a face type has no table.
 */
using System.Linq;
using Xunit;

namespace Elnotra.Flange.Tests
{
    public class GB9113_2010HelperTests
    {
        [Fact]
        public void PnMarkedListsAreSortedAndCached()
        {
            var list = GB9113_2010Helper.GetPnDnList1(eFaceTypeCN.突面);
            // For example, PN 2.5 runs from DN 10 to DN 2000, while PN 400 ends at DN 200.
            Assert.Equal(new[] { 2.5, 6, 10, 16, 25, 40, 63, 100, 160, 250, 320, 400 }, list.Select(x => x.PN));
            Assert.All(list, x => Assert.Equal(x.DN_List.OrderBy(d => d), x.DN_List));
            Assert.Equal(10, list.First().DN_List.First());
            Assert.Equal(2000, list.First().DN_List.Last());
            Assert.Equal(200, list.Last().DN_List.Last());
            // A second call returns the same cached object, so a caller that changes the list
            // changes it for every later caller.
            Assert.Same(list, GB9113_2010Helper.GetPnDnList1(eFaceTypeCN.突面));
        }

        [Fact]
        public void ClassMarkedLists()
        {
            var list = GB9113_2010Helper.GetPnDnList2(eFaceTypeCN.环连接面);
            Assert.Equal(new double[] { 150, 300, 600, 900, 1500, 2500 }, list.Select(x => x.PN));
            Assert.Equal(25, list.First().DN_List.First());
            Assert.Null(GB9113_2010Helper.GetPnDnList2(eFaceTypeCN.O形圈面));
        }

        [Fact]
        public void FaceTypeOutsideEnumGivesNull()
        {
            // 6 is one past the last member of eFaceTypeCN.
            Assert.Null(GB9113_2010Helper.GetPnDnList1((eFaceTypeCN)6));
            Assert.Null(GB9113_2010Helper.GetPnDnList2((eFaceTypeCN)6));
        }
    }
}
