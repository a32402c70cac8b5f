/*
 * Part of the main wizard form that handles the wipe-target choice and the Back button, and turns
 * the file-mask text into the extension list. GetUserDefinedExt fills UserExtList and bAllExtFlag
 * from fileMaskEdit, for whatever later reads those two fields. The three target radio handlers
 * keep the choices exclusive and show one settings panel. Back rebuilds the tab collection so that
 * only the previous step page sits first, with tabPage6 and profileTab after it.
 */
namespace DataWipe
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public partial class Form1 : Form
    {
        /// <summary>
        /// Returns 0 whether or not any extension was found, and 1 only when an exception was
        /// caught and logged. Each call rebuilds the list from scratch.
        /// </summary>
        public int GetUserDefinedExt()
        {
            int result = 0;
            try
            {
                this.bAllExtFlag = false;
                this.UserExtList.Clear();
                string mask = this.fileMaskEdit.Text;
                // Each pass cuts the mask to start just after the next "*", so entries keep their
                // dot: "*.txt;*.doc" gives ".txt" and then ".doc". Text without "*." leaves the
                // list empty and the flag false.
                for (int index = mask.IndexOf("*."); index != -1; index = mask.IndexOf("*."))
                {
                    // The mask is not moved past the ";" here. The next IndexOf finds the
                    // following "*.", and text between entries that lacks "*." is skipped.
                    mask = mask.Substring(index + 1);
                    int separatorIndex = mask.IndexOf(";");
                    if (separatorIndex != -1)
                    {
                        string extension = mask.Substring(0, separatorIndex);
                        // A star after the dot, as in "*.*;", means every extension. Parsing stops
                        // there, so entries already added stay in the list.
                        if (extension.IndexOf("*") == -1)
                        {
                            this.UserExtList.Add(extension);
                        }
                        else
                        {
                            this.bAllExtFlag = true;
                            return 0;
                        }
                    }
                    else if (mask.IndexOf("*") == -1)
                    {
                        // The last entry has no trailing ";", so it ends the parse.
                        this.UserExtList.Add(mask);
                        return 0;
                    }
                    else
                    {
                        this.bAllExtFlag = true;
                        return 0;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteErrorLog("image extension error: " + ex);
                result = 1;
            }
            return result;
        }

        private void backButton_Click(object sender, EventArgs e)
        {
            // From tabPage2 or tabPage3 the wizard returns to tabPage1, the first step, where Back
            // is disabled.
            if (this.tabControl.SelectedTab == this.tabPage2)
            {
                if (MessageBox.Show("Are you sure you want to quit?", this.productName, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != DialogResult.Yes)
                {
                    return;
                }
                // The current step and the two trailing pages are removed so that, after the
                // insert and the adds, the order is tabPage1, tabPage6, profileTab.
                this.tabControl.TabPages.Remove(this.tabPage2);
                this.tabControl.TabPages.Remove(this.tabPage6);
                this.tabControl.TabPages.Remove(this.profileTab);
                this.tabControl.TabPages.Insert(0, this.tabPage1);
                this.tabControl.TabPages.Add(this.tabPage6);
                this.tabControl.TabPages.Add(this.profileTab);
                this.backButton.Enabled = false;
                return;
            }

            if (this.tabControl.SelectedTab == this.tabPage3)
            {
                if (MessageBox.Show("Are you sure you want to quit?", this.productName, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != DialogResult.Yes)
                {
                    return;
                }
                this.tabControl.TabPages.Remove(this.tabPage3);
                this.tabControl.TabPages.Remove(this.tabPage6);
                this.tabControl.TabPages.Remove(this.profileTab);
                this.tabControl.TabPages.Insert(0, this.tabPage1);
                this.tabControl.TabPages.Add(this.tabPage6);
                this.tabControl.TabPages.Add(this.profileTab);
                this.backButton.Enabled = false;
                this.nextbutton.Visible = true;
                this.nextbutton.Text = "NEXT  >>";
                // Leaving tabPage3 also drops the chosen files and clears the source and progress
                // text, so a new run starts empty.
                selectedFiles.Clear();
                this.convertingText.Text = "";
                this.sourcetxtBox.Text = string.Empty;
                return;
            }

            // Back does nothing on any other tab and asks no question there.
            if (this.tabControl.SelectedTab != this.wipeOptions)
            {
                return;
            }
            if (MessageBox.Show("Are you sure you want to quit?", this.productName, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != DialogResult.Yes)
            {
                return;
            }

            // Which step precedes wipeOptions depends on the chosen target. Files/folders returns
            // to tabPage2 and leaves Back enabled, since tabPage1 is still behind it.
            if (this.filesFolders.Checked)
            {
                this.tabControl.TabPages.Remove(this.wipeOptions);
                this.tabControl.TabPages.Remove(this.tabPage6);
                this.tabControl.TabPages.Remove(this.profileTab);
                this.tabControl.TabPages.Insert(0, this.tabPage2);
                this.tabControl.TabPages.Add(this.tabPage6);
                this.tabControl.TabPages.Add(this.profileTab);
                this.backButton.Enabled = true;
                this.nextbutton.Visible = true;
                this.nextbutton.Text = "NEXT  >>";
                selectedFiles.Clear();
            }
            else if (this.drives.Checked)
            {
                this.tabControl.TabPages.Remove(this.wipeOptions);
                this.tabControl.TabPages.Remove(this.tabPage6);
                this.tabControl.TabPages.Remove(this.profileTab);
                this.tabControl.TabPages.Insert(0, this.tabPage1);
                this.tabControl.TabPages.Add(this.tabPage6);
                this.tabControl.TabPages.Add(this.profileTab);
                this.backButton.Enabled = false;
                this.nextbutton.Visible = true;
                this.nextbutton.Text = "NEXT  >>";
                selectedFiles.Clear();
            }
            else if (this.disks.Checked)
            {
                this.tabControl.TabPages.Remove(this.wipeOptions);
                this.tabControl.TabPages.Remove(this.tabPage6);
                this.tabControl.TabPages.Remove(this.profileTab);
                this.tabControl.TabPages.Insert(0, this.tabPage1);
                this.tabControl.TabPages.Add(this.tabPage6);
                this.tabControl.TabPages.Add(this.profileTab);
                this.backButton.Enabled = false;
                this.nextbutton.Visible = true;
                this.nextbutton.Text = "NEXT  >>";
                selectedFiles.Clear();
            }
        }

        private void filesFolders_CheckedChanged(object sender, EventArgs e)
        {
            // Only the checked state acts. Unchecking drives raises drives_CheckedChanged, which
            // does nothing for an unchecked box, so the handlers do not loop.
            if (this.filesFolders.Checked)
            {
                this.drives.Checked = false;
                this.disks.Checked = false;
                this.filePanel.Visible = true;
                this.drivePanel.Visible = false;
                this.diskPanel.Visible = false;
            }
        }

        private void label6_Click(object sender, EventArgs e)
        {
        }

        private void drives_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors filesFolders_CheckedChanged for the drive target. It clears the other two
            // choices and shows only the drive panel.
            if (this.drives.Checked)
            {
                this.filesFolders.Checked = false;
                this.disks.Checked = false;
                this.drivePanel.Visible = true;
                this.filePanel.Visible = false;
                this.diskPanel.Visible = false;
            }
        }

        private void useFilters_CheckedChanged(object sender, EventArgs e)
        {
            // The filter panel's enabled state always follows the useFilters box.
            if (this.useFilters.Checked)
            {
                this.filterpanel.Enabled = true;
            }
            else
            {
                this.filterpanel.Enabled = false;
            }
        }
    }
}
