using System;
using System.IO;

namespace Elnotra.Common
{
    public static class Util
    {
        /// <summary>
        /// The XML folder under the application's base directory, ending in the directory separator.
        /// </summary>
        public static string XmlFolderPath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XML") + Path.DirectorySeparatorChar; }
        }
    }
}
