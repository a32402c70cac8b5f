/*
 * Assembles and emits the report describing a completed or aborted wipe. CreateBaseReportData
 * collects organisation, availability and license values from a registry key under ClassesRoot,
 * adds operator-supplied details from Methods, and turns blank values into empty strings.
 * BuildPhysicalDiskReport adds disk identity, geometry, progress, timing and outcome on top of
 * that base. GenerateWipeReport then passes each label and value to Report in a fixed order.
 * FormatErasedData turns a sector count into a percentage followed by a byte size.
 */
using Microsoft.Win32;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DataWipe
{
    public partial class Form1 : Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GenerateWipeReport(WipeReportData report)
        {
            Report("Organisation:", report.Organization);
            Report("Availability:", report.Availability);
            Report("License:", report.License);
            Report("File wipe start:", report.WipeStartDate);
            Report("Report ID:", report.ReportId);
            Report("Wipe method:", report.ErasureMethod);
            Report("Source", report.EvidenceType);
            Report("Technician:", report.Operator);
            Report("Notes", report.Notes);
            Report("Supplied hash algorithm", report.HashAlgorithm);
            Report("Location:", report.Location);
            Report("Source type:", report.TargetType);
            Report("Disk Model Number:", report.DiskModel);
            Report("UID:", report.SerialNumber);
            Report("Disk Serial Number:", report.DiskSerialNumber);
            Report("Disk name:", report.DiskName);
            Report("Source path:", report.SourcePath);
            Report("Source disk size:", report.Size);
            Report("Source disk size (bytes):", report.SizeBytes);
            Report("Total sectors:", report.Sectors);
            Report("Sector size:", report.SectorSize);
            Report("Comments:", report.Comments);
            Report("Total capacity", report.Capacity);
            Report("Number of passes:", report.ErasurePasses);
            Report("Capacity Erased:", report.ErasedData);
            Report("Data verified:", report.VerifiedData);
            Report("Wipe start:", report.ErasureStarted);
            Report("Verification:", report.VerifiedData);
            Report("Time taken to wipe:", report.ErasureTime);
            Report("Errors", report.Errors);
            Report("Wipe data format shell status:", report.ScsiFormatUnit);
            Report("Wipe standard:", report.ErasureStandard);
            Report("Wipe completion results: ", report.ErasureStatus);

            // The two summary lines are added only when the files-and-folders option is checked;
            // otherwise the report ends after the common fields.
            if (!filesFolders.Checked)
            {
                return;
            }

            Report("Wipe type:", "Files and folders");
            Report("Wipe Result:", "See file list");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private WipeReportData CreateBaseReportData()
        {
            string organisation = "";
            string availability = "";
            string license = "";

            // Any exception while opening or reading the key is swallowed, so the three values
            // stay empty and the report can still be built.
            try
            {
                using (RegistryKey root = Registry.ClassesRoot.OpenSubKey(Variables.regcode, false))
                {
                    // OpenSubKey returns null when the key is absent, and in that case the
                    // defaults are kept.
                    if (root != null)
                    {
                        object organisationValue = root.GetValue("Organisation");
                        object availabilityValue = root.GetValue("Availability");
                        object licenseValue = root.GetValue("License");

                        // GetValue returns null for a missing value, so only values that are
                        // present are converted and trimmed.
                        if (organisationValue != null)
                        {
                            organisation = organisationValue.ToString().Trim();
                        }
                        if (availabilityValue != null)
                        {
                            availability = availabilityValue.ToString().Trim();
                        }
                        if (licenseValue != null)
                        {
                            license = licenseValue.ToString().Trim();
                        }
                    }
                }
            }
            catch { }

            string UID = Methods.getUID();
            string evidenceType = Methods.getEvidenceType();
            string notesText = Methods.getNotes();
            string hashAlgorithm = Methods.suppliedHashAlgorithm();
            string technician = Methods.getTechnician();
            string location = Methods.getLocation();

            WipeReportData report = new WipeReportData();
            report.Organization = string.IsNullOrWhiteSpace(organisation) ? "" : organisation;
            report.Availability = string.IsNullOrWhiteSpace(availability) ? "" : availability;
            report.License = string.IsNullOrWhiteSpace(license) ? "" : license;
            // The format gives 24-hour time with seconds, then day, abbreviated month and
            // four-digit year.
            report.WipeStartDate = this.wipestartdate.ToString("HH:mm:ss dd MMM yyyy");
            // Combines the UID with the export counter, so UID "ABC" with exportInt 3 gives
            // "ABC_3". A blank UID leaves the ID empty instead of producing "_3".
            report.ReportId = string.IsNullOrWhiteSpace(UID) ? "" : UID + "_" + this.exportInt.ToString();
            report.ErasureMethod = Methods.wipeMethod();
            report.EvidenceType = string.IsNullOrWhiteSpace(evidenceType) ? "" : evidenceType;
            report.Operator = string.IsNullOrWhiteSpace(technician) ? "" : technician;
            report.Notes = string.IsNullOrWhiteSpace(notesText) ? "" : notesText;
            report.HashAlgorithm = string.IsNullOrWhiteSpace(hashAlgorithm) ? "" : hashAlgorithm;
            report.Location = string.IsNullOrWhiteSpace(location) ? "" : location;

            return report;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private WipeReportData BuildPhysicalDiskReport(
            long diskSizeBytes,
            long sectorSize,
            long erasedSectors,
            long verifiedSectors,
            int errors,
            string scsiFormatUnitStatus,
            DateTime startTime,
            DateTime endTime,
            bool aborted)
        {
            WipeReportData report = CreateBaseReportData();
            // Rounds up so that a partial last sector still counts: 1000 bytes with 512-byte
            // sectors gives (1000 + 511) / 512 = 2. A zero sectorSize would throw here.
            long totalSectors = (diskSizeBytes + sectorSize - 1) / sectorSize;

            report.TargetType = "Physical disk";
            // Requires selectedPhysicalDisk to be set, because each of these lines reads its
            // members directly.
            report.DiskModel = string.IsNullOrWhiteSpace(selectedPhysicalDisk.Model) ? "" : selectedPhysicalDisk.Model;
            string UID = Methods.getUID();
            report.SerialNumber = string.IsNullOrWhiteSpace(UID) ? "" : UID;
            report.DiskSerialNumber = string.IsNullOrWhiteSpace(selectedPhysicalDisk.SerialNumber) ? "" : selectedPhysicalDisk.SerialNumber;
            report.DiskName = string.IsNullOrWhiteSpace(selectedPhysicalDisk.DeviceId) ? "" : selectedPhysicalDisk.DeviceId;
            report.SourcePath = string.IsNullOrWhiteSpace(selectedPhysicalDisk.DeviceId) ? "" : selectedPhysicalDisk.DeviceId;
            report.Size = FormatBytes(diskSizeBytes);
            report.SizeBytes = diskSizeBytes.ToString();
            report.Sectors = totalSectors.ToString();
            report.SectorSize = sectorSize.ToString();
            report.Comments = "";
            // Capacity takes the disk's own size text, while Size is formatted from the byte count
            // passed in.
            report.Capacity = selectedPhysicalDisk.SizeText;
            report.ErasurePasses = Variables.passesforWipe.ToString();
            report.ErasedData = FormatErasedData(erasedSectors, totalSectors, sectorSize);
            // If no sectors were verified, the field stays empty rather than showing 0%.
            report.VerifiedData = verifiedSectors > 0
                ? FormatErasedData(verifiedSectors, totalSectors, sectorSize)
                : "";
            report.ErasureStarted = startTime.ToString("HH:mm:ss dd MMM yyyy");
            // Uses total hours so that runs longer than a day do not wrap: 25 h 3 min 7 s prints
            // "25:03:07". Minutes and seconds come from the TimeSpan's own components.
            report.ErasureTime = $@"{(int)(endTime - startTime).TotalHours:00}:{endTime - startTime:mm\:ss}";
            report.Errors = errors.ToString();
            report.ScsiFormatUnit = scsiFormatUnitStatus;
            // The standard name is derived from the pass count text, so ErasurePasses must be set
            // first.
            report.ErasureStandard = GetWipeStandardName(report.ErasurePasses);
            // The outcome depends only on the aborted flag, not on the error count.
            report.ErasureStatus = aborted ? "Aborted" : "Successfully wiped";

            return report;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string FormatErasedData(long sectors, long totalSectors, long sectorSize)
        {
            // Negative counts and non-positive totals or sector sizes return an empty string,
            // which also prevents a division by zero below.
            if (sectors < 0 || totalSectors <= 0 || sectorSize <= 0)
            {
                return "";
            }

            // The checked context makes an oversized product throw OverflowException instead of
            // wrapping to a wrong size.
            long erasedBytes = checked(sectors * sectorSize);
            // With 1 of 3 sectors at 512 bytes, this gives 33.33% followed by the formatted 512
            // bytes. The "0.##" format drops trailing zeros, so a full wipe prints "100%".
            double percent = (double)sectors / totalSectors * 100;
            return string.Format("{0:0.##}%", percent) + " (" + FormatBytes(erasedBytes) + ")";
        }
    }
}
