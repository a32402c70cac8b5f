/*
 * Reports the progress of a physical-disk wipe and of a drive format on the form, and fills the
 * tree view with either a folder's top-level files or the files picked in a file dialog. FillTree
 * runs on the background worker and sends each control change to the UI thread through Invoke.
 * After each AddTreeNode call it reads the shared treeNode field to set that node's Name or Tag.
 * The two status methods choose which labels are visible and fill them from their arguments and
 * from fields such as wipestartdate, drive, totalFormat and spaceToWipe.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.IO;
using System.Management;
using System.Runtime.CompilerServices;

namespace DataWipe
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Switches the status area to the disk-wipe view by hiding the file and byte counters and
        /// showing the drive, elapsed time, pass and space-wiped fields. Elapsed time runs from
        /// wipestartdate, and the "c" format turns 1 hour 2 minutes 3 seconds into 01:02:03. Any
        /// exception is shown in an error message box.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void updatePhysicalDiskWipeStatus(int currentPass, int totalPasses, string passName, int passPercent, int overallPercent, long bytesWritten, long totalbytes)
        {
            try
            {
                currentFileEditLabel.Visible = false;
                currentFileLabel.Visible = false;
                totalFilesEdit.Visible = false;
                totalFiles.Visible = false;
                totalBytes.Visible = false;
                totalBytesEdit.Visible = false;
                convertingText.Visible = true;
                selectedDriveLabel.Visible = true;
                selectedDriveLabel.Text = "10220";
                selectedDriveEdit.Visible = true;
                TimeSpan elapsed = DateTime.Now - wipestartdate;
                string timeString = elapsed.ToString("c");
                timeElapsed.Visible = true;
                timeElapsedEdit.Visible = true;
                timeElapsedEdit.Text = timeString;
                spaceWipedLabel.Visible = true;
                spaceWipedEdit.Visible = true;
                progressBar.Visible = true;
                // With no physical disk selected, the drive text keeps whatever it last held.
                if (selectedPhysicalDisk != null)
                {
                    selectedDriveEdit.Text = "10250" + selectedPhysicalDisk.DiskNumber + "10264" + selectedPhysicalDisk.Model;
                }
                convertingText.Text = "2262" + currentPass + "10274" + totalPasses + "10264" + passName + "10264" + passPercent + "10286";

                string writtenText = FormatBytes(bytesWritten);
                string totalText = FormatBytes(totalbytes);
                spaceWipedEdit.Text = writtenText + "10292" + totalText;
                // The value is clamped because ProgressBar.Value throws outside its range, so 105
                // becomes 100 and -3 becomes 0 on a 0 to 100 bar.
                progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(progressBar.Maximum, overallPercent));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "10302", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The size argument also picks the mode. A positive size writes a size line into
        /// convertingText and then the space-wiped text. A size of 0 updates only the space-wiped
        /// text, against spaceToWipe. A size of -1 replaces the status text with a message that
        /// names the drive. Exceptions are swallowed silently.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void updateFormatStatus(string time, long size)
        {
            try
            {
                if (size > 0)
                {
                    currentFileEditLabel.Visible = false;
                    currentFileLabel.Visible = false;
                    totalFilesEdit.Visible = false;
                    totalFiles.Visible = false;
                    totalBytes.Visible = false;
                    totalBytesEdit.Visible = false;
                    convertingText.Visible = true;

                    string sizeText = FormatBytes(size);
                    var modeText = "";
                    // totalFormat picks which of the two mode strings goes between the drive and
                    // the size.
                    if (totalFormat)
                    {
                        modeText = "10362";
                    }
                    else
                    {
                        modeText = "10398";
                    }
                    convertingText.Text = drive + modeText + sizeText;
                }

                selectedDriveLabel.Visible = true;
                selectedDriveEdit.Visible = true;
                selectedDriveEdit.Text = drive;
                timeElapsed.Visible = true;
                timeElapsedEdit.Visible = true;
                timeElapsedEdit.Text = time;
                // The -1 case skips the space-wiped fields, so they keep their earlier visibility
                // and text.
                if (size == -1)
                {
                    convertingText.Visible = true;
                    convertingText.Text = "10444" + drive;
                }
                else
                {
                    spaceWipedLabel.Visible = true;
                    spaceWipedEdit.Visible = true;
                    string totalText = FormatBytes(spaceToWipe);
                    spaceWipedEdit.Text = FormatBytes(size) + "10472" + totalText;
                }
            }
            catch { }

        }

        /// <summary>
        /// Characters are picked with the form's shared random field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string RandomFileName(int length)
        {
            const string chars = "10478";
            // Each of the length characters is drawn independently from chars, so repeats can
            // occur; a length of 0 gives an empty string and a negative length throws.
            return new string(Enumerable.Repeat(chars, length)
              .Select(s => s[random.Next(s.Length)]).ToArray());
        }
        /// <summary>
        /// Any exception that FillTree lets escape is caught by the BackgroundWorker and reported
        /// through its completion event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TreebgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            FillTree();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillTree()
        {
            // FillTree runs on the worker thread, so every control change goes through Invoke.
            // Invoke waits for the delegate, so treeNode is read only after AddTreeNode has run.
            this.Invoke(new Action(ShowTreeViewWorker));
            // Folder mode and selection mode both use the files variable.
            string[] files = null;
            if (!selectingFiles)
            {
                try
                {
                    // The root node shows the machine name with image index 0, folders use 1 and
                    // files use 2.
                    treeView1.Invoke(new Add(AddTreeNode), null, Environment.MachineName, 0, 0);
                    TreeNode folderNode = treeNode;
                    // Trim lets a path typed with surrounding spaces still resolve.
                    string srcFolder = ((string)this.Invoke(new Func<string>(() => sourcetxtBox.Text))).Trim();
                    // TopDirectoryOnly means files.Length counts only files directly inside
                    // srcFolder, not files in its subfolders.
                    files = Directory.GetFiles(srcFolder, "10554", SearchOption.TopDirectoryOnly);
                    // The count goes into the display text, so a folder with 12 matches shows 12
                    // between the fixed strings.
                    treeView1.Invoke(new Add(AddTreeNode), folderNode, srcFolder + "10564" + files.Length + "254", 1, 1);
                    folderNode = treeNode;
                    // Name holds the bare path without the count, and gettreeData gets that path
                    // together with the node.
                    folderNode.Name = srcFolder;
                    gettreeData(srcFolder, folderNode);
                    this.Invoke(new Action(HideTreeViewWorker));
                }
                catch
                {
                    // A missing or unreadable folder still ends the fill, leaving the busy state.
                    this.Invoke(new Action(HideTreeViewWorker));
                }
                // Folder mode always stops here.
                return;
            }

            // FileNames holds the full paths chosen in the open-file dialog.
            files = openfile.FileNames;
            // An empty selection returns without calling TreeViewLoaded.
            if (files.Length == 0) return;
            // Only the first path is checked for a separator.
            if (files[0].LastIndexOf(Path.DirectorySeparatorChar) == -1)
            {
                this.Invoke(new Action(TreeViewLoaded));
                return;
            }

            // This text is not trimmed, unlike the folder-mode path.
            string folder = (string)this.Invoke(new Func<string>(() => sourcetxtBox.Text));
            treeView1.Invoke(new Add(AddTreeNode), null, Environment.MachineName, 0, 0);
            TreeNode parent = treeNode;
            parent.Name = Environment.MachineName;
            treeView1.Invoke(new Add(AddTreeNode), treeNode, folder, 1, 1);
            parent = treeNode;
            parent.Name = folder;
            // Each selected file becomes one child of the folder node, in the order the dialog
            // returned them.
            for (int i = 0; i < files.Length; i++)
            {
                string fileName = files[i];
                string nodeText = string.Empty;
                int index = fileName.LastIndexOf(Path.DirectorySeparatorChar);
                // A later path with no separator keeps nodeText empty and still adds a node with
                // blank text.
                if (index != -1)
                {

                    // The node text is the part after the last separator ("C:\a\b.txt" gives
                    // "b.txt"), while Tag below keeps the full path for the collectors.
                    nodeText = fileName.Substring(index + 1);
                }
                treeView1.Invoke(new Add(AddTreeNode), parent, nodeText, 2, 2);
                treeNode.Tag = fileName;
            }
            // TreeViewLoaded runs only after every file node has been added.
            this.Invoke(new Action(TreeViewLoaded));
        }
    }
}
