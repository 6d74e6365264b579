/*
 * Builds, per flange face type, a list of PN values each paired with its ascending DN values, read
 * from comma and line separated text resources and cached. GetPnDnList1 and GetPnDnList2 share the
 * same parsing and grouping and differ only in their resource set and cache key. GetPnDnList2 has
 * no data for eFaceTypeCN.O形圈面. A null result is never cached, so a face type that yields nothing
 * is evaluated again on every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Elnotra.Common;
using Elnotra.Flange.Properties;

namespace Elnotra.Flange
{
    public class GB9113_2010Helper
    {
        public static List<FlangePnDnList> GetPnDnList1(eFaceTypeCN FaceType)
        {
            // The key ends with the enum's numeric value, so each face type has its own entry,
            // separate from the "C" keys used by GetPnDnList2.
            string cacheName = "GB91132010FlangeSize" + (int)FaceType;
            List<FlangePnDnList> list = DataCache.GetCache(cacheName) as List<FlangePnDnList>;
            // A cache hit returns the stored instance directly and skips all parsing.
            if (list != null)
            {
                return list;
            }
            string[] strs = null;
            if (FaceType == eFaceTypeCN.平面)
            {
                // Splitting on both commas and CRLF with empty entries removed flattens the table
                // into one stream of alternating PN and DN tokens; row breaks carry no meaning.
                strs = Resources.GB9113_2010_0.Split(new[] { ",", "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            }
            else if (FaceType == eFaceTypeCN.突面)
            {
                strs = Resources.GB9113_2010_1.Split(new[] { ",", "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            }
            else if (FaceType == eFaceTypeCN.凹凸面)
            {
                strs = Resources.GB9113_2010_2.Split(new[] { ",", "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            }
            else if (FaceType == eFaceTypeCN.楔槽面)
            {
                strs = Resources.GB9113_2010_3.Split(new[] { ",", "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            }
            else if(FaceType == eFaceTypeCN.环连接面)
            {
                strs = Resources.GB9113_2010_4.Split(new[] { ",", "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            }
            else if (FaceType == eFaceTypeCN.O形圈面)
            {
                strs = Resources.GB9113_2010_5.Split(new[] { ",", "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            }
            else
            {
                // Face types without a resource get null, which callers must check.
                return null;
            }
            List<FlangeSimpleSize> allTypeSize = new List<FlangeSimpleSize>();
            // Integer division pairs the tokens: "16,50\r\n16,80\r\n25,50" gives 6 tokens and 3
            // sizes; an odd trailing token is dropped.
            int count = strs.Count() / 2;
            for (int i = 0; i < count; i++)
            {
                FlangeSimpleSize s = new FlangeSimpleSize();
                s.FlangePN = Convert.ToDouble(strs[i * 2]);
                s.FlangeDN = Convert.ToDouble(strs[i * 2 + 1]);
                allTypeSize.Add(s);
            }
            // Fewer than two tokens leave the list empty, which returns null.
            if (allTypeSize == null || allTypeSize.Count() == 0)
            {
                return null;
            }

            // PN values are sorted, then de-duplicated; the example above yields 16 and 25.
            var pnList = allTypeSize.OrderBy(x => x.FlangePN).Select(x => x.FlangePN).Distinct();
            list = new List<FlangePnDnList>();
            foreach (var pn in pnList)
            {
                // Each PN gets its DN values sorted ascending, e.g. 16 → [50, 80] and 25 → [50]; a
                // duplicated PN/DN pair is not removed and its DN appears twice.
                list.Add(new FlangePnDnList
                {
                    PN = pn,
                    DN_List = allTypeSize.Where(x => x.FlangePN == pn).OrderBy(x => x.FlangeDN).Select(x => x.FlangeDN).ToList(),
                });
            }
            // Cached for 10 minutes; callers share the same list instance,
            // so mutating it changes the cached data.
            DataCache.SetCache(cacheName, list, 10);
            return list;
        }
        public static List<FlangePnDnList> GetPnDnList2(eFaceTypeCN FaceType)
        {
            // Same pipeline as GetPnDnList1 but with the "C" resources and a separate key, so the
            // two cached lists never overwrite each other.
            string cacheName = "GB91132010FlangeSizeC" + (int)FaceType;
            List<FlangePnDnList> list = DataCache.GetCache(cacheName) as List<FlangePnDnList>;
            if (list != null)
            {
                return list;
            }
            string[] strs = null;
            if (FaceType == eFaceTypeCN.平面)
            {
                strs = Resources.GB9113_2010_0C.Split(new[] { ",", "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            }
            else if (FaceType == eFaceTypeCN.突面)
            {
                strs = Resources.GB9113_2010_1C.Split(new[] { ",", "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            }
            else if (FaceType == eFaceTypeCN.凹凸面)
            {
                strs = Resources.GB9113_2010_2C.Split(new[] { ",", "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            }
            else if (FaceType == eFaceTypeCN.楔槽面)
            {
                strs = Resources.GB9113_2010_3C.Split(new[] { ",", "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            }
            else if (FaceType == eFaceTypeCN.环连接面)
            {
                strs = Resources.GB9113_2010_4C.Split(new[] { ",", "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            }
            else if (FaceType == eFaceTypeCN.O形圈面)
            {
                // eFaceTypeCN.O形圈面 has no "C" resource here and returns null, as an unknown face
                // type does.
                return null;
            }
            else
            {
                return null;
            }
            List<FlangeSimpleSize> allTypeSize = new List<FlangeSimpleSize>();
            int count = strs.Count() / 2;
            for (int i = 0; i < count; i++)
            {
                FlangeSimpleSize s = new FlangeSimpleSize();
                s.FlangePN = Convert.ToDouble(strs[i * 2]);
                s.FlangeDN = Convert.ToDouble(strs[i * 2 + 1]);
                allTypeSize.Add(s);
            }
            if (allTypeSize == null || allTypeSize.Count() == 0)
            {
                return null;
            }

            var pnList = allTypeSize.OrderBy(x => x.FlangePN).Select(x => x.FlangePN).Distinct();
            list = new List<FlangePnDnList>();
            foreach (var pn in pnList)
            {
                list.Add(new FlangePnDnList
                {
                    PN = pn,
                    DN_List = allTypeSize.Where(x => x.FlangePN == pn).OrderBy(x => x.FlangeDN).Select(x => x.FlangeDN).ToList(),
                });
            }
            // Same ten-minute cache and shared-instance behaviour as GetPnDnList1.
            DataCache.SetCache(cacheName, list, 10);
            return list;
        }
    }

    /// <summary>
    /// Result row: one PN with the DN values available for it, in ascending order.
    /// </summary>
    public class FlangePnDnList
    {
        private double _pn;
        private List<double> _dn;
        public double PN { get => _pn; set => _pn = value; }
        public List<double> DN_List { get => _dn; set => _dn = value; }
    }
}
