/*
 * xUnit tests that drive Form1's physical-disk path against disk-image files instead of real
 * disks. Disks fills a temporary folder with images and points DATAWIPE_DISKS at it. Listed opens
 * a form and refreshes its disk list. Wipe sets the fields the worker reads, starts
 * physicalDiskWiping and waits until it is idle and backButton is enabled again. The cases cover
 * listing and selection, the refusal when unactivated, complete one- and three-pass wipes, and a
 * stop part way.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DataWipe.Tests
{
    public class DiskWipeTests
    {
        /// <summary>A folder of disk images that the WMI stand-in lists as physical disks.</summary>
        private static string Disks(params int[] sizes)
        {
            string folder = FilesWipeTests.TempFolder();
            for (int i = 0; i < sizes.Length; i++)
            {
                // Every byte is 0x5A, so any byte a wipe leaves untouched still shows after it.
                File.WriteAllBytes(Path.Combine(folder, "disk" + i + ".img"), Enumerable.Repeat((byte)0x5A, sizes[i]).ToArray());
            }
            // Environment variables are process-wide, so the last call decides which folder every
            // later disk query in the process reads.
            Environment.SetEnvironmentVariable("DATAWIPE_DISKS", folder);
            return folder;
        }

        private static Form1 Listed()
        {
            Form1 form = Harness.NewForm();
            Harness.Click(form, "refreshDisk_Click");
            Harness.Pump(() => Harness.Get<Button>(form, "refreshDisk").Enabled && Harness.Get<ComboBox>(form, "diskList").Items.Count > 0);
            return form;
        }

        private static Form1 Wipe(string method, Action<Form1> whileRunning = null)
        {
            Form1 form = Listed();
            // Uses whatever disk diskList has selected after the refresh.
            Harness.Set(form, "selectedPhysicalDisk", Harness.Get<ComboBox>(form, "diskList").SelectedItem);
            Harness.Set(form, "fileWipe", new FileWipe());
            Harness.Set(form, "wipestartdate", DateTime.Now);
            Harness.Call(form, "GetExportTypeString", method);
            // The export-type string and iExportType get the same method name; the progress
            // handler passes iExportType on to the tracker.
            Harness.Set(form, "iExportType", method);
            BackgroundWorker worker = Harness.Get<BackgroundWorker>(form, "physicalDiskWiping");
            worker.RunWorkerAsync();
            // Runs on the test thread while the worker is still busy, which lets a test stop the
            // wipe part way.
            whileRunning?.Invoke(form);
            Harness.Pump(() => !worker.IsBusy && Harness.Get<Button>(form, "backButton").Enabled);
            return form;
        }

        [Fact]
        public void RefreshListsTheImagesAndPickingOneShowsItsDetails()
        {
            string folder = Disks(1024, 2048);
            Form1 form = Listed();
            ComboBox list = Harness.Get<ComboBox>(form, "diskList");

            // Images are listed in file-name order, so disk0.img and disk1.img appear as disks 0
            // and 1, with their names without extension as models.
            Assert.Equal(new[] { "Disk 0: disk0", "Disk 1: disk1" }, list.Items.Cast<PhysicalDiskItem>().Select(d => "Disk " + d.DiskNumber + ": " + d.Model));
            list.SelectedIndex = 1;
            PhysicalDiskItem disk = (PhysicalDiskItem)list.SelectedItem;
            Assert.Equal(Path.Combine(folder, "disk1.img"), disk.DeviceId);
            Assert.Equal(2048UL, disk.Size);
            Assert.StartsWith("disk1:\\" + disk.SerialNumber + ":\\" + disk.SizeText, Harness.Get<Label>(form, "diskDetails").Text);

            // Both images share the interface type: a refresh keeps the disk that was picked.
            list.Items.Add("stale");
            Harness.Click(form, "refreshDisk_Click");
            Harness.Pump(() => !list.Items.Contains("stale") && Harness.Get<Button>(form, "refreshDisk").Enabled);
            Assert.Equal(1, list.SelectedIndex);
            form.Close();
        }

        [Fact]
        public void UnactivatedNextOnTheMethodsRefusesToWipeADisk()
        {
            Disks(1024);
            Form1 form = Listed();
            Harness.Get<RadioButton>(form, "disks").Checked = true;
            Harness.Click(form, "nextbutton_Click");
            Harness.Get<RadioButton>(form, "radioButton1").Checked = true;
            Harness.Click(form, "nextbutton_Click");
            Assert.True(Harness.Said("Please activate the software to wipe disks."));
            Assert.False(Harness.Get<BackgroundWorker>(form, "physicalDiskWiping").IsBusy);
            form.Close();
        }

        [Theory]
        [InlineData("[Zero]", 0x00, "1")]
        [InlineData("[MSCipher]", 0xFF, "3")]
        public void TheWorkerOverwritesTheImagePassByPassAndReports(string method, int lastByte, string passes)
        {
            string folder = Disks(300000);
            Form1 form = Wipe(method);

            // Each byte must equal the last pass's value: 0x00 after the single Zero pass, 0xFF
            // after the three MSCipher passes.
            Assert.All(File.ReadAllBytes(Path.Combine(folder, "disk0.img")), b => Assert.Equal(lastByte, b));
            Assert.Equal(100, Harness.Get<ProgressBar>(form, "progressBar").Value);
            string report = File.ReadAllText(Harness.Get<string>(form, "reportPath"));
            Assert.Contains("<td>Number of passes:</td><td>" + passes + "</td>", report);
            Assert.Contains("<td>Wipe completion results: </td><td>Successfully wiped</td>", report);
            form.Close();
        }

        [Fact]
        public void FinishStopsTheWipePartWayAndTheReportSaysAborted()
        {
            // A 16 MiB image under the [PeterGutmann] method keeps the wipe running long enough to
            // set stopFlag after the bar first moves.
            string folder = Disks(16 * 1024 * 1024);
            Form1 form = Wipe("[PeterGutmann]", f =>
            {
                Harness.Pump(() => Harness.Get<ProgressBar>(f, "progressBar").Value > 0);
                Harness.Set(f, "stopFlag", true);
            });

            Assert.True(Harness.Get<ProgressBar>(form, "progressBar").Value < 100);
            Assert.Contains("<td>Wipe completion results: </td><td>Aborted</td>", File.ReadAllText(Harness.Get<string>(form, "reportPath")));
            // stopFlag must be back to false once the wipe has ended.
            Assert.False(Harness.Get<bool>(form, "stopFlag"));
            form.Close();
        }
    }
}
