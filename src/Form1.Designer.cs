namespace DataWipe
{
    partial class Form1
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.helpMAnualButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.buyButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.activateButton = new System.Windows.Forms.ToolStripButton();
            this.gradientPanel1 = new DataWipe.GradientPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.backButton = new System.Windows.Forms.Button();
            this.crLabel = new System.Windows.Forms.Label();
            this.nextbutton = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.filesFolders = new System.Windows.Forms.RadioButton();
            this.drives = new System.Windows.Forms.RadioButton();
            this.disks = new System.Windows.Forms.RadioButton();
            this.filePanel = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.sourcetxtBox = new System.Windows.Forms.TextBox();
            this.selectFile = new System.Windows.Forms.Button();
            this.selectFolder = new System.Windows.Forms.Button();
            this.drivePanel = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.driveList = new System.Windows.Forms.ComboBox();
            this.refreshDrive = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.wipeOptionList = new System.Windows.Forms.ComboBox();
            this.driveDetails = new System.Windows.Forms.Label();
            this.diskPanel = new System.Windows.Forms.Panel();
            this.label17 = new System.Windows.Forms.Label();
            this.diskList = new System.Windows.Forms.ComboBox();
            this.refreshDisk = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.diskWipeOption = new System.Windows.Forms.ComboBox();
            this.diskDetails = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.treeviewworker = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.folder_name = new System.Windows.Forms.Label();
            this.addingFolder = new System.Windows.Forms.Label();
            this.tvprogress = new System.Windows.Forms.ProgressBar();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.treeviewimageList = new System.Windows.Forms.ImageList(this.components);
            this.wipeOptions = new System.Windows.Forms.TabPage();
            this.lowPanel = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.radioButton6 = new System.Windows.Forms.RadioButton();
            this.mediumPanel = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.radioButton7 = new System.Windows.Forms.RadioButton();
            this.radioButton8 = new System.Windows.Forms.RadioButton();
            this.radioButton9 = new System.Windows.Forms.RadioButton();
            this.radioButton10 = new System.Windows.Forms.RadioButton();
            this.radioButton11 = new System.Windows.Forms.RadioButton();
            this.radioButton12 = new System.Windows.Forms.RadioButton();
            this.highPanel = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.radioButton13 = new System.Windows.Forms.RadioButton();
            this.radioButton14 = new System.Windows.Forms.RadioButton();
            this.radioButton15 = new System.Windows.Forms.RadioButton();
            this.radioButton16 = new System.Windows.Forms.RadioButton();
            this.radioButton17 = new System.Windows.Forms.RadioButton();
            this.radioButton18 = new System.Windows.Forms.RadioButton();
            this.radioButton19 = new System.Windows.Forms.RadioButton();
            this.mediumLabel = new System.Windows.Forms.Label();
            this.highLabel = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.currentFileLabel = new System.Windows.Forms.Label();
            this.currentFileEditLabel = new System.Windows.Forms.Label();
            this.totalFiles = new System.Windows.Forms.Label();
            this.totalFilesEdit = new System.Windows.Forms.Label();
            this.totalBytes = new System.Windows.Forms.Label();
            this.totalBytesEdit = new System.Windows.Forms.Label();
            this.selectedDriveLabel = new System.Windows.Forms.Label();
            this.selectedDriveEdit = new System.Windows.Forms.Label();
            this.timeElapsed = new System.Windows.Forms.Label();
            this.timeElapsedEdit = new System.Windows.Forms.Label();
            this.spaceWipedLabel = new System.Windows.Forms.Label();
            this.spaceWipedEdit = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.wipeMethod = new System.Windows.Forms.Label();
            this.convertingText = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.useFilters = new System.Windows.Forms.CheckBox();
            this.filterpanel = new System.Windows.Forms.Panel();
            this.datecheck = new System.Windows.Forms.CheckBox();
            this.fromdate = new System.Windows.Forms.DateTimePicker();
            this.label8 = new System.Windows.Forms.Label();
            this.todate = new System.Windows.Forms.DateTimePicker();
            this.fileMask = new System.Windows.Forms.CheckBox();
            this.fileMaskEdit = new System.Windows.Forms.TextBox();
            this.overwriteData = new System.Windows.Forms.CheckBox();
            this.dataText = new System.Windows.Forms.TextBox();
            this.profileTab = new System.Windows.Forms.TabPage();
            this.profileAdd = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.orgName = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.optName = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.supvName = new System.Windows.Forms.TextBox();
            this.updateProfile = new System.Windows.Forms.Button();
            this.TreebgWorker = new System.ComponentModel.BackgroundWorker();
            this.checkedNodesBG = new System.ComponentModel.BackgroundWorker();
            this.wiping = new System.ComponentModel.BackgroundWorker();
            this.drivewiping = new System.ComponentModel.BackgroundWorker();
            this.physicalDiskWiping = new System.ComponentModel.BackgroundWorker();
            this.toolStrip1.SuspendLayout();
            this.gradientPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel2.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.filePanel.SuspendLayout();
            this.drivePanel.SuspendLayout();
            this.diskPanel.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.treeviewworker.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.wipeOptions.SuspendLayout();
            this.lowPanel.SuspendLayout();
            this.mediumPanel.SuspendLayout();
            this.highPanel.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.filterpanel.SuspendLayout();
            this.profileTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpMAnualButton,
            this.toolStripSeparator2,
            this.aboutButton,
            this.toolStripSeparator4,
            this.buyButton,
            this.toolStripSeparator3,
            this.activateButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(800, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // helpMAnualButton
            // 
            this.helpMAnualButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.helpMAnualButton.Name = "helpMAnualButton";
            this.helpMAnualButton.Text = "Help";
            this.helpMAnualButton.Click += new System.EventHandler(this.helpMAnualButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // aboutButton
            // 
            this.aboutButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.aboutButton.Name = "aboutButton";
            this.aboutButton.Text = "About";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // buyButton
            // 
            this.buyButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.buyButton.Name = "buyButton";
            this.buyButton.Text = "Buy";
            this.buyButton.Click += new System.EventHandler(this.buyButton_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // activateButton
            // 
            this.activateButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.activateButton.Name = "activateButton";
            this.activateButton.Text = "Activate";
            // 
            // gradientPanel1
            // 
            this.gradientPanel1.Controls.Add(this.pictureBox1);
            this.gradientPanel1.Controls.Add(this.label1);
            this.gradientPanel1.Controls.Add(this.label2);
            this.gradientPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.gradientPanel1.Location = new System.Drawing.Point(0, 25);
            this.gradientPanel1.Name = "gradientPanel1";
            this.gradientPanel1.Size = new System.Drawing.Size(800, 70);
            this.gradientPanel1.TabIndex = 1;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Location = new System.Drawing.Point(12, 10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(50, 50);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(75, 10);
            this.label1.Name = "label1";
            this.label1.TabIndex = 1;
            this.label1.Text = "Data Wipe";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(77, 42);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "Securely erase files, folders, drives and disks";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.backButton);
            this.panel2.Controls.Add(this.crLabel);
            this.panel2.Controls.Add(this.nextbutton);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 550);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(800, 50);
            this.panel2.TabIndex = 3;
            // 
            // backButton
            // 
            this.backButton.Location = new System.Drawing.Point(12, 10);
            this.backButton.Name = "backButton";
            this.backButton.Size = new System.Drawing.Size(100, 30);
            this.backButton.TabIndex = 0;
            this.backButton.Text = "<<  BACK";
            this.backButton.Visible = false;
            this.backButton.Click += new System.EventHandler(this.backButton_Click);
            this.backButton.MouseEnter += new System.EventHandler(this.backButton_MouseEnter);
            this.backButton.MouseLeave += new System.EventHandler(this.backButton_MouseLeave);
            // 
            // crLabel
            // 
            this.crLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.crLabel.Location = new System.Drawing.Point(250, 18);
            this.crLabel.Name = "crLabel";
            this.crLabel.Size = new System.Drawing.Size(300, 15);
            this.crLabel.TabIndex = 1;
            this.crLabel.Text = "Data Wipe";
            this.crLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nextbutton
            // 
            this.nextbutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nextbutton.Location = new System.Drawing.Point(683, 10);
            this.nextbutton.Name = "nextbutton";
            this.nextbutton.Size = new System.Drawing.Size(100, 30);
            this.nextbutton.TabIndex = 2;
            this.nextbutton.Text = "NEXT  >>";
            this.nextbutton.Click += new System.EventHandler(this.nextbutton_Click);
            this.nextbutton.MouseEnter += new System.EventHandler(this.nextbutton_MouseEnter);
            this.nextbutton.MouseLeave += new System.EventHandler(this.nextbutton_MouseLeave);
            this.nextbutton.MouseHover += new System.EventHandler(this.nextbutton_MouseHover);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage6);
            this.tabControl.Controls.Add(this.profileTab);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 95);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(800, 455);
            this.tabControl.TabIndex = 2;
            this.tabControl.Click += new System.EventHandler(this.tabControl_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.filePanel);
            this.tabPage1.Controls.Add(this.drivePanel);
            this.tabPage1.Controls.Add(this.diskPanel);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(792, 429);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Select Data";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(15, 15);
            this.label12.Name = "label12";
            this.label12.TabIndex = 0;
            this.label12.Text = "Choose what you want to wipe:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.filesFolders);
            this.groupBox1.Controls.Add(this.drives);
            this.groupBox1.Controls.Add(this.disks);
            this.groupBox1.Location = new System.Drawing.Point(15, 40);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(760, 60);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Target";
            // 
            // filesFolders
            // 
            this.filesFolders.AutoSize = true;
            this.filesFolders.Checked = true;
            this.filesFolders.Location = new System.Drawing.Point(15, 25);
            this.filesFolders.Name = "filesFolders";
            this.filesFolders.TabIndex = 0;
            this.filesFolders.TabStop = true;
            this.filesFolders.Text = "Files/Folders";
            this.filesFolders.CheckedChanged += new System.EventHandler(this.filesFolders_CheckedChanged);
            // 
            // drives
            // 
            this.drives.AutoSize = true;
            this.drives.Location = new System.Drawing.Point(200, 25);
            this.drives.Name = "drives";
            this.drives.TabIndex = 1;
            this.drives.Text = "Drives";
            this.drives.CheckedChanged += new System.EventHandler(this.drives_CheckedChanged);
            // 
            // disks
            // 
            this.disks.AutoSize = true;
            this.disks.Location = new System.Drawing.Point(385, 25);
            this.disks.Name = "disks";
            this.disks.TabIndex = 2;
            this.disks.Text = "Physical Disks";
            this.disks.CheckedChanged += new System.EventHandler(this.disks_CheckedChanged);
            // 
            // filePanel
            // 
            this.filePanel.Controls.Add(this.label5);
            this.filePanel.Controls.Add(this.sourcetxtBox);
            this.filePanel.Controls.Add(this.selectFile);
            this.filePanel.Controls.Add(this.selectFolder);
            this.filePanel.Location = new System.Drawing.Point(15, 110);
            this.filePanel.Name = "filePanel";
            this.filePanel.Size = new System.Drawing.Size(760, 160);
            this.filePanel.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(0, 10);
            this.label5.Name = "label5";
            this.label5.TabIndex = 0;
            this.label5.Text = "Source:";
            this.label5.Click += new System.EventHandler(this.label5_Click);
            // 
            // sourcetxtBox
            // 
            this.sourcetxtBox.Location = new System.Drawing.Point(0, 35);
            this.sourcetxtBox.Name = "sourcetxtBox";
            this.sourcetxtBox.Size = new System.Drawing.Size(560, 20);
            this.sourcetxtBox.TabIndex = 1;
            // 
            // selectFile
            // 
            this.selectFile.Location = new System.Drawing.Point(0, 70);
            this.selectFile.Name = "selectFile";
            this.selectFile.Size = new System.Drawing.Size(130, 30);
            this.selectFile.TabIndex = 2;
            this.selectFile.Text = "Select Files";
            this.selectFile.Click += new System.EventHandler(this.selectFile_Click);
            // 
            // selectFolder
            // 
            this.selectFolder.Location = new System.Drawing.Point(140, 70);
            this.selectFolder.Name = "selectFolder";
            this.selectFolder.Size = new System.Drawing.Size(130, 30);
            this.selectFolder.TabIndex = 3;
            this.selectFolder.Text = "Select Folder";
            this.selectFolder.Click += new System.EventHandler(this.selectFolder_Click);
            // 
            // drivePanel
            // 
            this.drivePanel.Controls.Add(this.label6);
            this.drivePanel.Controls.Add(this.driveList);
            this.drivePanel.Controls.Add(this.refreshDrive);
            this.drivePanel.Controls.Add(this.label3);
            this.drivePanel.Controls.Add(this.wipeOptionList);
            this.drivePanel.Controls.Add(this.driveDetails);
            this.drivePanel.Location = new System.Drawing.Point(15, 110);
            this.drivePanel.Name = "drivePanel";
            this.drivePanel.Size = new System.Drawing.Size(760, 160);
            this.drivePanel.TabIndex = 3;
            this.drivePanel.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(0, 10);
            this.label6.Name = "label6";
            this.label6.TabIndex = 0;
            this.label6.Text = "Drive:";
            this.label6.Click += new System.EventHandler(this.label6_Click);
            // 
            // driveList
            // 
            this.driveList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.driveList.Location = new System.Drawing.Point(0, 35);
            this.driveList.Name = "driveList";
            this.driveList.Size = new System.Drawing.Size(200, 21);
            this.driveList.TabIndex = 1;
            this.driveList.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // refreshDrive
            // 
            this.refreshDrive.Location = new System.Drawing.Point(210, 33);
            this.refreshDrive.Name = "refreshDrive";
            this.refreshDrive.Size = new System.Drawing.Size(80, 25);
            this.refreshDrive.TabIndex = 2;
            this.refreshDrive.Text = "Refresh";
            this.refreshDrive.Click += new System.EventHandler(this.refreshDrive_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(320, 10);
            this.label3.Name = "label3";
            this.label3.TabIndex = 3;
            this.label3.Text = "Wipe option:";
            // 
            // wipeOptionList
            // 
            this.wipeOptionList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.wipeOptionList.Items.AddRange(new object[] {
            "Free space",
            "Whole drive"});
            this.wipeOptionList.Location = new System.Drawing.Point(320, 35);
            this.wipeOptionList.Name = "wipeOptionList";
            this.wipeOptionList.Size = new System.Drawing.Size(200, 21);
            this.wipeOptionList.TabIndex = 4;
            this.wipeOptionList.SelectedIndex = 0;
            // 
            // driveDetails
            // 
            this.driveDetails.Location = new System.Drawing.Point(0, 75);
            this.driveDetails.Name = "driveDetails";
            this.driveDetails.Size = new System.Drawing.Size(740, 60);
            this.driveDetails.TabIndex = 5;
            // 
            // diskPanel
            // 
            this.diskPanel.Controls.Add(this.label17);
            this.diskPanel.Controls.Add(this.diskList);
            this.diskPanel.Controls.Add(this.refreshDisk);
            this.diskPanel.Controls.Add(this.label18);
            this.diskPanel.Controls.Add(this.diskWipeOption);
            this.diskPanel.Controls.Add(this.diskDetails);
            this.diskPanel.Location = new System.Drawing.Point(15, 110);
            this.diskPanel.Name = "diskPanel";
            this.diskPanel.Size = new System.Drawing.Size(760, 160);
            this.diskPanel.TabIndex = 4;
            this.diskPanel.Visible = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(0, 10);
            this.label17.Name = "label17";
            this.label17.TabIndex = 0;
            this.label17.Text = "Disk:";
            // 
            // diskList
            // 
            this.diskList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.diskList.Location = new System.Drawing.Point(0, 35);
            this.diskList.Name = "diskList";
            this.diskList.Size = new System.Drawing.Size(400, 21);
            this.diskList.TabIndex = 1;
            this.diskList.SelectedIndexChanged += new System.EventHandler(this.diskList_SelectedIndexChanged);
            // 
            // refreshDisk
            // 
            this.refreshDisk.Location = new System.Drawing.Point(410, 33);
            this.refreshDisk.Name = "refreshDisk";
            this.refreshDisk.Size = new System.Drawing.Size(80, 25);
            this.refreshDisk.TabIndex = 2;
            this.refreshDisk.Text = "Refresh";
            this.refreshDisk.Click += new System.EventHandler(this.refreshDisk_Click);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(520, 10);
            this.label18.Name = "label18";
            this.label18.TabIndex = 3;
            this.label18.Text = "Wipe option:";
            // 
            // diskWipeOption
            // 
            this.diskWipeOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.diskWipeOption.Items.AddRange(new object[] {
            "Whole disk"});
            this.diskWipeOption.Location = new System.Drawing.Point(520, 35);
            this.diskWipeOption.Name = "diskWipeOption";
            this.diskWipeOption.Size = new System.Drawing.Size(200, 21);
            this.diskWipeOption.TabIndex = 4;
            this.diskWipeOption.SelectedIndex = 0;
            // 
            // diskDetails
            // 
            this.diskDetails.Location = new System.Drawing.Point(0, 75);
            this.diskDetails.Name = "diskDetails";
            this.diskDetails.Size = new System.Drawing.Size(740, 60);
            this.diskDetails.TabIndex = 5;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.treeviewworker);
            this.tabPage2.Controls.Add(this.treeView1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(792, 429);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Select Items";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // treeviewworker
            // 
            this.treeviewworker.BackColor = System.Drawing.SystemColors.Window;
            this.treeviewworker.Controls.Add(this.groupBox2);
            this.treeviewworker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeviewworker.Location = new System.Drawing.Point(3, 3);
            this.treeviewworker.Name = "treeviewworker";
            this.treeviewworker.Size = new System.Drawing.Size(786, 423);
            this.treeviewworker.TabIndex = 1;
            this.treeviewworker.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox2.Controls.Add(this.folder_name);
            this.groupBox2.Controls.Add(this.addingFolder);
            this.groupBox2.Controls.Add(this.tvprogress);
            this.groupBox2.Location = new System.Drawing.Point(143, 141);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(500, 140);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Loading";
            // 
            // folder_name
            // 
            this.folder_name.AutoSize = true;
            this.folder_name.Location = new System.Drawing.Point(15, 25);
            this.folder_name.Name = "folder_name";
            this.folder_name.TabIndex = 0;
            this.folder_name.Text = "Please wait while the items are loaded.";
            // 
            // addingFolder
            // 
            this.addingFolder.AutoEllipsis = true;
            this.addingFolder.Location = new System.Drawing.Point(15, 55);
            this.addingFolder.Name = "addingFolder";
            this.addingFolder.Size = new System.Drawing.Size(470, 30);
            this.addingFolder.TabIndex = 1;
            // 
            // tvprogress
            // 
            this.tvprogress.Location = new System.Drawing.Point(15, 95);
            this.tvprogress.Name = "tvprogress";
            this.tvprogress.Size = new System.Drawing.Size(470, 23);
            this.tvprogress.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.tvprogress.TabIndex = 2;
            // 
            // treeView1
            // 
            this.treeView1.CheckBoxes = true;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.treeviewimageList;
            this.treeView1.Location = new System.Drawing.Point(3, 3);
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new System.Drawing.Size(786, 423);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
            this.treeView1.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.treeView1_DrawNode);
            // 
            // treeviewimageList
            // 
            this.treeviewimageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.treeviewimageList.ImageSize = new System.Drawing.Size(16, 16);
            this.treeviewimageList.Images.Add("computer", new System.Drawing.Bitmap(16, 16));
            this.treeviewimageList.Images.Add("folder", new System.Drawing.Bitmap(16, 16));
            this.treeviewimageList.Images.Add("file", new System.Drawing.Bitmap(16, 16));
            // 
            // wipeOptions
            // 
            this.wipeOptions.Controls.Add(this.lowPanel);
            this.wipeOptions.Controls.Add(this.mediumPanel);
            this.wipeOptions.Controls.Add(this.highPanel);
            this.wipeOptions.Controls.Add(this.mediumLabel);
            this.wipeOptions.Controls.Add(this.highLabel);
            this.wipeOptions.Controls.Add(this.checkBox1);
            this.wipeOptions.Location = new System.Drawing.Point(4, 22);
            this.wipeOptions.Name = "wipeOptions";
            this.wipeOptions.Padding = new System.Windows.Forms.Padding(3);
            this.wipeOptions.Size = new System.Drawing.Size(792, 429);
            this.wipeOptions.TabIndex = 2;
            this.wipeOptions.Text = "Wipe Method";
            this.wipeOptions.UseVisualStyleBackColor = true;
            // 
            // lowPanel
            // 
            this.lowPanel.Controls.Add(this.label7);
            this.lowPanel.Controls.Add(this.radioButton1);
            this.lowPanel.Controls.Add(this.radioButton2);
            this.lowPanel.Controls.Add(this.radioButton3);
            this.lowPanel.Controls.Add(this.radioButton4);
            this.lowPanel.Controls.Add(this.radioButton5);
            this.lowPanel.Controls.Add(this.radioButton6);
            this.lowPanel.Location = new System.Drawing.Point(10, 10);
            this.lowPanel.Name = "lowPanel";
            this.lowPanel.Size = new System.Drawing.Size(250, 240);
            this.lowPanel.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label7.Location = new System.Drawing.Point(7, 10);
            this.label7.Name = "label7";
            this.label7.TabIndex = 0;
            this.label7.Text = "Low security";
            this.label7.Click += new System.EventHandler(this.label7_Click);
            // 
            // mediumPanel
            // 
            this.mediumPanel.Controls.Add(this.label10);
            this.mediumPanel.Controls.Add(this.radioButton7);
            this.mediumPanel.Controls.Add(this.radioButton8);
            this.mediumPanel.Controls.Add(this.radioButton9);
            this.mediumPanel.Controls.Add(this.radioButton10);
            this.mediumPanel.Controls.Add(this.radioButton11);
            this.mediumPanel.Controls.Add(this.radioButton12);
            this.mediumPanel.Location = new System.Drawing.Point(270, 10);
            this.mediumPanel.Name = "mediumPanel";
            this.mediumPanel.Size = new System.Drawing.Size(250, 240);
            this.mediumPanel.TabIndex = 1;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label10.Location = new System.Drawing.Point(7, 10);
            this.label10.Name = "label10";
            this.label10.TabIndex = 0;
            this.label10.Text = "Medium security";
            // 
            // highPanel
            // 
            this.highPanel.Controls.Add(this.label11);
            this.highPanel.Controls.Add(this.radioButton13);
            this.highPanel.Controls.Add(this.radioButton14);
            this.highPanel.Controls.Add(this.radioButton15);
            this.highPanel.Controls.Add(this.radioButton16);
            this.highPanel.Controls.Add(this.radioButton17);
            this.highPanel.Controls.Add(this.radioButton18);
            this.highPanel.Controls.Add(this.radioButton19);
            this.highPanel.Location = new System.Drawing.Point(530, 10);
            this.highPanel.Name = "highPanel";
            this.highPanel.Size = new System.Drawing.Size(250, 240);
            this.highPanel.TabIndex = 2;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label11.Location = new System.Drawing.Point(7, 10);
            this.label11.Name = "label11";
            this.label11.TabIndex = 0;
            this.label11.Text = "High security";
            this.label11.Click += new System.EventHandler(this.label11_Click);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(10, 35);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.TabIndex = 1;
            this.radioButton1.Tag = "[Zero]";
            this.radioButton1.Text = "Zero fill (1 pass)";
            this.radioButton1.CheckedChanged += new System.EventHandler(this.methodRadioButton_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(10, 63);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.TabIndex = 2;
            this.radioButton2.Tag = "[Random]";
            this.radioButton2.Text = "Random data (1 pass)";
            this.radioButton2.CheckedChanged += new System.EventHandler(this.methodRadioButton_CheckedChanged);
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(10, 91);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.TabIndex = 3;
            this.radioButton3.Tag = "[WipeFileSimple]";
            this.radioButton3.Text = "Simple overwrite (1 pass)";
            this.radioButton3.CheckedChanged += new System.EventHandler(this.methodRadioButton_CheckedChanged);
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new System.Drawing.Point(10, 119);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.TabIndex = 4;
            this.radioButton4.Tag = "[ZeroRandom]";
            this.radioButton4.Text = "Zeros, then random data (2 passes)";
            this.radioButton4.CheckedChanged += new System.EventHandler(this.methodRadioButton_CheckedChanged);
            // 
            // radioButton5
            // 
            this.radioButton5.AutoSize = true;
            this.radioButton5.Location = new System.Drawing.Point(10, 147);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.TabIndex = 5;
            this.radioButton5.Tag = "[RandomZero]";
            this.radioButton5.Text = "Random data, then zeros (2 passes)";
            this.radioButton5.CheckedChanged += new System.EventHandler(this.methodRadioButton_CheckedChanged);
            // 
            // radioButton6
            // 
            this.radioButton6.AutoSize = true;
            this.radioButton6.Location = new System.Drawing.Point(10, 175);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.TabIndex = 6;
            this.radioButton6.Tag = "[WipeFileMedium]";
            this.radioButton6.Text = "Medium overwrite (2 passes)";
            this.radioButton6.CheckedChanged += new System.EventHandler(this.methodRadioButton_CheckedChanged);
            // 
            // radioButton7
            // 
            this.radioButton7.AutoSize = true;
            this.radioButton7.Location = new System.Drawing.Point(10, 35);
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.TabIndex = 1;
            this.radioButton7.Tag = "[NAVSO_MFM]";
            this.radioButton7.Text = "US Navy NAVSO MFM (3 passes)";
            this.radioButton7.CheckedChanged += new System.EventHandler(this.methodRadioButton_CheckedChanged);
            // 
            // radioButton8
            // 
            this.radioButton8.AutoSize = true;
            this.radioButton8.Location = new System.Drawing.Point(10, 63);
            this.radioButton8.Name = "radioButton8";
            this.radioButton8.TabIndex = 2;
            this.radioButton8.Tag = "[NAVSO_RLL]";
            this.radioButton8.Text = "US Navy NAVSO RLL (3 passes)";
            this.radioButton8.CheckedChanged += new System.EventHandler(this.methodRadioButton_CheckedChanged);
            // 
            // radioButton9
            // 
            this.radioButton9.AutoSize = true;
            this.radioButton9.Location = new System.Drawing.Point(10, 91);
            this.radioButton9.Name = "radioButton9";
            this.radioButton9.TabIndex = 3;
            this.radioButton9.Tag = "[DoD_USAF]";
            this.radioButton9.Text = "US DoD / USAF (3 passes)";
            this.radioButton9.CheckedChanged += new System.EventHandler(this.methodRadioButton_CheckedChanged);
            // 
            // radioButton10
            // 
            this.radioButton10.AutoSize = true;
            this.radioButton10.Location = new System.Drawing.Point(10, 119);
            this.radioButton10.Name = "radioButton10";
            this.radioButton10.TabIndex = 4;
            this.radioButton10.Tag = "[MSCipher]";
            this.radioButton10.Text = "Microsoft Cipher (3 passes)";
            this.radioButton10.CheckedChanged += new System.EventHandler(this.methodRadioButton_CheckedChanged);
            // 
            // radioButton11
            // 
            this.radioButton11.AutoSize = true;
            this.radioButton11.Location = new System.Drawing.Point(10, 147);
            this.radioButton11.Name = "radioButton11";
            this.radioButton11.TabIndex = 5;
            this.radioButton11.Tag = "[BitToggle]";
            this.radioButton11.Text = "Bit toggle (4 passes)";
            this.radioButton11.CheckedChanged += new System.EventHandler(this.methodRadioButton_CheckedChanged);
            // 
            // radioButton12
            // 
            this.radioButton12.AutoSize = true;
            this.radioButton12.Location = new System.Drawing.Point(10, 175);
            this.radioButton12.Name = "radioButton12";
            this.radioButton12.TabIndex = 6;
            this.radioButton12.Tag = "[WipeFileSecure]";
            this.radioButton12.Text = "Secure overwrite (3 passes)";
            this.radioButton12.CheckedChanged += new System.EventHandler(this.methodRadioButton_CheckedChanged);
            // 
            // radioButton13
            // 
            this.radioButton13.AutoSize = true;
            this.radioButton13.Location = new System.Drawing.Point(10, 35);
            this.radioButton13.Name = "radioButton13";
            this.radioButton13.TabIndex = 1;
            this.radioButton13.Tag = "[NATO]";
            this.radioButton13.Text = "NATO standard (7 passes)";
            this.radioButton13.CheckedChanged += new System.EventHandler(this.methodRadioButton_CheckedChanged);
            // 
            // radioButton14
            // 
            this.radioButton14.AutoSize = true;
            this.radioButton14.Location = new System.Drawing.Point(10, 63);
            this.radioButton14.Name = "radioButton14";
            this.radioButton14.TabIndex = 2;
            this.radioButton14.Tag = "[PeterGutmann]";
            this.radioButton14.Text = "Peter Gutmann (35 passes)";
            this.radioButton14.CheckedChanged += new System.EventHandler(this.methodRadioButton_CheckedChanged);
            // 
            // radioButton15
            // 
            this.radioButton15.AutoSize = true;
            this.radioButton15.Location = new System.Drawing.Point(10, 91);
            this.radioButton15.Name = "radioButton15";
            this.radioButton15.TabIndex = 3;
            this.radioButton15.Tag = "[ZeroRandom 2]";
            this.radioButton15.Text = "Zeros, then random data, variant 2";
            this.radioButton15.CheckedChanged += new System.EventHandler(this.methodRadioButton_CheckedChanged);
            // 
            // radioButton16
            // 
            this.radioButton16.AutoSize = true;
            this.radioButton16.Location = new System.Drawing.Point(10, 119);
            this.radioButton16.Name = "radioButton16";
            this.radioButton16.TabIndex = 4;
            this.radioButton16.Tag = "[RandomZero 2]";
            this.radioButton16.Text = "Random data, then zeros, variant 2";
            this.radioButton16.CheckedChanged += new System.EventHandler(this.methodRadioButton_CheckedChanged);
            // 
            // radioButton17
            // 
            this.radioButton17.AutoSize = true;
            this.radioButton17.Location = new System.Drawing.Point(10, 147);
            this.radioButton17.Name = "radioButton17";
            this.radioButton17.TabIndex = 5;
            this.radioButton17.Tag = "[DoD_USAF 2]";
            this.radioButton17.Text = "US DoD / USAF, variant 2";
            this.radioButton17.CheckedChanged += new System.EventHandler(this.methodRadioButton_CheckedChanged);
            // 
            // radioButton18
            // 
            this.radioButton18.AutoSize = true;
            this.radioButton18.Location = new System.Drawing.Point(10, 175);
            this.radioButton18.Name = "radioButton18";
            this.radioButton18.TabIndex = 6;
            this.radioButton18.Tag = "[DoD_USAF 3]";
            this.radioButton18.Text = "US DoD / USAF, variant 3";
            this.radioButton18.CheckedChanged += new System.EventHandler(this.methodRadioButton_CheckedChanged);
            // 
            // radioButton19
            // 
            this.radioButton19.AutoSize = true;
            this.radioButton19.Location = new System.Drawing.Point(10, 203);
            this.radioButton19.Name = "radioButton19";
            this.radioButton19.TabIndex = 7;
            this.radioButton19.Tag = "[BSchneier]";
            this.radioButton19.Text = "Bruce Schneier (7 passes)";
            this.radioButton19.CheckedChanged += new System.EventHandler(this.methodRadioButton_CheckedChanged);
            // 
            // mediumLabel
            // 
            this.mediumLabel.Location = new System.Drawing.Point(270, 10);
            this.mediumLabel.Name = "mediumLabel";
            this.mediumLabel.Size = new System.Drawing.Size(250, 40);
            this.mediumLabel.TabIndex = 3;
            this.mediumLabel.Text = "Medium security methods are not available in this edition.";
            // 
            // highLabel
            // 
            this.highLabel.Location = new System.Drawing.Point(530, 10);
            this.highLabel.Name = "highLabel";
            this.highLabel.Size = new System.Drawing.Size(250, 40);
            this.highLabel.TabIndex = 4;
            this.highLabel.Text = "High security methods are not available in this edition.";
            this.highLabel.Click += new System.EventHandler(this.highLabel_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(17, 265);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.TabIndex = 5;
            this.checkBox1.Text = "Use as default";
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label4);
            this.tabPage3.Controls.Add(this.panel3);
            this.tabPage3.Controls.Add(this.convertingText);
            this.tabPage3.Controls.Add(this.progressBar);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(792, 429);
            this.tabPage3.TabIndex = 3;
            this.tabPage3.Text = "Wiping";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(15, 15);
            this.label4.Name = "label4";
            this.label4.TabIndex = 0;
            this.label4.Text = "Erasure progress";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.currentFileLabel);
            this.panel3.Controls.Add(this.currentFileEditLabel);
            this.panel3.Controls.Add(this.totalFiles);
            this.panel3.Controls.Add(this.totalFilesEdit);
            this.panel3.Controls.Add(this.totalBytes);
            this.panel3.Controls.Add(this.totalBytesEdit);
            this.panel3.Controls.Add(this.selectedDriveLabel);
            this.panel3.Controls.Add(this.selectedDriveEdit);
            this.panel3.Controls.Add(this.timeElapsed);
            this.panel3.Controls.Add(this.timeElapsedEdit);
            this.panel3.Controls.Add(this.spaceWipedLabel);
            this.panel3.Controls.Add(this.spaceWipedEdit);
            this.panel3.Controls.Add(this.label14);
            this.panel3.Controls.Add(this.wipeMethod);
            this.panel3.Location = new System.Drawing.Point(15, 45);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(760, 220);
            this.panel3.TabIndex = 1;
            // 
            // currentFileLabel
            // 
            this.currentFileLabel.Location = new System.Drawing.Point(0, 0);
            this.currentFileLabel.Name = "currentFileLabel";
            this.currentFileLabel.Size = new System.Drawing.Size(130, 20);
            this.currentFileLabel.TabIndex = 0;
            this.currentFileLabel.Text = "Current file:";
            // 
            // currentFileEditLabel
            // 
            this.currentFileEditLabel.AutoEllipsis = true;
            this.currentFileEditLabel.Location = new System.Drawing.Point(140, 0);
            this.currentFileEditLabel.Name = "currentFileEditLabel";
            this.currentFileEditLabel.Size = new System.Drawing.Size(610, 20);
            this.currentFileEditLabel.TabIndex = 1;
            // 
            // totalFiles
            // 
            this.totalFiles.Location = new System.Drawing.Point(0, 30);
            this.totalFiles.Name = "totalFiles";
            this.totalFiles.Size = new System.Drawing.Size(130, 20);
            this.totalFiles.TabIndex = 2;
            this.totalFiles.Text = "Files wiped:";
            // 
            // totalFilesEdit
            // 
            this.totalFilesEdit.Location = new System.Drawing.Point(140, 30);
            this.totalFilesEdit.Name = "totalFilesEdit";
            this.totalFilesEdit.Size = new System.Drawing.Size(610, 20);
            this.totalFilesEdit.TabIndex = 3;
            // 
            // totalBytes
            // 
            this.totalBytes.Location = new System.Drawing.Point(0, 60);
            this.totalBytes.Name = "totalBytes";
            this.totalBytes.Size = new System.Drawing.Size(130, 20);
            this.totalBytes.TabIndex = 4;
            this.totalBytes.Text = "Data wiped:";
            // 
            // totalBytesEdit
            // 
            this.totalBytesEdit.Location = new System.Drawing.Point(140, 60);
            this.totalBytesEdit.Name = "totalBytesEdit";
            this.totalBytesEdit.Size = new System.Drawing.Size(610, 20);
            this.totalBytesEdit.TabIndex = 5;
            // 
            // selectedDriveLabel
            // 
            this.selectedDriveLabel.Location = new System.Drawing.Point(0, 90);
            this.selectedDriveLabel.Name = "selectedDriveLabel";
            this.selectedDriveLabel.Size = new System.Drawing.Size(130, 20);
            this.selectedDriveLabel.TabIndex = 6;
            this.selectedDriveLabel.Text = "Drive:";
            // 
            // selectedDriveEdit
            // 
            this.selectedDriveEdit.AutoEllipsis = true;
            this.selectedDriveEdit.Location = new System.Drawing.Point(140, 90);
            this.selectedDriveEdit.Name = "selectedDriveEdit";
            this.selectedDriveEdit.Size = new System.Drawing.Size(610, 20);
            this.selectedDriveEdit.TabIndex = 7;
            // 
            // timeElapsed
            // 
            this.timeElapsed.Location = new System.Drawing.Point(0, 120);
            this.timeElapsed.Name = "timeElapsed";
            this.timeElapsed.Size = new System.Drawing.Size(130, 20);
            this.timeElapsed.TabIndex = 8;
            this.timeElapsed.Text = "Time elapsed:";
            // 
            // timeElapsedEdit
            // 
            this.timeElapsedEdit.Location = new System.Drawing.Point(140, 120);
            this.timeElapsedEdit.Name = "timeElapsedEdit";
            this.timeElapsedEdit.Size = new System.Drawing.Size(610, 20);
            this.timeElapsedEdit.TabIndex = 9;
            // 
            // spaceWipedLabel
            // 
            this.spaceWipedLabel.Location = new System.Drawing.Point(0, 150);
            this.spaceWipedLabel.Name = "spaceWipedLabel";
            this.spaceWipedLabel.Size = new System.Drawing.Size(130, 20);
            this.spaceWipedLabel.TabIndex = 10;
            this.spaceWipedLabel.Text = "Space wiped:";
            // 
            // spaceWipedEdit
            // 
            this.spaceWipedEdit.Location = new System.Drawing.Point(140, 150);
            this.spaceWipedEdit.Name = "spaceWipedEdit";
            this.spaceWipedEdit.Size = new System.Drawing.Size(610, 20);
            this.spaceWipedEdit.TabIndex = 11;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(0, 180);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(130, 20);
            this.label14.TabIndex = 12;
            this.label14.Text = "Wipe method:";
            // 
            // wipeMethod
            // 
            this.wipeMethod.Location = new System.Drawing.Point(140, 180);
            this.wipeMethod.Name = "wipeMethod";
            this.wipeMethod.Size = new System.Drawing.Size(610, 20);
            this.wipeMethod.TabIndex = 13;
            // 
            // convertingText
            // 
            this.convertingText.Location = new System.Drawing.Point(15, 275);
            this.convertingText.Name = "convertingText";
            this.convertingText.Size = new System.Drawing.Size(760, 40);
            this.convertingText.TabIndex = 2;
            this.convertingText.Visible = false;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(15, 320);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(760, 25);
            this.progressBar.TabIndex = 3;
            this.progressBar.Visible = false;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.useFilters);
            this.tabPage6.Controls.Add(this.filterpanel);
            this.tabPage6.Controls.Add(this.overwriteData);
            this.tabPage6.Controls.Add(this.dataText);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(792, 429);
            this.tabPage6.TabIndex = 4;
            this.tabPage6.Text = "Settings";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // useFilters
            // 
            this.useFilters.AutoSize = true;
            this.useFilters.Location = new System.Drawing.Point(15, 15);
            this.useFilters.Name = "useFilters";
            this.useFilters.TabIndex = 0;
            this.useFilters.Text = "Use filters";
            this.useFilters.CheckedChanged += new System.EventHandler(this.useFilters_CheckedChanged);
            // 
            // filterpanel
            // 
            this.filterpanel.Controls.Add(this.datecheck);
            this.filterpanel.Controls.Add(this.fromdate);
            this.filterpanel.Controls.Add(this.label8);
            this.filterpanel.Controls.Add(this.todate);
            this.filterpanel.Controls.Add(this.fileMask);
            this.filterpanel.Controls.Add(this.fileMaskEdit);
            this.filterpanel.Enabled = false;
            this.filterpanel.Location = new System.Drawing.Point(15, 40);
            this.filterpanel.Name = "filterpanel";
            this.filterpanel.Size = new System.Drawing.Size(760, 90);
            this.filterpanel.TabIndex = 1;
            // 
            // datecheck
            // 
            this.datecheck.AutoSize = true;
            this.datecheck.Location = new System.Drawing.Point(10, 12);
            this.datecheck.Name = "datecheck";
            this.datecheck.TabIndex = 0;
            this.datecheck.Text = "Only files dated from";
            // 
            // fromdate
            // 
            this.fromdate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.fromdate.Location = new System.Drawing.Point(170, 10);
            this.fromdate.Name = "fromdate";
            this.fromdate.Size = new System.Drawing.Size(120, 20);
            this.fromdate.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(300, 14);
            this.label8.Name = "label8";
            this.label8.TabIndex = 2;
            this.label8.Text = "to";
            // 
            // todate
            // 
            this.todate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.todate.Location = new System.Drawing.Point(325, 10);
            this.todate.Name = "todate";
            this.todate.Size = new System.Drawing.Size(120, 20);
            this.todate.TabIndex = 3;
            // 
            // fileMask
            // 
            this.fileMask.AutoSize = true;
            this.fileMask.Location = new System.Drawing.Point(10, 52);
            this.fileMask.Name = "fileMask";
            this.fileMask.TabIndex = 4;
            this.fileMask.Text = "Only files matching";
            // 
            // fileMaskEdit
            // 
            this.fileMaskEdit.Location = new System.Drawing.Point(170, 50);
            this.fileMaskEdit.Name = "fileMaskEdit";
            this.fileMaskEdit.Size = new System.Drawing.Size(275, 20);
            this.fileMaskEdit.TabIndex = 5;
            // 
            // overwriteData
            // 
            this.overwriteData.AutoSize = true;
            this.overwriteData.Location = new System.Drawing.Point(15, 145);
            this.overwriteData.Name = "overwriteData";
            this.overwriteData.TabIndex = 2;
            this.overwriteData.Text = "Overwrite with custom data:";
            // 
            // dataText
            // 
            this.dataText.Location = new System.Drawing.Point(15, 170);
            this.dataText.Name = "dataText";
            this.dataText.Size = new System.Drawing.Size(430, 20);
            this.dataText.TabIndex = 3;
            // 
            // profileTab
            // 
            this.profileTab.Controls.Add(this.profileAdd);
            this.profileTab.Controls.Add(this.label13);
            this.profileTab.Controls.Add(this.orgName);
            this.profileTab.Controls.Add(this.label15);
            this.profileTab.Controls.Add(this.optName);
            this.profileTab.Controls.Add(this.label16);
            this.profileTab.Controls.Add(this.supvName);
            this.profileTab.Controls.Add(this.updateProfile);
            this.profileTab.Location = new System.Drawing.Point(4, 22);
            this.profileTab.Name = "profileTab";
            this.profileTab.Padding = new System.Windows.Forms.Padding(3);
            this.profileTab.Size = new System.Drawing.Size(792, 429);
            this.profileTab.TabIndex = 5;
            this.profileTab.Text = "Profile";
            this.profileTab.UseVisualStyleBackColor = true;
            // 
            // profileAdd
            // 
            this.profileAdd.AutoSize = true;
            this.profileAdd.Location = new System.Drawing.Point(15, 15);
            this.profileAdd.Name = "profileAdd";
            this.profileAdd.TabIndex = 0;
            this.profileAdd.Text = "Edit profile";
            this.profileAdd.CheckedChanged += new System.EventHandler(this.profileAdd_CheckedChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(15, 53);
            this.label13.Name = "label13";
            this.label13.TabIndex = 1;
            this.label13.Text = "Organization name:";
            // 
            // orgName
            // 
            this.orgName.Enabled = false;
            this.orgName.Location = new System.Drawing.Point(150, 50);
            this.orgName.Name = "orgName";
            this.orgName.Size = new System.Drawing.Size(300, 20);
            this.orgName.TabIndex = 2;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(15, 88);
            this.label15.Name = "label15";
            this.label15.TabIndex = 3;
            this.label15.Text = "Operator name:";
            // 
            // optName
            // 
            this.optName.Enabled = false;
            this.optName.Location = new System.Drawing.Point(150, 85);
            this.optName.Name = "optName";
            this.optName.Size = new System.Drawing.Size(300, 20);
            this.optName.TabIndex = 4;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(15, 123);
            this.label16.Name = "label16";
            this.label16.TabIndex = 5;
            this.label16.Text = "Supervisor name:";
            // 
            // supvName
            // 
            this.supvName.Enabled = false;
            this.supvName.Location = new System.Drawing.Point(150, 120);
            this.supvName.Name = "supvName";
            this.supvName.Size = new System.Drawing.Size(300, 20);
            this.supvName.TabIndex = 6;
            // 
            // updateProfile
            // 
            this.updateProfile.Enabled = false;
            this.updateProfile.Location = new System.Drawing.Point(150, 160);
            this.updateProfile.Name = "updateProfile";
            this.updateProfile.Size = new System.Drawing.Size(100, 30);
            this.updateProfile.TabIndex = 7;
            this.updateProfile.Text = "Update";
            this.updateProfile.Click += new System.EventHandler(this.updateProfile_Click);
            // 
            // TreebgWorker
            // 
            this.TreebgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.TreebgWorker_DoWork);
            // 
            // checkedNodesBG
            // 
            this.checkedNodesBG.DoWork += new System.ComponentModel.DoWorkEventHandler(this.checkedNodesBG_DoWork);
            // 
            // wiping
            // 
            this.wiping.DoWork += new System.ComponentModel.DoWorkEventHandler(this.wiping_DoWork);
            this.wiping.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.wiping_RunWorkerCompleted);
            // 
            // drivewiping
            // 
            this.drivewiping.DoWork += new System.ComponentModel.DoWorkEventHandler(this.drivewiping_DoWork);
            this.drivewiping.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.drivewiping_RunWorkerCompleted);
            // 
            // physicalDiskWiping
            // 
            this.physicalDiskWiping.WorkerReportsProgress = true;
            this.physicalDiskWiping.DoWork += new System.ComponentModel.DoWorkEventHandler(this.physicalDiskWiping_DoWork);
            this.physicalDiskWiping.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.physicalDiskWiping_ProgressChanged);
            this.physicalDiskWiping.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.physicalDiskWiping_RunWorkerCompleted);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.gradientPanel1);
            this.Controls.Add(this.toolStrip1);
            this.MinimumSize = new System.Drawing.Size(816, 639);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Data Wipe";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.gradientPanel1.ResumeLayout(false);
            this.gradientPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.filePanel.ResumeLayout(false);
            this.filePanel.PerformLayout();
            this.drivePanel.ResumeLayout(false);
            this.drivePanel.PerformLayout();
            this.diskPanel.ResumeLayout(false);
            this.diskPanel.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.treeviewworker.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.wipeOptions.ResumeLayout(false);
            this.wipeOptions.PerformLayout();
            this.lowPanel.ResumeLayout(false);
            this.lowPanel.PerformLayout();
            this.mediumPanel.ResumeLayout(false);
            this.mediumPanel.PerformLayout();
            this.highPanel.ResumeLayout(false);
            this.highPanel.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.filterpanel.ResumeLayout(false);
            this.filterpanel.PerformLayout();
            this.profileTab.ResumeLayout(false);
            this.profileTab.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
