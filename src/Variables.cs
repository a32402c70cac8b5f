using System.Collections.Generic;

namespace DataWipe
{
    /// <summary>
    /// Values shared across the program: the registry names of its settings, the licence state
    /// and the language table.
    /// </summary>
    public static class Variables
    {
        /// <summary>
        /// The program's key under HKEY_CLASSES_ROOT, created at start.
        /// </summary>
        public static string regcode = "DataWipe";

        public static string regvalue = "WipeOption";

        public static string prooptname = "OperatorName";

        public static string prossupname = "SupervisorName";

        public static string proforgname = "OrganizationName";

        public static string logPath;

        /// <summary>
        /// Nothing in this program sets the activation; an unactivated copy keeps its limits.
        /// </summary>
        public static bool isActivated = false;

        public static string lic_type = "";

        public static int passesforWipe;

        public static Dictionary<string, string> lang = new Dictionary<string, string>
        {
            { "lic_kopeg", "NEXT  >>" },
            { "lic_wipe", "WIPE" },
            { "lic_cnlwk", "FINISH" },
            { "lic_pslpr", "Personal" },
            { "lic_pslbs", "Business" },
            { "lic_trial", "Trial" },
        };

        public static string DateFormat = "yyyy-MM-dd ";

        public static string TimeFormat = "HH:mm:ss";

        public class FileOrFolderTag
        {
            public string FullPath { get; set; }
        }
    }
}
