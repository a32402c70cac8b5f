/*
 * Event handlers for the main form. They store the chosen wipe option and the operator profile as
 * values under a registry key in HKEY_CLASSES_ROOT, fill in a Word report made from a template,
 * show details of the selected physical disk, and enlarge the navigation buttons while the pointer
 * is over them. Settings go through the key named by Variables.regcode, which is opened writable
 * inside each handler and closed again at its end; when the key cannot be found, nothing is
 * written and no message is shown. Reports follow a fixed order: CopyReportTemplate sets the
 * shared reportPath field and creates the file, then createreport is called once per placeholder
 * to edit that same file. Each button's enter and leave handlers share saved width and height
 * fields so that the original size can be put back.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Diagnostics;
using System.Management;
using System.Security.Cryptography;
using System.IO.Compression;
using System.Runtime.CompilerServices;

namespace DataWipe
{
    public partial class Form1 : Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            RegistryKey key;
   
                // Opened writable because the value is either set or deleted; a missing key gives
                // null, and then the whole handler does nothing.
                key = Registry.ClassesRoot.OpenSubKey(Variables.regcode, true);
                if (key != null)
                {
                    if (checkBox1.Checked)
                    {
                        // The first checked radio button decides the stored DWORD, numbered 1 to
                        // 19 in order; for example, radioButton7 checked stores 7 even if a later
                        // button were also checked.
                        if (radioButton1.Checked)
                        {
                            key.SetValue(Variables.regvalue, 1, RegistryValueKind.DWord);
                        }
                        else if (radioButton2.Checked)
                        {
                            key.SetValue(Variables.regvalue, 2, RegistryValueKind.DWord);
                        }
                        else if (radioButton3.Checked)
                        {
                            key.SetValue(Variables.regvalue, 3, RegistryValueKind.DWord);
                        }
                        else if (radioButton4.Checked)
                        {
                            key.SetValue(Variables.regvalue, 4, RegistryValueKind.DWord);
                        }
                        else if (radioButton5.Checked)
                        {
                            key.SetValue(Variables.regvalue, 5, RegistryValueKind.DWord);
                        }
                        else if (radioButton6.Checked)
                        {
                            key.SetValue(Variables.regvalue, 6, RegistryValueKind.DWord);
                        }
                        else if (radioButton7.Checked)
                        {
                            key.SetValue(Variables.regvalue, 7, RegistryValueKind.DWord);
                        }
                        else if (radioButton8.Checked)
                        {
                            key.SetValue(Variables.regvalue, 8, RegistryValueKind.DWord);
                        }
                        else if (radioButton9.Checked)
                        {
                            key.SetValue(Variables.regvalue, 9, RegistryValueKind.DWord);
                        }
                        else if (radioButton10.Checked)
                        {
                            key.SetValue(Variables.regvalue, 10, RegistryValueKind.DWord);
                        }
                        else if (radioButton11.Checked)
                        {
                            key.SetValue(Variables.regvalue, 11, RegistryValueKind.DWord);
                        }
                        else if (radioButton12.Checked)
                        {
                            key.SetValue(Variables.regvalue, 12, RegistryValueKind.DWord);
                        }
                        else if (radioButton13.Checked)
                        {
                            key.SetValue(Variables.regvalue, 13, RegistryValueKind.DWord);
                        }
                        else if (radioButton14.Checked)
                        {
                            key.SetValue(Variables.regvalue, 14, RegistryValueKind.DWord);
                        }
                        else if (radioButton15.Checked)
                        {
                            key.SetValue(Variables.regvalue, 15, RegistryValueKind.DWord);
                        }
                        else if (radioButton16.Checked)
                        {
                            key.SetValue(Variables.regvalue, 16, RegistryValueKind.DWord);
                        }
                        else if (radioButton17.Checked)
                        {
                            key.SetValue(Variables.regvalue, 17, RegistryValueKind.DWord);
                        }
                        else if (radioButton18.Checked)
                        {
                            key.SetValue(Variables.regvalue, 18, RegistryValueKind.DWord);
                        }
                        else if (radioButton19.Checked)
                        {
                            key.SetValue(Variables.regvalue, 19, RegistryValueKind.DWord);
                        }
                        else
                        {
                            // Reached only when none of the nineteen buttons is checked, so 0 is
                            // written instead of leaving an earlier number in place.
                            key.SetValue(Variables.regvalue, 0, RegistryValueKind.DWord);
                        }
                    }
                    else
                    {
                        // Unticking removes the value entirely; DeleteValue throws when the value
                        // is absent, and the empty catch keeps a repeated untick from failing.
                        try
                        {
                            key.DeleteValue(Variables.regvalue);
                        }
                        catch
                        {
                        }
                    }                   
                    // Placed after both branches, so the key is closed whether the value was set
                    // or deleted.
                    key.Close();
                }                         
                return;
        }     

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void tabControl_Click(object sender, EventArgs e)
        {          
            // Reloads on every click of the tab strip, so the shown values are read fresh each
            // time; clicks that land on any other tab do nothing.
            if (tabControl.SelectedTab == wipeOptions)
            {
                getdefaultwipeoption();
            }
            else if (tabControl.SelectedTab == profileTab)
            {
                getprofiledetails();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void highLabel_Click(object sender, EventArgs e)
        {
             
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void label7_Click(object sender, EventArgs e)
        {      
           
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void profileAdd_CheckedChanged(object sender, EventArgs e)
        {
            // The three text fields and the save button are editable only while this box is
            // ticked; updateProfile_Click unticks it after a full save, which runs this handler
            // again and locks them.
            if (profileAdd.Checked)
            {
                updateProfile.Enabled = true;
                supvName.Enabled = true;
                optName.Enabled = true;
                orgName.Enabled = true;
            }
            else
            {
                updateProfile.Enabled = false;
                supvName.Enabled = false;
                optName.Enabled = false;
                orgName.Enabled = false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void updateProfile_Click(object sender, EventArgs e)
        {
            RegistryKey key;
            key = Registry.ClassesRoot.OpenSubKey(Variables.regcode, true);
            if (key != null)
            {
                // Each field is checked and then written before the next one is checked, so if a
                // later field is empty the earlier ones are already saved and the box stays ticked
                // for correction.
                if (optName.Text == string.Empty)
                {
                    MessageBox.Show("Organization name cannot be empty", productName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    key.Close();
                    return;
                }
                key.SetValue(Variables.prooptname, optName.Text);
                if (supvName.Text == string.Empty)
                {
                    MessageBox.Show("Organization name cannot be empty", productName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    key.Close();
                    return;
                }
                key.SetValue(Variables.prossupname, supvName.Text);
                if (orgName.Text == string.Empty)
                {
                    MessageBox.Show("Organization name cannot be empty", productName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    key.Close();
                    return;
                }
                key.SetValue(Variables.proforgname, orgName.Text);
                profileAdd.Checked = false;
                key.Close();
                return;            
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CopyReportTemplate(string date)
        {
            string templatePath;
            // A relative path, so the template is looked up in the process's current working
            // directory, which need not be the executable's folder.
            templatePath = "Report_Template.docx";
            // Assigned before the copy and read later by createreport, so it keeps the new path
            // even when the copy fails; the date argument names a subfolder of the reports folder,
            // and File.Copy throws if that folder does not exist.
            reportPath = Path.Combine(DirPaths.ReportsFolder, date, "Data Erasure Certificate_HDD File Paths.docx");
            try
            {
                // File.Copy does not overwrite. If a report already exists for this date, or the
                // template or folder is missing, the failure reaches the caller, which must not
                // go on to edit a report that was not made; an existing file is left unchanged.
                File.Copy(templatePath, reportPath);
            }
            catch
            {
                // The bare throw rethrows with the original stack trace, so the caller sees the
                // real copy error.
                throw;
            }
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void createreport(string oldstring, string newstring)
        {
            // Errors are shown in a message box and then swallowed, so a caller filling several
            // placeholders goes on to the next one even when this one failed.
            try
            {
                // The report is a .docx, a zip archive: the placeholder is replaced in the text of
                // its XML parts, not in the compressed bytes.
                using (ZipArchive archive = new ZipArchive(File.Open(reportPath, FileMode.Open), ZipArchiveMode.Update))
                {
                    // Only entries whose names end in .xml are rewritten; the archive writes its
                    // changes back to disk when it is disposed, and disposing it also closes the
                    // file stream opened for it.
                    foreach (ZipArchiveEntry entry in archive.Entries)
                    {
                        if (!entry.FullName.EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
                            continue;
                        using (Stream stream = entry.Open())
                        {
                            // The replacement runs on the whole text of the part, so every
                            // occurrence is changed, but only where oldstring appears unbroken in
                            // the XML; for example, oldstring "{COUNT}" with newstring "3" changes
                            // each "{COUNT}" in that part.
                            string xml = new StreamReader(stream, Encoding.UTF8).ReadToEnd();
                            byte[] bytes = Encoding.UTF8.GetBytes(xml.Replace(oldstring, newstring));
                            // Truncating first matters when the new text is shorter: without it,
                            // the tail of the old content would remain after the written bytes and
                            // corrupt the XML.
                            stream.SetLength(0);
                            stream.Write(bytes, 0, bytes.Length);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void helpMAnualButton_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.vendor.example/help/");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void buyButton_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.vendor.example/boost-speed/");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void label11_Click(object sender, EventArgs e)
        {
         
        }

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void label5_Click(object sender, EventArgs e)
        {
           
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void nextbutton_MouseHover(object sender, EventArgs e)
        {
            // Sets a fixed 100 by 35 once the pointer rests on the button, which replaces the
            // enlarged size from MouseEnter; MouseLeave still restores the size that was saved on
            // entry.
            this.nextbutton.Size = new Size(100, 35);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void nextbutton_MouseEnter(object sender, EventArgs e)
        {
            // The current size is saved before growing so that MouseLeave can restore it; for
            // example, 100 by 35 becomes 105 by 40 and goes back to 100 by 35 on leave.
            this.nextButtonWidth = this.nextbutton.Size.Width;
            this.nextButtonHeight = this.nextbutton.Size.Height;
            this.nextbutton.Size = new Size(this.nextButtonWidth + 5, this.nextButtonHeight + 5);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void nextbutton_MouseLeave(object sender, EventArgs e)
        {
            this.nextbutton.Size = new Size(this.nextButtonWidth, this.nextButtonHeight);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void backButton_MouseEnter(object sender, EventArgs e)
        {
            // Same grow and restore pattern as the next button, using its own saved fields so that
            // the two buttons do not overwrite each other's size.
            this.backButtonWidth = this.backButton.Size.Width;
            this.backButtonHeight = this.backButton.Size.Height;
            this.backButton.Size = new Size(this.backButtonWidth + 5, this.backButtonHeight + 5);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void backButton_MouseLeave(object sender, EventArgs e)
        {                    
            this.backButton.Size = new Size(this.backButtonWidth, this.backButtonHeight);     
        }
     
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void diskList_SelectedIndexChanged(object sender, EventArgs e)
        {
            string driveLetters;
            driveLetters = "";
            // The as cast gives null when nothing is selected or the item is of another type; the
            // field then stays null and the details are cleared below.
            this.selectedPhysicalDisk = (this.diskList.SelectedItem as PhysicalDiskItem);
            if (this.selectedPhysicalDisk != null)
            {
                if (this.selectedPhysicalDisk.DriveLetters.Count > 0)
                {
                    // Letters are joined with a comma and space, so C and D give "C, D"; a disk
                    // with no letters leaves this part empty.
                    driveLetters = string.Join(", ", this.selectedPhysicalDisk.DriveLetters);
                }
                // Parts are separated by the literal characters colon and backslash, so a disk
                // without drive letters ends with a trailing separator.
                this.diskDetails.Text = string.Concat(new string[]
                {
                    this.selectedPhysicalDisk.Model,
                    ":\\",
                    this.selectedPhysicalDisk.SerialNumber,
                    ":\\",
                    this.selectedPhysicalDisk.SizeText,
                    ":\\",
                    driveLetters
                });
                return;
            }
            // Reached only when the selection is null.
            this.diskDetails.Text = "";
        }
    } 
}
