/*
 * Loads pump nozzle rows from an XML file in the shared XML folder, caches the parsed list and
 * looks rows up by pump name. The first time the file is missing, it is seeded from an embedded
 * resource. AllList does the loading and caching, and GetByPumpName searches its result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using Elnotra.Common;
using Elnotra.Flange.Properties;

namespace Elnotra.Flange
{
    public class KsbSxpNozzleFileHelper
    {
        private static string XmlFilePath
        {
            get
            {
                // The folder path is joined to the file name with no separator, so
                // Util.XmlFolderPath has to end with a directory separator.
                return string.Format(@"{0}KsbSxpNozzleFile.xml", Util.XmlFolderPath);
            }
        }
        public static string CacheName { get { return "AllKsbSxpNozzlePara"; } }
        public static List<NozzlePumpName> AllList
        {
            get
            {
                List<NozzlePumpName> list = DataCache.GetCache(CacheName) as List<NozzlePumpName>;
                if (list != null)
                {
                    return list;
                }
                string xmlPath = XmlFilePath;
                // The resource is written only when the file is missing, so an edited file on disk
                // is kept and used on later loads.
                if (!File.Exists(xmlPath))
                {
                    if (!Directory.Exists(Util.XmlFolderPath))
                    {
                        Directory.CreateDirectory(Util.XmlFolderPath);
                    }
                    using (StreamWriter sw = new StreamWriter(xmlPath))
                    {
                        sw.Write(Resources.KsbSxpNozzleFile);
                        sw.Flush();
                    }
                }
                XmlDocument xmldoc = new XmlDocument();
                // A null resolver stops the loader from fetching external DTDs or entities that
                // the XML refers to.
                xmldoc.XmlResolver = null;
                xmldoc.Load(xmlPath);
                XmlElement root = xmldoc.DocumentElement;
                if (root == null)
                {
                    return null;
                }
                // Only direct children of the root named DoubleSuctionPump are read; a missing
                // root or no such children returns null. Null is not cached, so the file is read
                // again next time.
                XmlNodeList xmlList = root.SelectNodes("DoubleSuctionPump");
                if (xmlList.Count == 0 || xmlList == null)
                {
                    return null;
                }
                list = new List<NozzlePumpName>();
                foreach (XmlNode node in xmlList)
                {
                    NozzlePumpName data = new NozzlePumpName();           
                    // Attribute names match case-sensitively; unknown attributes are ignored and a
                    // missing one leaves its property null.
                    foreach (XmlAttribute att in node.Attributes)
                    {
                        if (att.Name == "PumpName")
                        {
                            data.PumpName = att.Value;
                        }                       
                        else if (att.Name == "SizeFx")
                        {
                            data.SizeFx = att.Value;
                        }
                        else if (att.Name == "SizeFy")
                        {
                            data.SizeFy = att.Value;
                        }
                        else if (att.Name == "SizeFz")
                        {
                            data.SizeFz = att.Value;
                        }
                        else if (att.Name == "SizeMx")
                        {
                            data.SizeMx = att.Value;
                        }
                        else if (att.Name == "SizeMy")
                        {
                            data.SizeMy = att.Value;
                        }
                        else if (att.Name == "SizeMz")
                        {
                            data.SizeMz = att.Value;
                        }
                        else if (att.Name == "SizeDN")
                        {
                            data.SizeDN = att.Value;
                        }
                    }
                    list.Add(data);
                }
                if (list == null || list.Count() == 0)
                {
                    return null;
                }
                // Cached for ten minutes under CacheName; every caller receives the same list and
                // the same NozzlePumpName objects.
                DataCache.SetCache(CacheName, list, 10);
                return list;
            }
        }
        public static NozzlePumpName GetByPumpName(string pumpName)
        {
            if (string.IsNullOrEmpty(pumpName))
            {
                return null;
            }
            // Each pass reads AllList again, which normally hits the cache. The first exact,
            // case-sensitive PumpName match wins, and the shared cached object is returned rather
            // than a copy.
            for (int i = 0; i < (AllList?.Count ?? 0); i++)
            {
                NozzlePumpName data = AllList[i];
                if (AllList[i].PumpName == pumpName)
                {
                    return data;
                }
            }

            return null;
        }


    }
}
