/*
 * Gathers the user's checked tree entries into the shared static Form1.selectedFiles list and
 * restores saved settings from the registry into the form's controls. The background worker walks
 * the tree on the UI thread and keeps only the entries that match the current mode: files when
 * selectingFiles is set, folders otherwise. It then removes repeated entries and either opens the
 * wipe options tab or warns that nothing is selected. The two loaders read values from the same
 * key under HKEY_CLASSES_ROOT, named by Variables.regcode. One loader picks the default wipe radio
 * button, and the other fills the supervisor, operator and organization boxes.
 */
namespace DataWipe
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Microsoft.Win32;

    public partial class Form1 : Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void checkedNodesBG_DoWork(object sender, DoWorkEventArgs e)
        {
            // The tree belongs to the UI thread, so it is walked there, where the user cannot change
            // it meanwhile.
            this.Invoke(new Action(() =>
            {
                // Only direct children of top-level nodes are tested here, and a top-level node
                // that is itself checked is never added. Deeper levels are left to
                // getcheckedNodes, which is called on every child whether or not it is checked.
                foreach (TreeNode treeNode in this.treeView1.Nodes)
                {
                    if (treeNode.Nodes.Count > 0)
                    {
                        foreach (TreeNode childNode in treeNode.Nodes)
                        {
                            if (childNode.Checked)
                            {
                                // A node with a null Tag throws at ToString, and the empty catch
                                // skips just that node so the walk goes on.
                                try
                                {
                                    if (childNode.Tag.ToString() != null)
                                    {
                                        // A checked node must have the icon and a path that both
                                        // fit the mode. In file mode, image 2 and an existing file
                                        // are needed. In folder mode, image 1 and an existing
                                        // directory are needed. A path deleted since the tree was
                                        // built is dropped.
                                        if (this.selectingFiles)
                                        {
                                            if (childNode.ImageIndex == 2 && File.Exists(childNode.Tag.ToString()))
                                            {
                                                Form1.selectedFiles.Add(childNode);
                                            }
                                        }
                                        else if (childNode.ImageIndex == 1 && Directory.Exists(childNode.Tag.ToString()))
                                        {
                                            Form1.selectedFiles.Add(childNode);
                                        }
                                    }
                                }
                                catch
                                {
                                }
                            }
                            this.getcheckedNodes(childNode);
                        }
                    }
                }
            }));
            // Entries can be added here and again by getcheckedNodes; Distinct keeps the first
            // copy of each and rebuilds the list in that order.
            Form1.selectedFiles = Form1.selectedFiles.Distinct().ToList();
            if (Form1.selectedFiles.Count != 0)
            {
                // Invoke runs ShowWipeOptionsTab on the UI thread and waits for it to finish before
                // this worker returns.
                this.Invoke(new Action(this.ShowWipeOptionsTab));
                return;
            }
            // This is reached only when no entry qualified, so the options tab stays hidden and
            // the user is asked to choose again.
            MessageBox.Show("Please select the items to wipe.", this.productName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void getdefaultwipeoption()
        {
            // A missing key returns before the try, so the radio buttons keep whatever state the
            // form already had.
            RegistryKey registryKey = Registry.ClassesRoot.OpenSubKey(Variables.regcode);
            if (registryKey == null)
            {
                return;
            }
            try
            {
                object value = registryKey.GetValue(Variables.regvalue);
                string optionName = string.Empty;
                // A missing or empty value falls back to radioButton1, unlike an unknown value,
                // which changes nothing.
                bool noValue = value == null || value.ToString() == "";
                if (noValue)
                {
                    this.radioButton1.Checked = true;
                    return;
                }
                // checkBox1_CheckedChanged stores radioButtonN as the number N, which names
                // "OptionN" here; anything else leaves the current selection unchanged.
                optionName = "Option" + value.ToString().Trim();
                if (optionName == "Option1")
                {
                    this.radioButton1.Checked = true;
                }
                else if (optionName == "Option2")
                {
                    this.radioButton2.Checked = true;
                }
                else if (optionName == "Option3")
                {
                    this.radioButton3.Checked = true;
                }
                else if (optionName == "Option4")
                {
                    this.radioButton4.Checked = true;
                }
                else if (optionName == "Option5")
                {
                    this.radioButton5.Checked = true;
                }
                else if (optionName == "Option6")
                {
                    this.radioButton6.Checked = true;
                }
                else if (optionName == "Option7")
                {
                    this.radioButton7.Checked = true;
                }
                else if (optionName == "Option8")
                {
                    this.radioButton8.Checked = true;
                }
                else if (optionName == "Option9")
                {
                    this.radioButton9.Checked = true;
                }
                else if (optionName == "Option10")
                {
                    this.radioButton10.Checked = true;
                }
                else if (optionName == "Option11")
                {
                    this.radioButton11.Checked = true;
                }
                else if (optionName == "Option12")
                {
                    this.radioButton12.Checked = true;
                }
                else if (optionName == "Option13")
                {
                    this.radioButton13.Checked = true;
                }
                else if (optionName == "Option14")
                {
                    this.radioButton14.Checked = true;
                }
                else if (optionName == "Option15")
                {
                    this.radioButton15.Checked = true;
                }
                else if (optionName == "Option16")
                {
                    this.radioButton16.Checked = true;
                }
                else if (optionName == "Option17")
                {
                    this.radioButton17.Checked = true;
                }
                else if (optionName == "Option18")
                {
                    this.radioButton18.Checked = true;
                }
                else if (optionName == "Option19")
                {
                    this.radioButton19.Checked = true;
                }
            }
            catch
            {
            }
            finally
            {
                // The finally block closes the key on every path, including the early return for
                // an empty value and any exception swallowed above.
                registryKey.Close();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void getprofiledetails()
        {
            RegistryKey registryKey = Registry.ClassesRoot.OpenSubKey(Variables.regcode);
            if (registryKey == null)
            {
                return;
            }
            try
            {
                // Each of the three values is read in its own try, so a failure on one still lets
                // the others load. A value that is absent leaves its text box unchanged rather
                // than clearing it.
                object supervisor = registryKey.GetValue(Variables.prossupname);
                if (supervisor != null)
                {
                    this.supvName.Text = supervisor.ToString().Trim();
                }
            }
            catch
            {
            }
            try
            {
                object operatorName = registryKey.GetValue(Variables.prooptname);
                if (operatorName != null)
                {
                    this.optName.Text = operatorName.ToString().Trim();
                }
            }
            catch
            {
            }
            try
            {
                object organization = registryKey.GetValue(Variables.proforgname);
                if (organization != null)
                {
                    this.orgName.Text = organization.ToString().Trim();
                }
            }
            catch
            {
            }
            // Every read and assignment above sits inside a try, so execution always reaches this
            // Close.
            registryKey.Close();
        }
    }
}
