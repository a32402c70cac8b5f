/*
 * Tests the wipe-options page: the saved default method, the date and mask filters, custom
 * overwrite data, stopping a running wipe, and the Next and Back checks. AtWipeOptions makes a
 * fresh temp folder with one ticked subfolder holding a.txt and drives a new form to the options
 * page. It hands back the ticked path, so each test can change the folder's contents before the
 * wipe starts.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DataWipe.Tests
{
    public class SettingsTests
    {
        private static Form1 AtWipeOptions(out string ticked)
        {
            string folder = FilesWipeTests.TempFolder();
            ticked = Directory.CreateDirectory(Path.Combine(folder, "ticked")).FullName;
            File.WriteAllText(Path.Combine(ticked, "a.txt"), "a");
            Form1 form = Harness.NewForm();
            FilesWipeTests.ToWipeOptions(form, folder, ticked);
            return form;
        }

        [Fact]
        public void UseAsDefaultRestoresTheMethodAndUntickingForgetsIt()
        {
            Form1 form = AtWipeOptions(out _);
            Harness.Get<RadioButton>(form, "radioButton9").Checked = true;
            // Ticking checkBox1 saves the selected method as the default, which later forms read
            // back.
            Harness.Get<CheckBox>(form, "checkBox1").Checked = true;
            form.Close();

            form = AtWipeOptions(out _);
            // The new form restores the saved method, and the export type follows it.
            Assert.True(Harness.Get<RadioButton>(form, "radioButton9").Checked);
            Assert.Equal("[DoD_USAF]", Harness.Get<string>(form, "iExportType"));
            Harness.Get<CheckBox>(form, "checkBox1").Checked = true;
            // Ticking then unticking clears the saved default.
            Harness.Get<CheckBox>(form, "checkBox1").Checked = false;
            form.Close();

            form = AtWipeOptions(out _);
            // With no default saved, the first method and the Zero export type are chosen.
            Assert.True(Harness.Get<RadioButton>(form, "radioButton1").Checked);
            Assert.Equal("[Zero]", Harness.Get<string>(form, "iExportType"));
            form.Close();
        }

        [Fact]
        public void FiltersWipeOnlyFilesInTheDateRangeThatMatchTheMask()
        {
            Form1 form = AtWipeOptions(out string ticked);
            // a.txt is removed so that only the four filter cases remain.
            File.Delete(Path.Combine(ticked, "a.txt"));
            string inRange = Path.Combine(ticked, "in.txt");
            string tooOld = Path.Combine(ticked, "old.txt");
            string otherType = Path.Combine(ticked, "in.doc");
            string noExtension = Path.Combine(ticked, "in");
            foreach (string file in new[] { inRange, tooOld, otherType, noExtension })
            {
                File.WriteAllText(file, "data");
                // Only old.txt gets an access time before the range; the other three fall inside
                // it.
                File.SetLastAccessTimeUtc(file, file == tooOld ? new DateTime(2019, 6, 1) : new DateTime(2020, 6, 1));
            }
            Harness.Get<CheckBox>(form, "useFilters").Checked = true;
            Harness.Get<CheckBox>(form, "datecheck").Checked = true;
            Harness.Get<DateTimePicker>(form, "fromdate").Value = new DateTime(2020, 1, 1);
            Harness.Get<DateTimePicker>(form, "todate").Value = new DateTime(2021, 1, 1);
            Harness.Get<CheckBox>(form, "fileMask").Checked = true;
            Harness.Get<TextBox>(form, "fileMaskEdit").Text = "*.txt";

            FilesWipeTests.WipeWith(form, "radioButton1");

            // Only in.txt is both in the date range and matched by *.txt.
            Assert.False(File.Exists(inRange));
            Assert.Equal("data", File.ReadAllText(tooOld));
            Assert.Equal("data", File.ReadAllText(otherType));
            Assert.Equal("data", File.ReadAllText(noExtension));
            form.Close();
        }

        [Fact]
        public void CustomDataIsTheOverwritePattern()
        {
            Form1 form = AtWipeOptions(out string ticked);
            string file = Path.Combine(ticked, "a.txt");
            // 1000 characters, so the two-letter pattern fits exactly 500 times.
            File.WriteAllText(file, new string('x', 1000));
            Harness.Get<TextBox>(form, "dataText").Text = "QZ";
            // The wipe keeps the file (no rename or delete) so that its last pass can be read.
            BackgroundWorker worker = Harness.Get<BackgroundWorker>(form, "wiping");
            // Delegates compare equal by target and method, so removing this one unhooks the
            // form's own handler.
            DoWorkEventHandler wipe = (DoWorkEventHandler)Delegate.CreateDelegate(typeof(DoWorkEventHandler), form, typeof(Form1).GetMethod("wiping_DoWork", BindingFlags.NonPublic | BindingFlags.Instance));
            worker.DoWork -= wipe;
            // Re-adding the form's handler after this one makes WipeAction None take effect before
            // the wipe runs.
            worker.DoWork += (s, e) => Harness.Get<FileWipe>(form, "fileWipe").WipeAction = FileWipe.EWipeAction.None;
            worker.DoWork += wipe;

            FilesWipeTests.WipeWith(form, "radioButton3");

            // The pass has replaced every byte with the repeated "QZ".
            Assert.Equal(string.Concat(Enumerable.Repeat("QZ", 500)), File.ReadAllText(file));
            form.Close();
        }

        [Fact]
        public void FinishAsksAndYesStopsTheWipeWhichReportsAborted()
        {
            Form1 form = AtWipeOptions(out string ticked);
            // Ten files of 4 MiB each keep the wipe busy long enough for the second Next to come
            // while it runs.
            byte[] data = new byte[4 * 1024 * 1024];
            for (int i = 0; i < 10; i++)
            {
                File.WriteAllBytes(Path.Combine(ticked, "big" + i + ".bin"), data);
            }

            FilesWipeTests.StartWipe(form, "radioButton14");
            // Pressing Next during the wipe brings up the stop question.
            Harness.Click(form, "nextbutton_Click");
            FilesWipeTests.Finish(form);

            Assert.True(Harness.Said("Do you want to stop the wiping process?"));
            // The stopped wipe leaves files in place, and the report says Aborted.
            Assert.NotEmpty(Directory.GetFiles(ticked));
            Assert.Contains("Aborted", File.ReadAllText(Harness.Get<string>(form, "pdfPath")));
            form.Close();
        }

        [Fact]
        public void NextRefusesAnEmptySourceAndNothingTicked()
        {
            Form1 form = Harness.NewForm();
            // A blank source path is refused with a message.
            Harness.Click(form, "nextbutton_Click");
            Assert.True(Harness.Said("Please select files or folders to wipe"));
            form.Close();

            form = Harness.NewForm();
            // No path is ticked, so the second Next is refused.
            FilesWipeTests.ToWipeOptions(form, FilesWipeTests.TempFolder());
            // The refusal may come after the gathering worker ends, so the loop is pumped until
            // the message is seen.
            Harness.Pump(() => Harness.Said("Please select the items to wipe."));
            // The form stays on the tree page.
            Assert.Equal("tabPage2", Harness.Get<TabControl>(form, "tabControl").SelectedTab.Name);
            form.Close();
        }

        [Fact]
        public void BackAsksAndReturnsToTheStepBefore()
        {
            Form1 form = AtWipeOptions(out _);
            TabControl tabs = Harness.Get<TabControl>(form, "tabControl");
            // Back on the options page asks first, then removes that page and leaves the tree
            // page.
            Harness.Click(form, "backButton_Click");
            Assert.True(Harness.Said("Are you sure you want to quit?"));
            Assert.Contains(tabs.TabPages.Cast<TabPage>(), p => p.Name == "tabPage2");
            Assert.DoesNotContain(tabs.TabPages.Cast<TabPage>(), p => p.Name == "wipeOptions");

            tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().First(p => p.Name == "tabPage2");
            // Back from the tree page brings back the source page and removes the tree page.
            Harness.Click(form, "backButton_Click");
            Assert.Contains(tabs.TabPages.Cast<TabPage>(), p => p.Name == "tabPage1");
            Assert.DoesNotContain(tabs.TabPages.Cast<TabPage>(), p => p.Name == "tabPage2");
            form.Close();
        }
    }
}
