/*
 * Turns the results of a finished wipe into a WipeReportData record for the report, with one
 * builder for a logical drive and two for selected files and folders. The drive builder and the
 * first files builder look up disk model, serial and interface through the form's drive field. The
 * first files builder then prefers the disk behind the first selected item. Every builder takes
 * the pass count and date and time formats from Variables and formats the duration the same way.
 * The two files builders are overloads that differ only in their parameter lists.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Management;
using System.Drawing.Imaging;
using Aspose.Html;
using System.Linq;
using Aspose.Html.Rendering;
using System.Security;

namespace DataWipe
{
    // Main form class
    public partial class Form1 : Form
    {
        /// <summary>
        /// Builds a logical drive report based on the wipe results.
        /// </summary>
        WipeReportData BuildLogicalDriveReport(
            long driveSizeBytes,
            long sectorSize,
            long erasedSectors,
            long verifiedSectors,
            int errors,
            DateTime startTime,
            DateTime endTime,
            bool aborted)
        {
            var data = new WipeReportData();
            // Disk details come from the form's drive field, not from a parameter. A blank or "-"
            // model stays "-", a missing serial falls back to the volume serial of drive's first
            // character, and a missing interface becomes "Unknown".
            GetPhysicalDiskInfoForDriveLetter(drive, out string model, out string serial, out string iface);
            data.DiskModel = (!string.IsNullOrWhiteSpace(model) && model != "-") ? model : "-";
            data.DriveLetter = drive.TrimEnd('\\');
            data.Size = driveSizeBytes.ToString();
            data.Volume = GetVolumeSerialNumber(drive[0]);
            data.DiskSerialNumber = (!string.IsNullOrWhiteSpace(serial) && serial != "-") ? serial : GetVolumeSerialNumber(drive[0]);
            data.Transport = (!string.IsNullOrWhiteSpace(iface) && iface != "-") ? iface : "Unknown";
            // Rounds up so that a partial last sector still counts, which needs a positive
            // sectorSize. For example, 1000 bytes with 512-byte sectors gives (1000 + 511) / 512 =
            // 2.
            long sectorsTotal = (driveSizeBytes + sectorSize - 1) / sectorSize;
            data.ErasurePasses = Variables.passesforWipe.ToString();
            // The percentage compares erased bytes, rebuilt as sectors times sector size, with the
            // drive size. For example, 1 of 2 sectors of 512 bytes on a 1000-byte drive gives "1/2
            // (51.20 %)".
            data.ErasedData = erasedSectors + "/" + sectorsTotal + FormatBytesPercentage((erasedSectors * sectorSize), driveSizeBytes);
            data.VerifiedData = verifiedSectors > 0 ? verifiedSectors + "/" + sectorsTotal + FormatBytesPercentage((verifiedSectors * sectorSize), driveSizeBytes) : "-";
            data.Errors = errors.ToString();
            data.Find = "OK";
            data.ErasureStarted = startTime.ToString(Variables.DateFormat + Variables.TimeFormat);
            data.End = endTime.ToString(Variables.DateFormat + Variables.TimeFormat);
            // Whole hours come from TotalHours, so a run longer than a day is not wrapped. Minutes
            // and seconds come from the TimeSpan format, so 1 day 2 h 3 m 4 s prints as
            // "26:03:04".
            data.ErasureTime = ($@"{(int)(endTime - startTime).TotalHours:00}:{endTime - startTime:mm\:ss}");            
            data.ErasureStatus = aborted ? "Aborted" : "Completed";
            return data;
        }
        /// <summary>
        /// Builds a file/folder report based on the wipe results.
        /// </summary>
        WipeReportData BuildFilesFoldersReport(
            long dataProcessedBytes,
            long erasedFiles,
            long totalFiles,
            long totalDataBytes,
            long verifiedFiles,
            int errors,
            DateTime startTime,
            DateTime endTime,
            bool aborted)
        {

            var data = new WipeReportData();
            // Populate details for file/folder wipe
            data.DiskModel = "-";
            // These drive-letter values go in first as fallbacks and are only replaced inside the
            // try below.
            GetPhysicalDiskInfoForDriveLetter(drive, out string model, out string serial, out string iface);
            data.DiskSerialNumber = (!string.IsNullOrWhiteSpace(serial) && serial != "-") ? serial : GetVolumeSerialNumber(drive[0]);
            data.Transport = (!string.IsNullOrWhiteSpace(iface) && iface != "-") ? iface : "Unknown";
            // Drive-letter values are written first as fallbacks. If the first selected item has a
            // tag, its own disk details replace them, with "-" rather than the volume serial when
            // no serial is found. Only Serial and Interface are reset on an exception, so DiskModel
            // keeps whatever was last assigned.
            try
            {
                if (selectedFiles != null && selectedFiles.Count > 0 && selectedFiles[0]?.Tag != null)
                {
                    var tag = selectedFiles[0].Tag as Variables.FileOrFolderTag;
                    // A tag that is not a FileOrFolderTag gives an empty path, so every lookup
                    // result stays "-".
                    GetPhysicalDiskInfoForFileOrFolder(tag?.FullPath ?? "", out string itemModel, out string itemSerial, out string itemIface);
                    data.DiskModel = (!string.IsNullOrWhiteSpace(itemModel) && itemModel != "-") ? itemModel : "-";
                    data.DiskSerialNumber = (!string.IsNullOrWhiteSpace(itemSerial) && itemSerial != "-") ? itemSerial : "-";
                    data.Transport = (!string.IsNullOrWhiteSpace(itemIface) && itemIface != "-") ? itemIface : "Unknown";
                }
            }
            catch
            {
                data.DiskSerialNumber = "-";
                data.Transport = "Unknown";
            }
            data.ErasurePasses = Variables.passesforWipe.ToString();
            data.ErasedData = erasedFiles + "/" + totalFiles + FormatBytesPercentage(dataProcessedBytes, totalDataBytes);
            // Unlike ErasedData, this percentage compares file counts rather than bytes. For
            // example, 3 verified of 4 files gives "3/4 (75.00 %)".
            data.VerifiedData = verifiedFiles > 0 ? verifiedFiles + "/" + totalFiles + FormatBytesPercentage(verifiedFiles, totalFiles) : "-";
            data.Errors = errors.ToString();
            data.Find = "OK";
            data.ErasureStarted = startTime.ToString(Variables.DateFormat + Variables.TimeFormat);
            data.End = endTime.ToString(Variables.DateFormat + Variables.TimeFormat);
            data.ErasureTime = ($@"{(int)(endTime - startTime).TotalHours:00}:{endTime - startTime:mm\:ss}");
            data.ErasureStatus = aborted ? "Aborted" : "Completed";
            return data;
        }
        /// <summary>
        /// Gets physical disk information for a file or folder path.
        /// </summary>
        void GetPhysicalDiskInfoForFileOrFolder(string path, out string model, out string serialNumber, out string interfaceType)
        {
            // Outputs start as "-" so that callers see that marker whenever no root is found or
            // the lookup fails.
            model = "-";
            serialNumber = "-";
            interfaceType = "-";
            try
            {
                if (!string.IsNullOrWhiteSpace(path))
                {
                    // A rooted path such as C:\dir\file yields "C:\". A relative path yields an
                    // empty root, which skips the lookup.
                    string driveLetter = Path.GetPathRoot(path);
                    if (!string.IsNullOrEmpty(driveLetter))
                        GetPhysicalDiskInfoForDriveLetter(driveLetter, out model, out serialNumber, out interfaceType);
                }
            }
            catch
            {
                // Resets all three outputs, because the drive lookup may have assigned some of
                // them before it threw.
                model = "-";
                serialNumber = "-";
                interfaceType = "-";
            }
        }
        /// <summary>
        /// Formats bytes percentage as a string (e.g. " (12.34 %)")
        /// </summary>
        string FormatBytesPercentage(long processedBytes, long totalBytes)
        {
            // A negative count, or a total of zero or less, returns "-" with no leading space.
            // This also avoids dividing by zero.
            if (processedBytes < 0) return "-";
            if (totalBytes <= 0) return "-";
            double percent = ((double)processedBytes / totalBytes) * 100.0;
            // The leading space lets callers append the result straight after a count. "F2" uses
            // the current culture, so the decimal separator can vary, and 512 of 1000 gives "
            // (51.20 %)".
            return " (" + percent.ToString("F2") + " %)";
        }
        /// <summary>
        /// Builds a file/folder report from the total and verified byte counts.
        /// </summary>
        WipeReportData BuildFilesFoldersReport(
            long totalBytes,
            long verifiedBytes,
            int errors,
            DateTime startTime,
            DateTime endTime,
            bool aborted)
        {
            // This overload does no disk lookup. It fills fixed placeholders, reports sizes
            // through FormatBytes, takes the method from iExportType and the file count from the
            // fileCount field, and sets Find to "N/A" where the other builders use "OK".
            var data = new WipeReportData();
            data.DriveLetter = "Files/Folders";
            data.Volume = "-";
            data.Computer = "-";
            data.Transport = "-";
            data.Connection = "-";
            data.Size = FormatBytes(totalBytes);
            data.SizeBytes = totalBytes.ToString();
            data.Sectors = "-";
            data.SectorSize = "-";
            data.Partitions = "-";
            data.ErasureMethod = iExportType;
            data.ErasurePasses = Variables.passesforWipe.ToString();
            data.ErasedData = FormatBytes(totalBytes);
            data.VerifiedData = verifiedBytes > 0 ? FormatBytes(verifiedBytes) : "-";
            data.ErasureStarted = startTime.ToString(Variables.DateFormat + Variables.TimeFormat);
            data.ErasureTime = ($@"{(int)(endTime - startTime).TotalHours:00}:{endTime - startTime:mm\:ss}");
            data.Errors = errors.ToString();
            data.Find = "N/A";
            data.End = endTime.ToString(Variables.DateFormat + Variables.TimeFormat);
            data.ErasureStatus = aborted ? "Aborted" : "Completed";
            // Must run after ErasureMethod is assigned above, because the standard is derived from
            // that field.
            data.ErasureStandard = GetErasureStandard(data.ErasureMethod);
            data.FilesProcessed = fileCount.ToString();
            data.DataProcessed = FormatBytes(totalBytes);
            return data;
        }
    }
}
