/*
 * Keeps the form's mode and wipe-method radio buttons mutually exclusive, showing the panel that
 * matches the chosen mode and recording the chosen method in iExportType. The refresh buttons
 * start async reloads without blocking the click.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DataWipe
{
    public partial class Form1 : Form
    {
        private void disks_CheckedChanged(object sender, EventArgs e)
        {
            // Acting only on the checked radio means the uncheck event for this radio does
            // nothing.
            if (this.disks.Checked)
            {
                // Clearing the other mode radios and hiding their panels leaves only the disk mode
                // and diskPanel active.
                this.filesFolders.Checked = false;
                this.drives.Checked = false;
                this.diskPanel.Visible = true;
                this.filePanel.Visible = false;
                this.drivePanel.Visible = false;
            }
        }

        /// <summary>
        /// Shared by the 19 method radio buttons: each one's Tag holds its method string, the
        /// matching case of GetExportTypeString.
        /// </summary>
        private void methodRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radio = (RadioButton)sender;
            // Unchecking another radio below raises this same handler for it, and this return
            // keeps that call from overwriting iExportType.
            if (!radio.Checked)
            {
                return;
            }
            this.iExportType = (string)radio.Tag;
            // The radios sit in three panels, which do not group them, so the others are cleared
            // here to keep one method checked.
            foreach (Panel panel in new Panel[] { this.lowPanel, this.mediumPanel, this.highPanel })
            {
                foreach (Control control in panel.Controls)
                {
                    if (control is RadioButton other && other != radio)
                    {
                        other.Checked = false;
                    }
                }
            }
        }

        [AsyncStateMachine(typeof(RefreshDiskStateMachine))]
        [DebuggerStepThrough]
        private void refreshDisk_Click(object sender, EventArgs e)
        {
            RefreshDiskStateMachine sm = default;
            sm.owner = this;
            sm.builder = AsyncVoidMethodBuilder.Create();
            // State -1 marks the machine as not started. Start runs it on the UI thread until its
            // first incomplete await, so the click returns while the refresh continues.
            sm.machineState = -1;
            sm.builder.Start(ref sm);
        }

        [AsyncStateMachine(typeof(RefreshDriveStateMachine))]
        [DebuggerStepThrough]
        private void refreshDrive_Click(object sender, EventArgs e)
        {
            RefreshDriveStateMachine sm = default;
            sm.owner = this;
            sm.builder = AsyncVoidMethodBuilder.Create();
            sm.machineState = -1;
            sm.builder.Start(ref sm);
        }
    }
}
