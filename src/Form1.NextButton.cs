/*
 * Drives the wizard's single Next button. It reads which tab is showing and which target is
 * checked (files and folders, drives, or physical disks), then does one of three things: reshapes
 * the tab strip, runs license-dependent option setup, or confirms and launches a wipe. Form fields
 * such as drive, disk, spaceToWipe, totalFormat, fileWipe, wipestartdate and selectedPhysicalDisk
 * are filled here before a background worker is started, so they are set first. Once the button
 * reads FINISH, a click only sets stopFlag after a yes/no prompt. Each tab branch returns on its
 * own, so at most one branch runs per click.
 */
using System;
using System.IO;
using System.Linq;
using MessageBox = System.Windows.Forms.MessageBox;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using DialogResult = System.Windows.Forms.DialogResult;

namespace DataWipe
{

    public partial class Form1 : System.Windows.Forms.Form
    {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void nextbutton_Click(object sender, EventArgs e)
        {
            // Only the drives branch on the wipe-options tab assigns and reads this.
            DriveInfo DriveInformation;

            // First step of the wizard: the checked target decides the next screen, and the block
            // returns at its end even when no target is checked.
            if (tabControl.SelectedTab == tabPage1)
            {
                if (filesFolders.Checked)
                {
                    // An empty source box stops here, before any tab changes or worker starts.
                    if (sourcetxtBox.Text.Length == 0)
                    {
                        MessageBox.Show("Please select files or folders to wipe", productName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    // TabPages.Add appends at the end, so tabPage6 and profileTab are removed and
                    // re-added to keep them after tabPage2. The strip ends as tabPage2, tabPage6,
                    // profileTab, with tabPage1, tabPage3 and wipeOptions taken off.
                    tabControl.TabPages.Remove(tabPage1);
                    tabControl.TabPages.Remove(tabPage3);
                    tabControl.TabPages.Remove(tabPage6);
                    tabControl.TabPages.Remove(profileTab);
                    tabControl.TabPages.Remove(wipeOptions);
                    tabControl.TabPages.Add(tabPage2);
                    tabControl.TabPages.Add(tabPage6);
                    tabControl.TabPages.Add(profileTab);
                    backButton.Visible = true;

                    // stoptreeLoad is cleared and both the root node's children and the view are
                    // emptied, so nodes from an earlier pass do not remain when TreebgWorker fills
                    // the tree again.
                    stoptreeLoad = false;
                    if (rootNode != null)
                        rootNode.Nodes.Clear();
                    if (treeView1 != null)
                        treeView1.Nodes.Clear();
                    // BackgroundWorker.RunWorkerAsync throws InvalidOperationException when the
                    // worker is still busy.
                    TreebgWorker.RunWorkerAsync();
                    return;
                }

                if (disks.Checked)
                {
                    // The as cast yields null both when nothing is selected and when the item is
                    // not a PhysicalDiskItem, and either case stops with the same prompt.
                    PhysicalDiskItem pickedDisk = diskList.SelectedItem as PhysicalDiskItem;
                    if (pickedDisk == null)
                    {
                        MessageBox.Show("Please select the disk to be wiped", productName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    // A disk flagged ContainsWindows never reaches the options tab from this step.
                    if (pickedDisk.ContainsWindows)
                    {
                        MessageBox.Show("Selected disk is operating system device - Can't be selected for Wiping.", productName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    // Invoke called on the UI thread that owns the form runs the delegate at once,
                    // so NextToWipeOptions finishes before getdefaultwipeoption runs.
                    Invoke(new Action(NextToWipeOptions));
                    getdefaultwipeoption();
                    // Unactivated copies always get Personal(). Activated copies pick a setup call
                    // by exact, case-sensitive lic_type text, and a value matching none of the
                    // three strings leaves only getdefaultwipeoption applied.
                    if (Variables.isActivated)
                    {
                        if (Variables.lic_type == "Personal")
                            Technical();
                        if (Variables.lic_type == "Business")
                            EnterPrise();
                        if (Variables.lic_type == "Technician")
                            Personal();
                    }
                    else
                    {
                        Personal();
                    }
                }
                else if (drives.Checked)
                {
                    // No drive is checked at this point; the drive choice is validated only when
                    // the wipe is started from the options tab.
                    Invoke(new Action(NextToWipeOptions));
                    getdefaultwipeoption();
                    if (Variables.isActivated)
                    {
                        if (Variables.lic_type == "Personal")
                            Technical();
                        if (Variables.lic_type == "Business")
                            EnterPrise();
                        if (Variables.lic_type == "Technician")
                            Personal();
                    }
                    else
                    {
                        Personal();
                    }
                }
                return;
            }

            // Tree-selection step for files and folders: the same license setup as the first step
            // runs, then checkedNodesBG is started, and this method changes no tabs here.
            if (tabControl.SelectedTab == tabPage2)
            {
                getdefaultwipeoption();
                if (Variables.isActivated)
                {
                    if (Variables.lic_type == "Personal")
                        Technical();
                    if (Variables.lic_type == "Business")
                        EnterPrise();
                    if (Variables.lic_type == "Technician")
                        Personal();
                }
                else
                {
                    Personal();
                }
                checkedNodesBG.RunWorkerAsync();
                return;
            }

            // The options tab has two roles keyed on the button text: FINISH asks whether to stop
            // a running wipe, and any other text starts a wipe.
            if (tabControl.SelectedTab == wipeOptions)
            {
                if (nextbutton.Text == "FINISH")
                {
                    // This method only writes stopFlag and cancels no worker itself; answering No
                    // clears a flag an earlier Yes may have set.
                    if (MessageBox.Show("Do you want to stop the wiping process?", productName, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                    {
                        stopFlag = false;
                        return;
                    }
                    stopFlag = true;
                }
                else
                {
                    // A wipe method must be chosen first, because iExportType is later shown in
                    // wipeMethod and turned into a log name.
                    if (iExportType == string.Empty)
                    {
                        MessageBox.Show("Please select a wiping method", productName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    if (filesFolders.Checked)
                    {
                        if (MessageBox.Show("Selected files and folders will be permanently wiped. Do you want to continue?", productName, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                            return;
                    }
                    else if (drives.Checked)
                    {
                        // Drive and disk wipes need activation; files and folders do not.
                        if (!Variables.isActivated)
                        {
                            MessageBox.Show("Please activate the software to wipe drives.", productName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }

                        if (driveList.SelectedItem == null)
                        {
                            MessageBox.Show("Please select the drive to be wiped", productName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                        // The list item's text becomes the drive path used by DriveInfo, the
                        // system-drive check and the prompt.
                        drive = driveList.SelectedItem.ToString();
                        DriveInformation = new DriveInfo(drive);

                        // Index 0 sizes the job by free space with totalFormat false, and index 1
                        // by total size with totalFormat true. For a 500 GB drive with 120 GB
                        // free, that is 120 GB or 500 GB. Any other index keeps the previous
                        // values of both fields.
                        int wipeOptionIndex = wipeOptionList.SelectedIndex;
                        if (wipeOptionIndex == 0)
                        {
                            spaceToWipe = DriveInformation.AvailableFreeSpace;
                            totalFormat = false;
                        }
                        else if (wipeOptionIndex == 1)
                        {
                            spaceToWipe = DriveInformation.TotalSize;
                            totalFormat = true;
                        }

                        // GetPathRoot of the system directory gives a root such as C:\, and both
                        // sides are upper-cased. So a list entry c:\ matches, while one without
                        // the trailing backslash would not.
                        if (drive.ToUpper() == Path.GetPathRoot(Environment.SystemDirectory).ToUpper())
                        {
                            MessageBox.Show("System drive can't be selected for Wiping.", productName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }

                        string confirmMessage = string.Empty;
                        // The prompt text follows totalFormat, so it matches the size chosen
                        // above.
                        if (totalFormat)
                            confirmMessage = "All data on drive " + drive + " will be permanently erased. Do you want to continue?";
                        else
                            confirmMessage = "Free space of drive " + drive + " will be wiped. Do you want to continue?";

                        if (MessageBox.Show(confirmMessage, productName, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                            return;
                    }
                    else if (disks.Checked)
                    {
                        if (!Variables.isActivated)
                        {
                            MessageBox.Show("Please activate the software to wipe disks.", productName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }

                        PhysicalDiskItem pickedDisk = diskList.SelectedItem as PhysicalDiskItem;
                        if (pickedDisk == null)
                        {
                            MessageBox.Show("Please select the disk to be wiped", productName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                        if (pickedDisk.ContainsWindows)
                        {
                            MessageBox.Show("Selected disk is operating system device - Can't be selected for Wiping.", productName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }

                        // Physical disks are always whole-disk wipes: the size comes from the disk
                        // item, totalFormat is forced to true and disk takes its DeviceId.
                        spaceToWipe = (long)pickedDisk.Size;
                        totalFormat = true;
                        disk = pickedDisk.DeviceId;

                        string diskMessage = string.Empty;
                        // totalFormat was set just above, so the full-erase message is always the
                        // one shown.
                        if (totalFormat)
                            diskMessage = "All data on disk " + pickedDisk.Model + " will be permanently erased. Do you want to continue?";

                        if (MessageBox.Show(diskMessage, productName, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                            return;
                    }

                    // Runs for every target type once the checks and confirmation pass, before the
                    // type-specific setup below.
                    Invoke(new Action(Wipenow));

                    if (filesFolders.Checked)
                    {
                        try
                        {
                            fileWipe = new FileWipe();
                            // The root of the source path becomes drive; for example,
                            // D:\Docs\a.txt gives D:\.
                            drive = Path.GetPathRoot(sourcetxtBox.Text);
                            wipestartdate = DateTime.Now;
                            // Only the date part goes to wipeDateText and to this log, while the
                            // drive and disk branches log the full DateTime text.
                            string startDate = wipestartdate.ToString("yyyy-MM-dd");
                            wipeDateText = startDate;
                            // The log gets the readable name from GetExportTypeString, while
                            // wipeMethod shows the raw iExportType; Variables.passesforWipe is not
                            // set on this path.
                            string methodName = GetExportTypeString(iExportType);
                            wipeMethod.Text = iExportType;

                            Log.WriteLog("==============================");
                            Log.WriteLog("------------------------------");
                            Log.WriteLog("Wipe started at... " + startDate);
                            Log.WriteLog("------------------------------");
                            Log.WriteLog("Files and folders wipe");
                            Log.WriteLog("Wipe Method... " + methodName);
                            Log.WriteLog("==============================");

                            // WipeString is copied from dataText before the worker starts.
                            fileWipe.WipeString = dataText.Text;
                        }
                        catch (Exception ex)
                        {
                            // A failure here is only logged; the worker below still starts with
                            // whatever fields were assigned before the throw.
                            var exceptionString = ExceptionLog("Wipe", ex);
                            Log.WriteErrorLog("Exception starting wipe... " + exceptionString + ".");
                        }
                        wiping.RunWorkerAsync();
                    }
                    else if (drives.Checked)
                    {
                        try
                        {
                            fileWipe = new FileWipe();
                            wipestartdate = DateTime.Now;
                            string startDate = wipestartdate.ToString("yyyy-MM-dd");
                            wipeDateText = startDate;
                            string methodName = GetExportTypeString(iExportType);
                            // The pass count is read from WipeMethod of the FileWipe just created
                            // on the line above.
                            Variables.passesforWipe = GetWipePassCount(fileWipe.WipeMethod);
                            wipeMethod.Text = iExportType;

                            Log.WriteLog("==============================");
                            Log.WriteLog("------------------------------");
                            Log.WriteLog("Wipe started at... " + DateTime.Now.ToString());
                            Log.WriteLog("------------------------------");
                            Log.WriteLog("Drive wipe");
                            Log.WriteLog("Wipe Method... " + methodName);
                            Log.WriteLog("==============================");

                            fileWipe.WipeString = dataText.Text;
                        }
                        catch (Exception ex)
                        {
                            var exceptionString = ExceptionLog("Wipe", ex);
                            Log.WriteErrorLog("Exception starting wipe... " + exceptionString + ".");
                        }
                        // ShowCancelState runs synchronously on the UI thread before drivewiping
                        // starts.
                        Invoke(new Action(ShowCancelState));
                        drivewiping.RunWorkerAsync();
                    }
                    else
                    {
                        try
                        {
                            // The disk is read from the list again and kept in the form field
                            // selectedPhysicalDisk, which the log lines below read.
                            selectedPhysicalDisk = diskList.SelectedItem as PhysicalDiskItem;
                            if (selectedPhysicalDisk == null)
                            {
                                MessageBox.Show("Please select the disk to be wiped", productName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                            if (selectedPhysicalDisk.ContainsWindows)
                            {
                                MessageBox.Show("Selected disk is operating system device - Can't be selected for Wiping.", productName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }

                            // stopFlag is cleared only on this path before its worker starts; the
                            // file and drive paths leave it as it was.
                            stopFlag = false;
                            wipestartdate = DateTime.Now;
                            wipeDateText = wipestartdate.ToString("yyyy-MM-dd");
                            fileWipe = new FileWipe();
                            string methodName = GetExportTypeString(iExportType);
                            wipeMethod.Text = iExportType;
                            Variables.passesforWipe = GetWipePassCount(fileWipe.WipeMethod);

                            Log.WriteLog("==============================");
                            Log.WriteLog("------------------------------");
                            Log.WriteLog("Wipe started at... " + wipestartdate.ToString());
                            Log.WriteLog("------------------------------");
                            Log.WriteLog("Selected disk details");
                            Log.WriteLog("Disk Index... " + selectedPhysicalDisk.DiskNumber.ToString());
                            Log.WriteLog("Serial No... " + selectedPhysicalDisk.SerialNumber);
                            Log.WriteLog("Model... " + selectedPhysicalDisk.Model);
                            Log.WriteLog("Physical Type... " + selectedPhysicalDisk.MediaType);
                            Log.WriteLog("Device... " + selectedPhysicalDisk.DeviceId);
                            Log.WriteLog("Wipe Method... " + methodName);
                            Log.WriteLog("Passes... " + Variables.passesforWipe.ToString());
                            // DriveLetters may be null or empty, and then no partitions line is
                            // written; otherwise the letters are joined, so C and E give "C, E".
                            if (selectedPhysicalDisk.DriveLetters != null && selectedPhysicalDisk.DriveLetters.Count() > 0)
                            {
                                Log.WriteLog("Partitions... " + string.Join(", ", selectedPhysicalDisk.DriveLetters));
                            }

                            // Progress runs from 0 to 100. Setting the button to FINISH sends the
                            // next click on this tab to the stop prompt above, and Back stays
                            // disabled meanwhile.
                            progressBar.Value = 0;
                            progressBar.Maximum = 100;
                            progressBar.Minimum = 0;
                            progressBar.Visible = true;
                            convertingText.Visible = true;
                            convertingText.Text = "Wiping...";
                            nextbutton.Text = "FINISH";
                            nextbutton.Enabled = true;
                            backButton.Enabled = false;

                            // IsBusy is checked, so a second start while a disk wipe runs does
                            // nothing instead of throwing.
                            if (!physicalDiskWiping.IsBusy)
                            {
                                physicalDiskWiping.RunWorkerAsync();
                            }
                        }
                        catch (Exception ex)
                        {
                            // Here a setup failure is also shown to the user, and if the throw
                            // comes before RunWorkerAsync, no worker starts.
                            Log.WriteErrorLog(ex.ToString() + " Exception starting disk wipe.");
                            MessageBox.Show(ex.Message, productName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
                return;
            }

            // Any tab other than the four handled here makes the button do nothing.
            if (tabControl.SelectedTab != tabPage3)
                return;

            // Same stop prompt as on the options tab, keyed on the same FINISH text.
            if (nextbutton.Text == "FINISH")
            {
                if (MessageBox.Show("Do you want to stop the wiping process?", productName, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                {
                    stopFlag = false;
                    return;
                }
                stopFlag = true;
            }

            // This label resets the wizard. The strip is rebuilt as tabPage1, tabPage6,
            // profileTab, with tabPage2 dropped only for the files-and-folders target, and the
            // button returns to NEXT > with Back hidden.
            if (nextbutton.Text == "FINSER PRINT SCANNING")
            {
                tabControl.TabPages.Remove(wipeOptions);
                tabControl.TabPages.Remove(tabPage6);
                tabControl.TabPages.Remove(profileTab);
                if (filesFolders.Checked)
                    tabControl.TabPages.Remove(tabPage2);
                tabControl.TabPages.Remove(tabPage3);
                tabControl.TabPages.Add(tabPage1);
                tabControl.TabPages.Add(tabPage6);
                tabControl.TabPages.Add(profileTab);
                nextbutton.Text = "NEXT >";
                backButton.Visible = false;
            }
        }



    }
}
