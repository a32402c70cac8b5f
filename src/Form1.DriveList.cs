using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Security.Principal;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DataWipe
{
    public partial class Form1 : Form
    {
        internal async Task RefreshDriveListAsync()
        {
            // Enumeration runs on a pool thread; the code after the await touches driveList, so it
            // relies on the captured WinForms context to resume on the UI thread.
            var candidateDriveNames = await Task.Run(() =>
                GetCandidateDriveNames());

            // The selection is read after the await, so a choice the user made while enumeration
            // ran is the one kept.
            string selectedDriveName = null;

            if (driveList.SelectedItem != null)
                selectedDriveName = driveList.SelectedItem.ToString();

            // Updating is suspended between Clear and the re-adds, and the finally block ensures
            // EndUpdate runs even if adding throws.
            driveList.BeginUpdate();
            try
            {
                driveList.Items.Clear();

                foreach (var name in candidateDriveNames)
                    driveList.Items.Add(name);

                int selectedIndex = -1;

                if (!string.IsNullOrWhiteSpace(selectedDriveName))
                {
                    for (int i = 0; i < driveList.Items.Count; i++)
                    {
                        if (string.Equals(
                            driveList.Items[i]?.ToString(),
                            selectedDriveName,
                            StringComparison.OrdinalIgnoreCase))
                        {
                            selectedIndex = i;
                            break;
                        }
                    }
                }

                // The earlier choice is restored by case-insensitive name match, falling back to
                // the first entry; an empty list leaves nothing selected.
                if (selectedIndex >= 0)
                    driveList.SelectedIndex = selectedIndex;
                else if (driveList.Items.Count > 0)
                    driveList.SelectedIndex = 0;
            }
            finally
            {
                driveList.EndUpdate();
            }
        }

        /// <summary>
        /// Errors from the disk query are rethrown as InvalidOperationException with the original
        /// as its inner exception.
        /// </summary>
        private List<PhysicalDiskItem> GetPhysicalDisks(string windowsDrive)
        {
            var result = new List<PhysicalDiskItem>();

            try
            {
                using (var diskReadSearcher = new ManagementObjectSearcher(
                    "SELECT * FROM Win32_DiskDrive"))
                {
                    foreach (ManagementObject m in diskReadSearcher.Get())
                    {
                        // Stays 0 when Size is absent or unparsable, so SizeText shows the
                        // formatted zero.
                        ulong sizeBytes = 0;

                        if (m["Size"] != null)
                            ulong.TryParse(m["Size"].ToString(), out sizeBytes);

                        // Index is -1 when the property is absent.
                        var item = new PhysicalDiskItem
                        {
                            DiskNumber = m["Index"] != null
                                ? Convert.ToInt32(m["Index"])
                                : -1,

                            Model = m["Model"]?.ToString() ?? "",
                            InterfaceType = m["InterfaceType"]?.ToString()?.Trim() ?? "Unknown",
                            MediaType = m["MediaType"]?.ToString()?.Trim() ?? "",
                            SerialNumber = m["SerialNumber"]?.ToString() ?? "",
                            DeviceId = m["DeviceID"]?.ToString(),
                            Size = sizeBytes,
                            SizeText = FormatDiskSize(sizeBytes)
                        };

                        // A failure while walking one disk's partitions still lists the disk, keeping
                        // the volumes gathered before the failure; as its volumes are not known, it
                        // is treated as the system disk and refused.
                        try
                        {
                            foreach (ManagementObject partition in m.GetRelated("Win32_DiskPartition"))
                            {
                                foreach (ManagementObject volumeResult in partition.GetRelated("Win32_LogicalDisk"))
                                {
                                    string driveName = volumeResult["DeviceID"]?.ToString();

                                    if (string.IsNullOrWhiteSpace(driveName))
                                        continue;

                                    // A volume reached through more than one partition is listed
                                    // once.
                                    if (!item.DriveLetters.Contains(driveName))
                                        item.DriveLetters.Add(driveName);

                                    if (string.Equals(
                                        driveName,
                                        windowsDrive,
                                        StringComparison.OrdinalIgnoreCase))
                                    {
                                        // The flag is only ever set, so a single matching volume
                                        // marks the whole disk.
                                        item.ContainsWindows = true;
                                        item.WindowsDrive = driveName;
                                    }
                                }
                            }
                        }
                        catch (ManagementException)
                        {
                            item.ContainsWindows = true;
                        }

                        result.Add(item);
                    }
                }
            }
            catch (ManagementException ex)
            {
                throw new InvalidOperationException(
                    $"Unable to enumerate physical disks: {ex.Message}",
                    ex);
            }

            return result;
        }
    }
}
