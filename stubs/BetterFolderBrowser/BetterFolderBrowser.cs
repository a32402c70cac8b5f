// Stand-in for the WK.Libraries BetterFolderBrowser control (not available here):
// hands on to Windows Forms' FolderBrowserDialog and returns the one chosen folder.
using System.Windows.Forms;

namespace WK.Libraries.BetterFolderBrowserNS
{
    public class BetterFolderBrowser
    {
        public string Title { get; set; }
        public string RootFolder { get; set; }
        public bool Multiselect { get; set; }
        public string[] SelectedPaths { get; private set; } = new string[0];

        public DialogResult ShowDialog()
        {
            using (var dialog = new FolderBrowserDialog { Description = Title, SelectedPath = RootFolder })
            {
                DialogResult result = dialog.ShowDialog();
                if (result == DialogResult.OK) SelectedPaths = new[] { dialog.SelectedPath };
                return result;
            }
        }
    }
}
