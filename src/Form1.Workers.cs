/*
 * Runs Form1's two background wipes and writes their HTML reports, with helpers that read drive
 * and disk identity. A logical-drive wipe sets the static FileWipe.DriveWiping flag in DoWork and
 * clears it on completion, then reports from the form's drive counters. A physical-disk wipe hooks
 * a progress handler onto fileWipe and overwrites the selected disk's device path. It then passes
 * its tracker and result to the completion handler through e.Result. Both completion handlers call
 * LogReport, which must start the file before any Report row is appended, because Report writes to
 * whatever reportPath was set last.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DataWipe
{
    public partial class Form1 : Form
    {
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool GetVolumeInformationW(string lpRootPathName, string lpVolumeNameBuffer, int nVolumeNameSize, out uint lpVolumeSerialNumber, out uint lpMaximumComponentLength, out uint lpFileSystemFlags, string lpFileSystemNameBuffer, int nFileSystemNameSize);

        private string wipeDateText;

        private static string ExceptionLog(string name, Exception ex)
        {
            return name + ": " + ex;
        }

        private static string FormatBytes(long bytes)
        {
            return ByteSizeLib.ByteSize.FromBytes(bytes).ToString();
        }

        private static List<string> GetCandidateDriveNames()
        {
            // Keeps only ready fixed and removable drives; each name keeps its trailing backslash,
            // as in C:\.
            return DriveInfo.GetDrives()
                .Where(d => d.IsReady && (d.DriveType == DriveType.Fixed || d.DriveType == DriveType.Removable))
                .Select(d => d.Name)
                .ToList();
        }

        /// <summary>
        /// Gives "-" for each value when no physical disk holds the drive.
        /// </summary>
        private void GetPhysicalDiskInfoForDriveLetter(string driveName, out string model, out string serialNumber, out string interfaceType)
        {
            // C:\ becomes C: so it can match the disk's DriveLetters entries, compared without
            // regard to case; the disk list is fetched again on every call.
            string letter = driveName.TrimEnd('\\');
            PhysicalDiskItem disk = GetPhysicalDisks(null).FirstOrDefault(d => d.DriveLetters.Contains(letter, StringComparer.OrdinalIgnoreCase));
            model = disk?.Model ?? "-";
            serialNumber = disk?.SerialNumber ?? "-";
            interfaceType = disk?.InterfaceType ?? "-";
        }

        /// <summary>
        /// The volume serial of a drive letter as "XXXX-XXXX", or "-" when it cannot be read.
        /// </summary>
        private static string GetVolumeSerialNumber(char driveLetter)
        {
            try
            {
                // Null name buffers with size zero ask Windows for the serial only; a false return
                // or any exception falls through to "-".
                if (GetVolumeInformationW(driveLetter + ":\\", null, 0, out uint serial, out _, out _, null, 0))
                {
                    // The high and low 16 bits become four upper-case hex digits each, so serial
                    // 0x1234ABCD gives "1234-ABCD".
                    return (serial >> 16).ToString("X4") + "-" + (serial & 0xFFFF).ToString("X4");
                }
            }
            catch
            {
            }
            return "-";
        }

        /// <summary>
        /// The standard name of the first method that runs the given number of passes.
        /// </summary>
        private string GetWipeStandardName(string passes)
        {
            // Reads every public field of ErasureStandards as a string and keeps the first, in the
            // order GetFields returns them, whose pass count written as text equals passes; with
            // no match, method is null.
            string method = typeof(ErasureStandards).GetFields()
                .Select(f => (string)f.GetValue(null))
                .FirstOrDefault(m => GetWipePassCount(m).ToString() == passes);
            return GetErasureStandard(method);
        }

        /// <summary>
        /// Writes the report as an HTML table at reportPath, one row per Report call.
        /// </summary>
        private void LogReport(WipeReportData report)
        {
            Directory.CreateDirectory(DirPaths.ReportsFolder);
            // Colons are not allowed in Windows file names, so the time uses hyphens; two wipes
            // started in the same second share one file, and WriteAllText replaces it.
            reportPath = Path.Combine(DirPaths.ReportsFolder, "report " + wipestartdate.ToString("yyyy-MM-dd HH-mm-ss") + ".html");
            // The table is opened before GenerateWipeReport runs and closed after it, so rows
            // appended in between fall inside it.
            File.WriteAllText(reportPath, "<html><head><meta charset=\"utf-8\"><title>" + productName + "</title></head><body><h1>Data erasure report</h1><table>\n");
            GenerateWipeReport(report);
            File.AppendAllText(reportPath, "</table></body></html>\n");
        }

        private void Report(string label, string value)
        {
            // Label and value are HTML-encoded, so text such as < or & shows as written instead of
            // breaking the table.
            File.AppendAllText(reportPath, "<tr><td>" + WebUtility.HtmlEncode(label) + "</td><td>" + WebUtility.HtmlEncode(value) + "</td></tr>\n");
        }

        private void wiping_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            wipeFinished();
        }

        private void drivewiping_DoWork(object sender, DoWorkEventArgs e)
        {
            FileWipe.DriveWiping = true;
            StartDriveWiping();
        }

        private void drivewiping_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            FileWipe.DriveWiping = false;
            // RunWorkerCompleted is raised even when DoWork throws, so a report is still written
            // from the counters as they stand at that point.
            LogReport(BuildLogicalDriveReport(totalByteSize, driveSectorSize, driveErasedSectors, 0, driveWipeErrors, wipestartdate, DateTime.Now, stopFlag));
            exitWipe();
        }

        /// <summary>
        /// Overwrites the selected disk's device with the chosen method, without the rename and
        /// delete actions; PhysicalDiskWipeTracker reports each progress event and asks whether to
        /// stop.
        /// </summary>
        private void physicalDiskWiping_DoWork(object sender, DoWorkEventArgs e)
        {
            PhysicalDiskWipeTracker tracker = new PhysicalDiskWipeTracker { worker = physicalDiskWiping, form = this };
            // Stop is checked on every progress event, so Abort is asked for only when the next
            // event arrives.
            FileWipe.WipeProgressEventHandler onProgress = (s, p) =>
            {
                if (tracker.StopRequested())
                {
                    fileWipe.Abort();
                }
                tracker.ReportProgress((int)p.CurrentStep, (int)p.MaxSteps, iExportType, p.Position, fileWipe.FileSize);
            };
            fileWipe.WipeAction = FileWipe.EWipeAction.None;
            fileWipe.OnWipeProgress += onProgress;
            FileWipe.EWipeResult result = fileWipe.Wipe(selectedPhysicalDisk.DeviceId);
            fileWipe.OnWipeProgress -= onProgress;
            // The completed handler reads index 0 as the tracker and index 1 as the result, so
            // this order must be kept.
            e.Result = new object[] { tracker, result };
        }

        private void physicalDiskWiping_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            PhysicalDiskProgress p = (PhysicalDiskProgress)e.UserState;
            updatePhysicalDiskWipeStatus(p.CurrentPass, p.TotalPasses, p.PassName, p.PassPercent, p.OverallPercent, p.BytesWritten, p.TotalBytes);
        }

        private void physicalDiskWiping_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            PhysicalDiskWipeTracker tracker = (PhysicalDiskWipeTracker)((object[])e.Result)[0];
            FileWipe.EWipeResult result = (FileWipe.EWipeResult)((object[])e.Result)[1];
            long size = (long)selectedPhysicalDisk.Size;
            // Success counts the whole disk as written; any other result uses the last byte count
            // the tracker saw.
            long written = result == FileWipe.EWipeResult.Success ? size : tracker.lastWrittenBytes;
            // Bytes become 512-byte sectors rounded up: 1000 bytes gives (1000 + 511) / 512 = 2.
            // One error is recorded only when the result is neither Success nor Aborted, and the
            // last argument is true for every result but Success.
            LogReport(BuildPhysicalDiskReport(size, 512, (written + 511) / 512, 0,
                result == FileWipe.EWipeResult.Success || result == FileWipe.EWipeResult.Aborted ? 0 : 1, "", wipestartdate, DateTime.Now, result != FileWipe.EWipeResult.Success));
            tracker.RestoreControlsAfterWipe();
        }
    }
}
