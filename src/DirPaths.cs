using System;
using System.IO;

namespace DataWipe
{
    public static class DirPaths
    {
        /// <summary>
        /// The folder the wipe reports are written to.
        /// </summary>
        public static string Combine => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Reports");
    }
}
