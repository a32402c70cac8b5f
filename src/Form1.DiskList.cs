/*
 * Refreshes the form's physical-disk list and passes progress details on for display.
 * loadReloadDiskList queries the disks on a worker task, then rebuilds the list and restores the
 * previous selection. The timer, directory and file handlers pass a timestamp, a directory name or
 * a file size either to updateFormatStatus or to the addingFolder label.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;

namespace DataWipe
{
    public partial class Form1 : Form
    {
        internal async Task loadReloadDiskList()
        {
            try
            {
                // The selection is remembered by DeviceId, so after a refresh the same disk is
                // selected again.
                string selectedDeviceId = null;
                if (diskList.SelectedItem is PhysicalDiskItem current)
                {
                    selectedDeviceId = current.DeviceId;
                }

                // Keeps the text before the first backslash, so "C:\Windows" gives "C:", and gives
                // null if the folder path is null.
                string windowsDrive = Environment.GetFolderPath(Environment.SpecialFolder.Windows)?.Split('\\')[0];

                // The disk query runs on a thread-pool task, and the list control is only touched
                // after the await.
                List<PhysicalDiskItem> disks = await Task.Run(() => GetPhysicalDisks(windowsDrive));
                // BeginUpdate pairs with EndUpdate in the finally block, so redrawing resumes even
                // if adding or selecting an item throws.
                diskList.BeginUpdate();
                try
                {
                    diskList.Items.Clear();
                    foreach (var item in disks)
                    {
                        diskList.Items.Add(item);
                    }

                    int selectedIndex = -1;
                    if (!string.IsNullOrEmpty(selectedDeviceId))
                    {
                        for (int i = 0; i < diskList.Items.Count; i++)
                        {
                            if (diskList.Items[i] is PhysicalDiskItem listedDisk &&
                                string.Equals(listedDisk.DeviceId, selectedDeviceId, StringComparison.OrdinalIgnoreCase))
                            {
                                selectedIndex = i;
                                break;
                            }
                        }
                    }

                    // If the earlier disk is gone or nothing was selected, the first disk is
                    // selected instead, and an empty list is left with no selection.
                    if (selectedIndex >= 0)
                    {
                        diskList.SelectedIndex = selectedIndex;
                    }
                    else if (diskList.Items.Count > 0)
                    {
                        diskList.SelectedIndex = 0;
                    }
                }
                finally
                {
                    diskList.EndUpdate();
                }
            }
            catch (Exception ie)
            {
                // Any failure, including one from the disk query, is shown as the full exception
                // text and is not rethrown.
                MessageBox.Show($"{ie}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void timer_Elapsed()
        {
            string time = DateTime.Now.ToString();
            new Action(() =>
            {
                // -1 stands in the file-size argument for timer ticks.
                updateFormatStatus(time, -1);
            }).Invoke();
        }

        void handleDirectory(string dir)
        {
            new Action(() =>
            {
                addingFolder.Text = "Adding " + dir;
            }).Invoke();
        }

        void handleFiles(string time, long fileSizeOnDisk) =>
            new Action(() =>
            {
                updateFormatStatus(time, fileSizeOnDisk);
            }).Invoke();
    }
}
