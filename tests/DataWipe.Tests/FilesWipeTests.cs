using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DataWipe.Tests
{
    public class FilesWipeTests
    {
        internal static string TempFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "datawipe-" + Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }

        internal static TreeNode Node(TreeView tree, string path)
        {
            return Flatten(tree.Nodes).First(n => (n.Tag as string) == path);
        }

        private static System.Collections.Generic.IEnumerable<TreeNode> Flatten(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Flatten(n.Nodes)));
        }

        /// <summary>Next on the source page, then on the tree page, as the user goes.</summary>
        internal static void ToWipeOptions(Form1 form, string folder, params string[] ticked)
        {
            Harness.Get<TextBox>(form, "sourcetxtBox").Text = folder;
            Harness.Click(form, "nextbutton_Click");
            Harness.Pump(() => !Harness.Get<BackgroundWorker>(form, "TreebgWorker").IsBusy);
            TreeView tree = Harness.Get<TreeView>(form, "treeView1");
            foreach (string path in ticked)
            {
                Node(tree, path).Checked = true;
            }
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
            WipeWith(form, "radioButton3");

            Assert.False(Directory.Exists(ticked));
            Assert.Equal(new[] { "c.txt" }, Directory.GetFiles(kept).Select(Path.GetFileName));
            string pdf = File.ReadAllText(Harness.Get<string>(form, "pdfPath"));
            Assert.Contains("Files and folders", pdf);
            Assert.Contains("Completed", pdf);
            Assert.True(Harness.Said("wiped. Do you want to continue?"));
            form.Close();
        }
    }
}
