/*
 * Provides the main window of a data-wiping tool. It holds the state for a wipe run and offers a
 * folder picker that remembers the last chosen folder in the registry. The constructor builds the
 * controls, creates the shared lists and then applies an Aspose.Html license. On load, the window
 * fills its drive list asynchronously. The folder picker resets the selection on every open, fills
 * selectedFolderPaths and shows the choice in sourcetxtBox. Disk sizes are shown in binary
 * gigabytes or terabytes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management;
using System.Net.Configuration;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using WK.Libraries.BetterFolderBrowserNS;
using Process = System.Diagnostics.Process;
using Rectangle = System.Drawing.Rectangle;

namespace DataWipe
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// InitializeComponent runs first so the controls exist before anything touches them. The
        /// lists are created here rather than at their declarations, so selectFolder_Click can
        /// clear selectedFolderPaths without a null check.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            // This list is shared state that is reset and refilled on each folder selection.
            selectedFolderPaths = new List<string>();
            UserExtList = new List<string>();
            productName = "DataWipe";
            iExportType = string.Empty;
            UnlockLicense();
        }

        /// <summary>
        /// Returns the low 32 bits of the file's on-disk size and writes the high 32 bits to
        /// lpFileSizeHigh, so the full size is ((ulong)high &lt;&lt; 32) | low.
        /// </summary>
        [DllImport("kernel32.dll")]
		[return: MarshalAs(UnmanagedType.U4)]
		[PreserveSig]
		private static extern uint GetCompressedFileSizeW([In][MarshalAs(UnmanagedType.LPWStr)] string lpFileName, [MarshalAs(UnmanagedType.U4)] out uint lpFileSizeHigh);

        /// <summary>
        /// A nonzero return means success, and SetLastError lets a failure be read with
        /// Marshal.GetLastWin32Error. Bytes per cluster is sectors per cluster times bytes per
        /// sector.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
		[PreserveSig]
		private static extern int GetDiskFreeSpaceW([In][MarshalAs(UnmanagedType.LPWStr)] string lpRootPathName, out uint lpSectorsPerCluster, out uint lpBytesPerSector, out uint lpNumberOfFreeClusters, out uint lpTotalNumberOfClusters);


        /// <summary>
        /// Decodes the embedded Base64 text to bytes, reads those bytes as UTF-8 text, and
        /// re-encodes that text into a MemoryStream that is passed to Aspose.Html's
        /// License.SetLicense. Any exception, such as malformed Base64 or a rejected license, is
        /// logged instead of rethrown, so the form is still constructed.
        /// </summary>
        private void UnlockLicense()
        {
            try
            {
                byte[] bytes = Convert.FromBase64String("ASPOSE_LICENSE_BASE64_PLACEHOLDER");
                string text = Encoding.UTF8.GetString(bytes);
                MemoryStream memoryStream = new MemoryStream(Encoding.UTF8.GetBytes(text));
                new Aspose.Html.License().SetLicense(memoryStream);
            }
            catch (Exception ex)
            {
                // Formatting the exception with {0} calls its ToString, so the log line carries
                // the type, message and stack trace.
                string text2 = string.Format("UnlockLicense: {0}", ex);
                Log.WriteErrorLog(string.Concat("User Features | ", text2, " | UlicenceEr"));
            }
        }

        /// <summary>
        /// This is an async void handler, so an exception from RefreshDriveListAsync is raised on
        /// the UI context and is not caught here.
        /// </summary>
        private async void Form1_Load(object sender, EventArgs e)
        {
            await this.RefreshDriveListAsync();
        }

        /// <summary>
        /// Divides by 1024 three times to get binary gigabytes, then once more for terabytes. For
        /// example, 1,610,612,736 bytes gives 1.5 and shows "1.5 GB". 2,199,023,255,552 bytes gives
        /// exactly 2 TB and shows "2 TB", because the format "0.##" drops trailing zeros and keeps
        /// at most two decimals.
        /// </summary>
        private string FormatDiskSize(ulong bytes)
        {
            // Dividing by 1024.0 turns the ulong into a double, so sizes below one gigabyte keep
            // their fraction instead of being truncated to 0.
            double gigabytes = bytes / 1024.0 / 1024.0 / 1024.0;
            double terabytes = gigabytes / 1024.0;
            if (terabytes >= 1.0)
            {
                return string.Format("{0:0.##} TB", terabytes);
            }
            return string.Format("{0:0.##} GB", gigabytes);
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Switches to folder mode and clears the previous selection before the dialog opens, so a
        /// cancel leaves selectedFolderPaths empty. The last chosen folder is kept under
        /// Variables.regcode in the value "CNLIC".
        /// </summary>
        private void selectFolder_Click(object sender, EventArgs e)
        {
            // The outer catch swallows every failure, including a registry access error, so a
            // failed selection leaves the form running with whatever selection state was reached.
            try
            {
                selectingFiles = false;
                selectedFolderPaths.Clear();
                BetterFolderBrowser betterFolderBrowser = new BetterFolderBrowser();
                string startFolder = string.Empty;
                // The key is opened writable so the chosen folder can be written back. A null key
                // means the start folder is neither read nor saved.
                RegistryKey registryKey = Registry.ClassesRoot.OpenSubKey(Variables.regcode, true);
                if (registryKey != null)
                {
                    try
                    {
                        object value = registryKey.GetValue("CNLIC");
                        // A missing value and an empty string are treated the same way, and
                        // startFolder stays empty in both cases.
                        if (value != null && value.ToString() != "")
                        {
                            startFolder = value.ToString();
                        }
                    }
                    catch
                    {
                    }
                }
                betterFolderBrowser.Title = "Select Folder";
                // A remembered folder that no longer exists is ignored, and the browser opens at
                // its default root.
                if (startFolder.Length > 0 && Directory.Exists(startFolder))
                {
                    betterFolderBrowser.RootFolder = startFolder;
                }
                betterFolderBrowser.Multiselect = false;
                // On cancel, the key is closed and the method returns with selectedFolderPaths
                // already cleared, so nothing stays selected from before.
                if (betterFolderBrowser.ShowDialog() != DialogResult.OK)
                {
                    registryKey?.Close();
                    return;
                }
                for (int i = 0; i < betterFolderBrowser.SelectedPaths.Length; i++)
                {
                    selectedFolderPaths.Add(betterFolderBrowser.SelectedPaths[i]);
                }
                try
                {
                    // With one path, the full path is shown. With several, only the text before
                    // the first backslash is shown; for example, "D:\Work\A" becomes "D:".
                    if (betterFolderBrowser.SelectedPaths.Length == 1)
                    {
                        this.sourcetxtBox.Text = selectedFolderPaths[0];
                    }
                    else
                    {
                        // If no path came back, selectedFolderPaths[0] throws, and the inner catch
                        // leaves the text box unchanged.
                        int separatorIndex = selectedFolderPaths[0].IndexOf('\\');
                        if (separatorIndex != -1)
                        {
                            this.sourcetxtBox.Text = selectedFolderPaths[0].Substring(0, separatorIndex);
                        }
                    }
                }
                catch
                {
                }
                // Without a registry key there is nothing to save the folder to.
                if (registryKey == null)
                {
                    return;
                }
                try
                {
                    // The trimmed text box text is saved, not the raw selected path, so in the
                    // several-path case the saved start folder is the shortened prefix. A failed
                    // write is swallowed, and the key is still closed below.
                    registryKey.SetValue("CNLIC", this.sourcetxtBox.Text.Trim(), RegistryValueKind.String);
                }
                catch
                {
                }
                registryKey.Close();
            }
            catch { }
        }

        /// <summary>
        /// Holds the folders from the last confirmed folder selection. It is cleared each time the
        /// folder dialog opens, even if the user then cancels.
        /// </summary>
        private List<string> selectedFolderPaths;

        private static Func<string, char> nameFunction;

        private int tabindex;

        /// <summary>
        /// This field is static, so its value is shared by every Form1 instance, not kept per
        /// window.
        /// </summary>
        private static int savingIndex = 0;

        /// <summary>
        /// Set to "DataWipe" in the constructor.
        /// </summary>
        private string productName;

        private bool stoptreeLoad = false;

        private TreeNode rootNode;
        
        private TreeNode treeNode;

        private string tempPath;

        private static string destination;

        private static string filenameformat;

        private static string folderName;

        private OpenFileDialog openfile;

        /// <summary>
        /// selectFolder_Click sets this to false, which marks the current source as folders rather
        /// than individually picked files.
        /// </summary>
        private bool selectingFiles;

        /// <summary>
        /// This list is public and is created in the constructor, so outside code can read it or
        /// fill it after construction.
        /// </summary>
        public List<string> UserExtList;

        private bool bAllExtFlag;

        private FileWipe fileWipe;

        private int fileCount;

        private int totalCount;

        private string logPath;

        private string drive;

        private string disk;

        private long totalByteSize;

        private long driveSectorSize;

        private long driveErasedSectors;

        private int driveWipeErrors;

        private bool stopFlag;

        /// <summary>
        /// The constructor starts this as an empty string, not null, so string comparisons on it
        /// don't need a null check.
        /// </summary>
        private string iExportType;

        private long spaceToWipe;

        private int exportInt;

        private string driveLetter;

        private bool totalFormat;

        private Thread wipeThread;

        public string reportPath;

        public string pdfPath;

        public DateTime wipestartdate;

        private int size1;

        private int size2;

        private long longSize1;

        private long longSize2;

        private PhysicalDiskItem selectedPhysicalDisk;

        /// <summary>
        /// One Random instance is created once and shared by all instances of the form.
        /// </summary>
        private static Random random = new Random();

        private int nextButtonWidth;

        private int nextButtonHeight;

        private int backButtonWidth;

        private int backButtonHeight;

        private IContainer components;

        /// <summary>
        /// None of the control fields from here down is assigned in this file. The handlers that
        /// use them, such as sourcetxtBox in selectFolder_Click, rely on InitializeComponent having
        /// run first in the constructor.
        /// </summary>
        private TabControl tabControl;

        private TabPage tabPage1;

        private TabPage tabPage2;

        private GroupBox groupBox1;

        private Label label5;

        private Button selectFile;

        private Button selectFolder;

        private TextBox sourcetxtBox;

        private RadioButton filesFolders;

        private ComboBox driveList;

        private Label label6;

        private ComboBox wipeOptionList;

        private Label label3;

        private RadioButton drives;

        private TreeView treeView1;

        private TabPage tabPage3;

        private TabPage tabPage6;

        private BackgroundWorker TreebgWorker;

        private Panel treeviewworker;

        private GroupBox groupBox2;

        private Label folder_name;

        private Label addingFolder;

        private ProgressBar tvprogress;

        private ImageList treeviewimageList;

        private BackgroundWorker checkedNodesBG;

        private Panel filterpanel;

        private Label label8;

        private CheckBox datecheck;

        private DateTimePicker fromdate;

        private DateTimePicker todate;

        private CheckBox overwriteData;

        private TextBox fileMaskEdit;

        private CheckBox fileMask;

        private TextBox dataText;

        private CheckBox useFilters;

        private BackgroundWorker wiping;

        private Label label2;

        private Label label1;

        private PictureBox pictureBox1;

        private GradientPanel gradientPanel1;

        private Label convertingText;

        private ProgressBar progressBar;

        private Panel filePanel;

        private Panel drivePanel;

        private Label label4;

        private Label selectedDriveEdit;

        private Label selectedDriveLabel;

        private Label spaceWipedEdit;

        private Label spaceWipedLabel;

        private Label timeElapsedEdit;

        private Label timeElapsed;

        private BackgroundWorker drivewiping;

        private Label driveDetails;

        private Label label12;

        private Label crLabel;

        private Panel panel3;

        private Label totalBytesEdit;

        private Label totalBytes;

        private Label totalFilesEdit;

        private Label totalFiles;

        private Label currentFileEditLabel;

        private Label currentFileLabel;

        private TabPage wipeOptions;

        private RadioButton radioButton8;

        private RadioButton radioButton7;

        private RadioButton radioButton6;

        private RadioButton radioButton5;

        private RadioButton radioButton4;

        private RadioButton radioButton3;

        private RadioButton radioButton2;

        private RadioButton radioButton1;

        private RadioButton radioButton10;

        private RadioButton radioButton9;

        private RadioButton radioButton15;

        private RadioButton radioButton14;

        private RadioButton radioButton13;

        private RadioButton radioButton12;

        private RadioButton radioButton11;

        private RadioButton radioButton16;

        private RadioButton radioButton19;

        private RadioButton radioButton18;

        private RadioButton radioButton17;

        private CheckBox checkBox1;

        private Panel lowPanel;

        private Label mediumLabel;

        private Label highLabel;

        private Panel highPanel;

        private Panel mediumPanel;

        private Label label11;

        private Label label10;

        private Label label7;

        private Label wipeMethod;

        private Label label14;

        private TabPage profileTab;

        private Button updateProfile;

        private TextBox supvName;

        private TextBox optName;

        private TextBox orgName;

        private Label label16;

        private Label label15;

        private Label label13;

        private CheckBox profileAdd;

        private ToolStrip toolStrip1;

        private ToolStripButton helpMAnualButton;

        private ToolStripSeparator toolStripSeparator2;

        private ToolStripButton aboutButton;

        private ToolStripSeparator toolStripSeparator4;

        private ToolStripButton buyButton;

        private ToolStripSeparator toolStripSeparator3;

        private ToolStripButton activateButton;

        private Panel panel2;

        private Button backButton;

        private Button nextbutton;

        private Panel diskPanel;

        private Label diskDetails;

        private Label label17;

        private Label label18;

        private ComboBox diskList;

        private ComboBox diskWipeOption;

        private RadioButton disks;

        private BackgroundWorker physicalDiskWiping;

        private Button refreshDisk;

        private Button refreshDrive;
    }
}
