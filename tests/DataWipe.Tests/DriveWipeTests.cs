/*
 * xUnit tests of Form1's free-space drive wipe and its drive list. Fill points the drive field at
 * a temporary folder, caps spaceToWipe at 1 and runs drivewiping directly. It then waits until the
 * worker is idle and nextbutton shows the lic_wipe text again. The cases check that the fill file
 * is removed and the report is written, that a failing chunk or an unusable folder counts one
 * error, and that a refresh rebuilds the list while keeping the choice.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DataWipe.Tests
{
    public class DriveWipeTests
    {
        [Fact]
        public void UnactivatedNextOnTheMethodsRefusesToWipeADrive()
        {
            Form1 form = Harness.NewForm();
            // Choosing drives and then radioButton1 on the methods page without activation must
            // show the refusal and leave drivewiping idle.
            Harness.Get<RadioButton>(form, "drives").Checked = true;
            Harness.Click(form, "nextbutton_Click");
            Harness.Get<RadioButton>(form, "radioButton1").Checked = true;
            Harness.Click(form, "nextbutton_Click");
            Assert.True(Harness.Said("Please activate the software to wipe drives."));
            Assert.False(Harness.Get<BackgroundWorker>(form, "drivewiping").IsBusy);
            form.Close();
        }

        /// <summary>Runs the worker on a folder that stands in for the drive; one unit of spaceToWipe bounds the fill.</summary>
        private static Form1 Fill(string drive, FileWipe.EWipeMethod? method = null)
        {
            Form1 form = Harness.NewForm();
            Harness.Set(form, "drive", drive);
            Harness.Set(form, "spaceToWipe", 1L);
            Harness.Set(form, "totalFormat", false);
            Harness.Set(form, "fileWipe", new FileWipe());
            Harness.Set(form, "wipestartdate", DateTime.Now);
            Harness.Call(form, "GetExportTypeString", "[Zero]");
            if (method != null)
            {
                Harness.Get<FileWipe>(form, "fileWipe").WipeMethod = method.Value;
            }

            Harness.Get<BackgroundWorker>(form, "drivewiping").RunWorkerAsync();
            Harness.Pump(() => !Harness.Get<BackgroundWorker>(form, "drivewiping").IsBusy && Harness.Get<Button>(form, "nextbutton").Text == Variables.lang["lic_wipe"]);
            return form;
        }

        [Fact]
        public void TheWorkerFillsTheFreeSpaceDeletesItsFillFileAndReports()
        {
            // Ends in a separator, as drive names such as C:\ do.
            string drive = FilesWipeTests.TempFolder() + Path.DirectorySeparatorChar;
            Form1 form = Fill(drive);

            // The folder must be empty again, so the fill file was deleted.
            Assert.Empty(Directory.GetFileSystemEntries(drive));
            // A spaceToWipe of 1 gives exactly one erased sector, which the report shows as 1/1.
            Assert.Equal(1L, Harness.Get<long>(form, "driveErasedSectors"));
            Assert.Matches(@"^\d\d:\d\d:\d\d$", Harness.Get<Label>(form, "timeElapsedEdit").Text);
            string report = File.ReadAllText(Harness.Get<string>(form, "reportPath"));
            Assert.Contains("<td>Capacity Erased:</td><td>1/1", report);
            Assert.Contains("<td>Errors</td><td>0</td>", report);
            Assert.Contains("<td>Wipe completion results: </td><td>Completed</td>", report);
            // The static flag must be cleared once the worker has finished.
            Assert.False(FileWipe.DriveWiping);
            form.Close();
        }

        [Fact]
        public void AFailedFillCountsAnErrorAndNoSectorThatWasNotWritten()
        {
            // A chunk that fails: an unknown method writes nothing and answers Error.
            Form1 form = Fill(FilesWipeTests.TempFolder() + Path.DirectorySeparatorChar, (FileWipe.EWipeMethod)999);
            Assert.Equal(1, Harness.Get<int>(form, "driveWipeErrors"));
            Assert.Equal(0L, Harness.Get<long>(form, "driveErasedSectors"));
            form.Close();

            // A drive where the fill file cannot be made.
            form = Fill(Path.Combine(FilesWipeTests.TempFolder(), "missing") + Path.DirectorySeparatorChar);
            Assert.Equal(1, Harness.Get<int>(form, "driveWipeErrors"));
            form.Close();
        }

        [Fact]
        public void RefreshRefillsTheDriveListAndKeepsTheChoice()
        {
            Form1 form = Harness.NewForm();
            ComboBox list = Harness.Get<ComboBox>(form, "driveList");
            // driveList is filled after the form opens, so the test waits for items before
            // changing it.
            Harness.Pump(() => list.Items.Count > 0);
            string chosen = list.Items.Cast<object>().Last().ToString();
            list.Items.Insert(0, "stale");
            list.SelectedItem = chosen;

            Harness.Click(form, "refreshDrive_Click");
            Harness.Pump(() => !list.Items.Contains("stale") && Harness.Get<Button>(form, "refreshDrive").Enabled);

            // After the refresh, the list must hold the ready fixed drives in DriveInfo order,
            // with the stale entry gone.
            Assert.Equal(DriveInfo.GetDrives().Where(d => d.IsReady && d.DriveType == DriveType.Fixed).Select(d => d.Name), list.Items.Cast<string>());
            Assert.Equal(chosen, list.SelectedItem);
            form.Close();
        }
    }
}
