/*
 * Part of the main form that gathers checked tree nodes into a shared list, switches which
 * wipe-level panels show for three modes, and builds wipe progress text. Nodes found by the
 * recursive scan are appended to the static list, which nothing here clears, so entries build up
 * across calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Management;
using System.Windows.Forms;

namespace DataWipe
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Static, so one list is shared by every Form1 instance.
        /// </summary>
        public static List<TreeNode> selectedFiles = new List<TreeNode>();

        public void getcheckedNodes(TreeNode parentNode)
        {
            try
            {
                foreach (TreeNode n in parentNode.Nodes)
                {
                    if (n.Checked)
                    {
                        try
                        {
                            // A null Tag makes ToString throw, and the empty catch skips that
                            // node; its children are still scanned below.
                            string path = n.Tag.ToString();
                            if (path != null)
                            {
                                if (selectingFiles)
                                {
                                    // In file mode only nodes with image index 2 whose path exists
                                    // as a file qualify; otherwise only nodes with index 1 whose
                                    // path is an existing directory.
                                    if (n.ImageIndex == 2 && File.Exists(path))
                                    {
                                        selectedFiles.Add(n);
                                    }
                                }
                                else if (n.ImageIndex == 1 && Directory.Exists(path))
                                {
                                    selectedFiles.Add(n);
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                    // Recurses into every child, checked or not, so checked nodes under unchecked
                    // parents are still found.
                    getcheckedNodes(n);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("" + e, "error");
            }
        }

        /// <summary>
        /// Shows all three panels and disables the medium and high labels, where Personal shows
        /// only the low panel and Technical shows low and medium.
        /// </summary>
        public void EnterPrise()
        {
            lowPanel.Visible = true;

            mediumPanel.Visible = true;

            mediumLabel.Enabled = false;

            highPanel.Visible = true;

            highLabel.Enabled = false;

            highLabel.Text = "";
        }

        public void Personal()
        {
            lowPanel.Visible = true;

            mediumPanel.Visible = false;

            mediumLabel.Enabled = true;

            mediumLabel.Text = "";

            highPanel.Visible = false;

            highLabel.Enabled = true;

            highLabel.Text = "";
        }

        public void Technical()
        {
            lowPanel.Visible = true;

            mediumPanel.Visible = true;

            mediumLabel.Enabled = false;

            highPanel.Visible = false;

            highLabel.Enabled = true;

            highLabel.Text = "";
        }

        string FormatFilesProgress(long processedFiles, long totalFiles, long processedBytes)
        {
            double percentage;


            // With no known total, a count is reported instead, e.g. "5 items have been wiped
            // [...]".
            if (totalFiles <= 0)
            {
                return processedFiles.ToString() + " items have been wiped [" + ByteSizeLib.ByteSize.FromBytes(processedBytes) + "]";
            }
            // For 3 of 8 files this gives 37.5, printed as "37.5"; a count above the total is
            // clamped to 100.
            percentage = ((double)processedFiles / totalFiles) * 100;
            percentage = Math.Max(0, Math.Min(100, percentage));
            string percentageStr = percentage.ToString("0.######");
            return $"{percentageStr}% have been wiped [{ByteSizeLib.ByteSize.FromBytes(processedBytes)}]";

        }
    }
}
