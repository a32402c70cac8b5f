/*
 * Defines two plain data holders nested in Form1. PhysicalDiskProgress carries the state of a
 * physical drive wipe: pass position, pass and overall percentages, and byte counts.
 * WipeReportData carries the text fields of a wipe report, grouped as operator, report metadata,
 * computer hardware and target hardware.
 */
using System;
using System.Management;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace DataWipe
{
    public partial class Form1 : Form
    {

        // ==================================================================
        // PHYSICAL DRIVE PROGRESS TRACKER
        // ==================================================================
        public class PhysicalDiskProgress
        {
            /// <summary>
            /// No bounds are enforced, so keeping CurrentPass within TotalPasses and the
            /// percentages within 0 to 100 is up to whoever sets them.
            /// </summary>
            public int CurrentPass { get; set; }
            public int TotalPasses { get; set; }
            public string PassName { get; set; }
            public int PassPercent { get; set; }
            public int OverallPercent { get; set; }
            /// <summary>
            /// Byte counts are long, so drives larger than int's limit of about 2 GB fit.
            /// </summary>
            public long BytesWritten { get; set; }
            public long TotalBytes { get; set; }
        }

        // ==================================================================
        // WIPE REPORT DATA
        // ==================================================================
        public partial class WipeReportData
        {
            // --- Operator & Organization ---
            public string Organization { get; set; } = "";
            /// <summary>
            /// Every string property here starts as an empty string rather than null, so a field
            /// that is never set reads as "".
            /// </summary>
            public string Operator { get; set; } = "";
            public string Supervisor { get; set; } = "";

            // --- Report Metadata ---
            public string ReportDate { get; set; } = "";
            public string ReportId { get; set; } = "";
            public string SoftwareVersion { get; set; } = "";

            // --- Computer Hardware ---
            public string Processor { get; set; } = "";
            public string CPU { get; set; } = "";
            public string Motherboard { get; set; } = "";
            public string Memory { get; set; } = "";
            public string VendorModel { get; set; } = "";
            public string SerialNumber { get; set; } = "";

            // --- Target Hardware ---
            public string DiskSerialNumber { get; set; } = "";
            public string DiskModel { get; set; } = "";
            public string TargetType { get; set; } = "";
            public string CommandProtocol { get; set; } = "";
            public string Transport { get; set; } = "";
            public string Size { get; set; } = "";
            /// <summary>
            /// SizeBytes, Sectors and SectorSize are stored as text, not numbers, so their
            /// formatting is fixed when they are assigned.
            /// </summary>
            public string SizeBytes { get; set; } = "";
            public string Sectors { get; set; } = "";
            public string SectorSize { get; set; } = "";
        }
    }
}
