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
            if (this.disks.Checked)
            {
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

        [AsyncStateMachine(typeof(m))]
        [DebuggerStepThrough]
        private void refreshDisk_Click(object sender, EventArgs e)
        {
            m sm = default;
            sm.ec = this;
            sm.eb = AsyncVoidMethodBuilder.Create();
            sm.ea = -1;
            sm.eb.Start(ref sm);
        }

        [AsyncStateMachine(typeof(n))]
        [DebuggerStepThrough]
        private void refreshDrive_Click(object sender, EventArgs e)
        {
            n sm = default;
            sm.eg = this;
            sm.ef = AsyncVoidMethodBuilder.Create();
            sm.ee = -1;
            sm.ef.Start(ref sm);
        }
    }
}
