using System;
using System.Security.Cryptography;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;
using System.Management;       //WMI usage 
using System.Timers;
using System.Resources;
using System.IO.Compression;
using System.Net.Sockets;
using System.Runtime.CompilerServices;

namespace DataWipe
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Walks the folder tree below source depth-first and mirrors it as nodes under Node.
        /// File-system work runs on the calling thread, and each node is created on the UI thread
        /// through Invoke. Any folder that cannot be read is skipped silently along with its
        /// subtree, and the walk carries on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void gettreeData(String source, TreeNode Node)
        {
            try
            {
                string[] dirs = Directory.GetDirectories(source);
                for (int v = 0; v < dirs.Length; v++)
                {
                    string dir = dirs[v];
                    try
                    {
                        // AddTreeNode sets treeNode during the synchronous Invoke; clearing it
                        // first means a failed add leaves null, and the null dereference is caught
                        // so the folder is skipped.
                        treeNode = null;
                        // Each directory is queued to handleDirectory with BeginInvoke, which does
                        // not wait, so that call may run before or after the node below is added.
                        Action dm = () =>
                        {
                            handleDirectory(dir);
                        };

                        this.BeginInvoke(dm);

                        // The name is the text after the last backslash, so "C:\Data\Docs" gives
                        // "Docs".
                        int iDirIndex = dir.LastIndexOf("\\") + 1;
                        string dirName = dir.Substring(iDirIndex);
                        string[] files = Directory.GetFiles(dir, "*", SearchOption.TopDirectoryOnly);
                        int dirImage = this.gettreeImage(dirName, false);
                        // The label joins the folder name and the count of files directly in it.
                        // For example, "Docs" holding 3 files becomes "Docs3". Invoke blocks until
                        // AddTreeNode has run, so treeNode holds the new node afterwards.
                        treeView1.Invoke(new Add(this.AddTreeNode),
                            new object[] { Node, dirName + "" + files.Length.ToString() + "", dirImage, dirImage });
                        TreeNode dirNode = treeNode;
                        // Tag keeps the full path, because the label only holds the short name and
                        // the count.
                        dirNode.Tag = dir;
                        string[] subDirs = Directory.GetDirectories(dir);
                        for (int x = 0; x < subDirs.Length; x++)
                        {
                            string subDir = subDirs[x];
                            try
                            {
                                treeNode = null;
                                int iIndex = subDir.LastIndexOf("\\") + 1;
                                string subDirName = subDir.Substring(iIndex);
                                string[] subFiles = Directory.GetFiles(subDir, "*", SearchOption.TopDirectoryOnly);
                                int subDirImage = this.gettreeImage(subDirName, false);
                                treeView1.Invoke(new Add(this.AddTreeNode),
                                    new object[] { dirNode, subDirName + "" + subFiles.Length.ToString() + "", subDirImage, subDirImage });
                                TreeNode subDirNode = treeNode;
                                subDirNode.Tag = subDir;
                                // Recursing on a subfolder adds that subfolder's own children
                                // under its node, so the whole tree is built one level below each
                                // call.
                                this.gettreeData(subDir, subDirNode);
                            }
                            catch
                            {

                            }
                        }
                    }
                    catch
                    {

                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Returns image index 2 for files and 1 for folders.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int gettreeImage(string sub, bool isFile)
        {
            int ImageIndex = 0;

            if (isFile)
            {
                ImageIndex = 2;
            }
            else
            {
                ImageIndex = 1;
            }
            return ImageIndex;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void updateTreeView()
        {
            try
            {
                // Called from a worker thread, the method re-runs itself on the UI thread through
                // Invoke and returns.
                if (treeView1.InvokeRequired)
                {
                    this.Invoke(new Action(updateTreeView), new object[0]);
                    return;
                }
                treeView1.BeginUpdate();
                // When the tree has nodes, the first root is selected so that a node has focus.
                if (treeView1.Nodes.Count > 0)
                {
                    treeView1.EndUpdate();
                    treeView1.SelectedNode = treeView1.Nodes[0];
                    treeView1.Focus();
                }
                treeView1.EndUpdate();
                treeView1.Focus();
            }
            catch
            {

            }

        }
        /// <summary>
        /// Creates a node and stores it in treeNode for gettreeData to read. strSource is used as
        /// both the key and the text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddTreeNode(TreeNode treeNodes, String strSource, int iImage, int yImage)
        {
            // While the tree is empty, the node becomes a root and treeNodes is ignored, so the
            // first folder added always lands at the top level.
            if (treeView1.Nodes.Count == 0)
            {
                treeNode = treeView1.Nodes.Add(strSource, strSource, iImage, yImage);
                treeView1.SelectedNode = treeView1.Nodes[0];
                treeView1.EndUpdate();
                treeView1.Focus();
                return;
            }
            treeNode = treeNodes.Nodes.Add(strSource, strSource, iImage, yImage);
            treeView1.EndUpdate();
            treeView1.Focus();
        }
        /// <summary>
        /// Expands the node, then copies its checked state onto its direct children. Setting
        /// Checked raises AfterCheck again for each child, so the change spreads down the whole
        /// subtree.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            e.Node.Expand();
            if (e.Node.Nodes.Count != 0)
            {
                if (e.Node.Checked)
                {
                    checkChildNodes(e.Node);
                    return;
                }
                uncheckChildNodes(e.Node);
            }
        }
        /// <summary>
        /// Sets every direct child to the parent's state. When called from AfterCheck, that state
        /// is checked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void checkChildNodes(TreeNode parentNode)
        {
            foreach (TreeNode childNode in parentNode.Nodes)
            {
                childNode.Checked = parentNode.Checked;
            }
        }
        /// <summary>
        /// Does the same copy as checkChildNodes. When called from AfterCheck, the parent is
        /// unchecked, so each child is cleared.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void uncheckChildNodes(TreeNode parentNode)
        {
            foreach (TreeNode childNode in parentNode.Nodes)
            {
                childNode.Checked = parentNode.Checked;
            }
        }
        /// <summary>
        /// Expands top-level nodes as they are drawn and lets the system draw every node.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void treeView1_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            if (e.Node.Level == 0)
            {
                e.Node.Expand();
            }
            e.DrawDefault = true;
        }

        /// <summary>
        /// Shows a multi-select file dialog and keeps it in openfile, so the chosen names stay
        /// available after the click.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void selectFile_Click(object sender, EventArgs e)
        {
            openfile = new OpenFileDialog();
            openfile.Multiselect = true;
            if (openfile.ShowDialog() == DialogResult.OK)
            {
                String[] fileNames = openfile.FileNames;

                if (fileNames.Length > 0)
                {
                    // The folder of the first selected file fills the source box; with no
                    // separator nothing changes.
                    int separatorIndex = fileNames[0].LastIndexOf(Path.DirectorySeparatorChar);
                    if (separatorIndex == -1)
                    {
                        return;
                    }
                    // For example, "C:\a\b.txt" sets the box to "C:\a".
                    sourcetxtBox.Text = fileNames[0].Substring(0, separatorIndex);
                    // The flag is set only when the source box has been filled from selected
                    // files.
                    selectingFiles = true;
                }

            }
        }
    }
}
