/*
 * Rearranges the form's tab pages and button states as the user moves between steps and through a
 * wipe run. Each step removes the pages it replaces, adds its own page, and then removes and
 * re-adds tabPage6 and profileTab so that those two stay last, because TabPages.Add appends at the
 * end. The next button's text comes from the Variables.lang lookup and shows the action the button
 * currently stands for. The wipe path goes through Wipenow and then exitWipe or wipeFinished.
 */
using System.Windows.Forms;

namespace DataWipe
{
    public partial class Form1 : Form
    {
        #region backbtn
        private void BackToWipeOptions()
        {
            // After these steps the tab order ends with wipeOptions, tabPage6, profileTab.
            this.tabControl.TabPages.Remove(this.tabPage1);
            this.tabControl.TabPages.Remove(this.tabPage6);
            this.tabControl.TabPages.Remove(this.profileTab);
            this.tabControl.TabPages.Add(this.wipeOptions);
            this.tabControl.TabPages.Add(this.tabPage6);
            this.tabControl.TabPages.Add(this.profileTab);
            this.nextbutton.Text = Variables.lang["lic_kopeg"].ToString();
            this.backButton.Visible = true;
            this.backButton.Enabled = true;
        }
        #endregion

        #region nextbtn
        /// <summary>
        /// Runs the same steps as BackToWipeOptions, so the tab order and button state are the same
        /// whichever direction leads here.
        /// </summary>
        private void NextToWipeOptions()
        {
            this.tabControl.TabPages.Remove(this.tabPage1);
            this.tabControl.TabPages.Remove(this.tabPage6);
            this.tabControl.TabPages.Remove(this.profileTab);
            this.tabControl.TabPages.Add(this.wipeOptions);
            this.tabControl.TabPages.Add(this.tabPage6);
            this.tabControl.TabPages.Add(this.profileTab);
            this.nextbutton.Text = Variables.lang["lic_kopeg"].ToString();
            this.backButton.Visible = true;
            this.backButton.Enabled = true;
        }
        #endregion

        #region wipebtn
        /// <summary>
        /// Back is disabled while the next button carries the cancel label.
        /// </summary>
        private void ShowCancelState()
        {
            this.nextbutton.Text = Variables.lang["lic_cnlwk"].ToString();
            this.backButton.Enabled = false;
        }
        #endregion

        #region tablestuff
        private void ShowWipeOptionsTab()
        {
            // getdefaultwipeoption runs before the pages change. This path also removes tabPage2
            // and tabPage3, which the back and next steps leave alone.
            this.getdefaultwipeoption();
            this.tabControl.TabPages.Remove(this.tabPage2);
            this.tabControl.TabPages.Remove(this.tabPage3);
            this.tabControl.TabPages.Remove(this.tabPage6);
            this.tabControl.TabPages.Remove(this.profileTab);
            this.tabControl.TabPages.Add(this.wipeOptions);
            this.tabControl.TabPages.Add(this.tabPage6);
            this.tabControl.TabPages.Add(this.profileTab);
            this.nextbutton.Text = Variables.lang["lic_kopeg"].ToString();
            this.backButton.Visible = true;

            // An unactivated copy gets the Personal layout and returns before lic_type is checked.
            if (!Variables.isActivated)
            {
                this.Personal();
                return;
            }

            // lic_type is compared with localized strings in separate if statements, not else-if.
            // Personal and trial both lead to Personal and business leads to EnterPrise. A value
            // that matches none of them calls neither.
            if (Variables.lic_type == Variables.lang["lic_pslpr"].ToString())
            {
                this.Personal();
            }
            if (Variables.lic_type == Variables.lang["lic_pslbs"].ToString())
            {
                this.EnterPrise();
            }
            if (Variables.lic_type == Variables.lang["lic_trial"].ToString())
            {
                this.Personal();
            }
        }

        private void ShowTreeViewWorker()
        {
            this.treeviewworker.Visible = true;
        }

        private void HideTreeViewWorker()
        {
            // Refresh redraws the tree once the worker overlay is hidden. TreeViewLoaded has the
            // same body.
            this.treeviewworker.Visible = false;
            this.treeView1.Refresh();
        }

        private void TreeViewLoaded()
        {
            this.treeviewworker.Visible = false;
            this.treeView1.Refresh();
        }

        private void Wipenow()
        {
            // tabPage3 is added before tabPage6 and profileTab are re-appended, so it lands ahead
            // of them. The back button is left as it was.
            this.tabControl.TabPages.Remove(this.wipeOptions);
            this.tabControl.TabPages.Add(this.tabPage3);
            this.tabControl.TabPages.Remove(this.tabPage6);
            this.tabControl.TabPages.Remove(this.profileTab);
            this.tabControl.TabPages.Add(this.tabPage6);
            this.tabControl.TabPages.Add(this.profileTab);
            this.convertingText.Visible = true;
            this.nextbutton.Enabled = true;
            this.nextbutton.Text = Variables.lang["lic_cnlwk"].ToString();
            this.progressBar.Visible = true;
        }

        private void exitWipe()
        {
            // Clears wipeThread and stopFlag and restores the wipe label and the back button.
            // wipeFinished has the same body.
            this.wipeThread = null;
            this.progressBar.Visible = false;
            this.convertingText.Visible = false;
            this.backButton.Enabled = true;
            this.backButton.Visible = true;
            this.stopFlag = false;
            this.nextbutton.Text = Variables.lang["lic_wipe"].ToString();
            this.nextbutton.Enabled = true;
        }

        private void wipeFinished()
        {
            this.wipeThread = null;
            this.progressBar.Visible = false;
            this.convertingText.Visible = false;
            this.backButton.Enabled = true;
            this.backButton.Visible = true;
            this.stopFlag = false;
            this.nextbutton.Text = Variables.lang["lic_wipe"].ToString();
            this.nextbutton.Enabled = true;
        }
        #endregion
    }
}
