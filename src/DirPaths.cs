using System;
using System.IO;

namespace DataWipe
{
    public static class DirPaths
    {
        /// <summary>
        /// The folder the wipe reports are written to. Its name is lowercase because the PDF's path
        /// is the report's path lowercased, which on a case-sensitive file system must still name it.
        /// </summary>
        public static string ReportsFolder => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "reports");
    }
}
