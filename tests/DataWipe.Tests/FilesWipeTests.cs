/*
 * Drives Form1 through the Harness helpers as a user would, then checks the files, the written
 * reports and the messages shown. ToWipeOptions, StartWipe and Finish are shared with the other
 * test classes. They fill the source box, press Next, tick tree nodes by their Tag path and pump
 * the message loop until each background worker is idle. Each step assumes the one before it has
 * run, since the pages appear in order.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DataWipe.Tests
{
    public class FilesWipeTests
    {
        internal static string TempFolder()
        {
            // A random folder name keeps parallel tests and reruns apart; the folder is left in
            // the temp path afterwards.
            string folder = Path.Combine(Path.GetTempPath(), "datawipe-" + Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }

        internal static TreeNode Node(TreeView tree, string path)
        {
            // First throws when no node carries that path, so ticking a path the tree did not list
            // fails the test.
            return Flatten(tree.Nodes).First(n => (n.Tag as string) == path);
        }

        private static System.Collections.Generic.IEnumerable<TreeNode> Flatten(TreeNodeCollection nodes)
        {
            // Walks depth-first, each node before its children, through every level of the tree.
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Flatten(n.Nodes)));
        }

        /// <summary>Next on the source page, then on the tree page, as the user goes.</summary>
        internal static void ToWipeOptions(Form1 form, string folder, params string[] ticked)
        {
            Harness.Get<TextBox>(form, "sourcetxtBox").Text = folder;
            Harness.Click(form, "nextbutton_Click");
            // The tree is filled by TreebgWorker, so nodes can only be ticked once it is idle.
            Harness.Pump(() => !Harness.Get<BackgroundWorker>(form, "TreebgWorker").IsBusy);
            TreeView tree = Harness.Get<TreeView>(form, "treeView1");
            foreach (string path in ticked)
            {
                Node(tree, path).Checked = true;
            }
            // The second Next gathers the ticked nodes on checkedNodesBG; waiting for it leaves
            // the form on the options page.
            Harness.Click(form, "nextbutton_Click");
            Harness.Pump(() => !Harness.Get<BackgroundWorker>(form, "checkedNodesBG").IsBusy);
        }

        internal static void WipeWith(Form1 form, string radio)
        {
            StartWipe(form, radio);
            Finish(form);
        }

        internal static void StartWipe(Form1 form, string radio)
        {
            Harness.Get<RadioButton>(form, radio).Checked = true;
            Harness.Click(form, "nextbutton_Click");
        }

        internal static void Finish(Form1 form)
        {
            // The worker being idle is not enough: the Next button must also show the lic_wipe
            // text again, which marks that the form has finished its wipe handling.
            Harness.Pump(() => !Harness.Get<BackgroundWorker>(form, "wiping").IsBusy && Harness.Get<Button>(form, "nextbutton").Text == Variables.lang["lic_wipe"]);
        }

        [Fact]
        public void WipingATickedFolderRemovesItsFilesAndTheEmptiedFolderAndRendersTheReport()
        {
            string folder = TempFolder();
            string ticked = Directory.CreateDirectory(Path.Combine(folder, "ticked")).FullName;
            string kept = Directory.CreateDirectory(Path.Combine(folder, "kept")).FullName;
            File.WriteAllText(Path.Combine(ticked, "a.txt"), "secret a");
            File.WriteAllText(Path.Combine(ticked, "b.txt"), "secret b");
            File.WriteAllText(Path.Combine(kept, "c.txt"), "keep me");
            Form1 form = Harness.NewForm();

            ToWipeOptions(form, folder, ticked);
            Assert.Equal("wipeOptions", Harness.Get<TabControl>(form, "tabControl").SelectedTab.Name);
            // radioButton3 picks the method; the wipe runs to the end before the checks.
            WipeWith(form, "radioButton3");

            // The ticked folder is deleted once it has been emptied, while the unticked folder
            // keeps its file.
            Assert.False(Directory.Exists(ticked));
            Assert.Equal(new[] { "c.txt" }, Directory.GetFiles(kept).Select(Path.GetFileName));
            // pdfPath holds the path of the report file, read here as text.
            string pdf = File.ReadAllText(Harness.Get<string>(form, "pdfPath"));
            Assert.Contains("Files and folders", pdf);
            Assert.Contains("Completed", pdf);
            // The form shows a question after the wipe ends, and the harness records it.
            Assert.True(Harness.Said("wiped. Do you want to continue?"));
            form.Close();
        }

        [Fact]
        public void AMissingSourceFolderStillEndsTheTreeFill()
        {
            Form1 form = Harness.NewForm();
            // The missing source path must not leave the tree worker's progress control showing.
            Harness.Get<TextBox>(form, "sourcetxtBox").Text = Path.Combine(TempFolder(), "missing");
            Harness.Click(form, "nextbutton_Click");
            Harness.Pump(() => !Harness.Get<BackgroundWorker>(form, "TreebgWorker").IsBusy);

            Assert.False(Harness.Get<Control>(form, "treeviewworker").Visible);
            form.Close();
        }

        [Fact]
        public void AFolderGoneBeforeItsPassCountsOneFailureAndTheOthersAreStillWipedAndReported()
        {
            string folder = TempFolder();
            string gone = Directory.CreateDirectory(Path.Combine(folder, "gone")).FullName;
            string ticked = Directory.CreateDirectory(Path.Combine(folder, "ticked")).FullName;
            File.WriteAllText(Path.Combine(ticked, "a.txt"), "secret a");
            Form1 form = Harness.NewForm();

            ToWipeOptions(form, folder, gone, ticked);
            // The folder is deleted after ticking but before the wipe, so its pass fails while the
            // other ticked folder is still wiped.
            Directory.Delete(gone);
            WipeWith(form, "radioButton3");

            Assert.False(Directory.Exists(ticked));
            string pdf = File.ReadAllText(Harness.Get<string>(form, "pdfPath"));
            // The report counts the one failure and still ends as Completed.
            Assert.Contains("Errors 1", pdf);
            Assert.Contains("Completed", pdf);
            form.Close();
        }

        [Fact]
        public void ReportsCountWholeDaysInTheDurationAndTheBytesReportTellsAnAbort()
        {
            Form1 form = Harness.NewForm();
            DateTime start = new DateTime(2026, 1, 1, 8, 0, 0);
            Harness.Set(form, "selectedPhysicalDisk", new PhysicalDiskItem { Model = "m", SerialNumber = "s", DeviceId = "d", SizeText = "1 KB" });

            // The time span is 25 hours 2 minutes; the result "25:02:00" shows a whole day is
            // added into the hours rather than wrapped.
            Form1.WipeReportData disk = (Form1.WipeReportData)Harness.Call(form, "BuildPhysicalDiskReport", 1024L, 512L, 2L, 0L, 0, "", start, start.AddHours(25).AddMinutes(2), false);
            Assert.Equal("25:02:00", disk.ErasureTime);

            // The final true marks an aborted run: the status must say Aborted and the End field
            // must still be filled.
            Form1.WipeReportData files = (Form1.WipeReportData)Harness.Call(form, "BuildFilesFoldersReport", 100L, 0L, 0, start, start.AddSeconds(5), true);
            Assert.Equal("Aborted", files.ErasureStatus);
            Assert.False(string.IsNullOrEmpty(files.End));
            form.Close();
        }

        [Fact]
        public void TheReportTemplateIsCopiedOnceAndItsPlaceholderFilledInsideTheArchive()
        {
            string work = TempFolder();
            // The random folder name serves as the report's date folder, so each run gets its own.
            string date = Path.GetFileName(work);
            string previous = Environment.CurrentDirectory;
            Directory.CreateDirectory(Path.Combine(DirPaths.ReportsFolder, date));
            // The template is looked up by a relative name, so the current directory is switched
            // to the work folder; finally switches it back.
            Environment.CurrentDirectory = work;
            try
            {
                Form1 form = Harness.NewForm();
                // No template: the copy fails and says so.
                Assert.Throws<TargetInvocationException>(() => Harness.Call(form, "CopyReportTemplate", date));

                // A minimal .docx is a zip archive with word/document.xml; this one holds only the
                // placeholder.
                using (ZipArchive template = new ZipArchive(File.Create("Report_Template.docx"), ZipArchiveMode.Create))
                using (StreamWriter writer = new StreamWriter(template.CreateEntry("word/document.xml").Open()))
                {
                    writer.Write("<w:t>[Operator]</w:t>");
                }
                Harness.Call(form, "CopyReportTemplate", date);
                // createreport replaces the placeholder inside the copied archive's document
                // entry.
                Harness.Call(form, "createreport", "[Operator]", "Ann");
                // A report already made for this date is neither replaced nor taken as new.
                Assert.Throws<TargetInvocationException>(() => Harness.Call(form, "CopyReportTemplate", date));

                using (ZipArchive report = new ZipArchive(File.OpenRead(Harness.Get<string>(form, "reportPath"))))
                using (StreamReader reader = new StreamReader(report.GetEntry("word/document.xml").Open()))
                {
                    // The entry now holds the value in place of the placeholder, with the
                    // surrounding markup untouched.
                    Assert.Equal("<w:t>Ann</w:t>", reader.ReadToEnd());
                }
                form.Close();
            }
            finally
            {
                Environment.CurrentDirectory = previous;
                // Removes the date folder made under ReportsFolder, together with the report
                // written into it.
                Directory.Delete(Path.Combine(DirPaths.ReportsFolder, date), true);
            }
        }
    }
}
