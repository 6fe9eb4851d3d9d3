/*
 * Main window of a batch converter that decodes FLAC files to WAV with flac.exe and encodes the
 * WAV files to MP3 with lame.exe, reading tags and album art with metaflac.exe. A music folder is
 * scanned into a checkable tree, and checked file nodes become FileProcessEntity objects that
 * Process puts in the SelectedFLACFiles queue. FLAC BackgroundWorkers pop from that queue, decode
 * into the temp folder and report each file. The UI-thread progress handler then moves the file
 * into SelectedLAMEFiles for the LAME workers, which encode it, embed album art and report again;
 * after that report the WAV is deleted. Settings live in an SQLite store that the constructor
 * reads through GetConfigKey and ApplyConfig writes back. The shared queues are guarded by the
 * list locks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Configuration;
using Microsoft.Win32;




namespace FLAC2MP3
{
    public class FLAC2MP3Main : Form
    {
        #region Elements -------------------
        /// <summary>
        /// Container that owns the designer components with lifetimes tied to the form, such as the
        /// image list, tool tip, notify icon and context menus. Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.StatusStrip statusStripBottom;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonOpenMusicFolderTags;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLblMusicPath;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLblSelectedFiles;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLblSelectedFilesTxt;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLblFilesProcessed;
        private System.Windows.Forms.ToolStripButton toolStripDropDownButtonOpenMusicFolder;
        private System.Windows.Forms.ToolStripButton toolStripBtnOpen;
        private System.Windows.Forms.ToolStripButton toolStripBtnOpenTags;
        private System.Windows.Forms.ToolStrip toolStripTop;
        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.TreeView treeViewMusicFolder;
        private System.Windows.Forms.GroupBox groupBxLameParameters;
        private System.Windows.Forms.TextBox textBxLAMEParameters;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.GroupBox groupBxProcess;
        private System.Windows.Forms.Label lblLAMEProcess;
        private System.Windows.Forms.NumericUpDown numericUpDownLAMEProcesses;
        private System.Windows.Forms.Label lblFLACProcess;
        private System.Windows.Forms.NumericUpDown numericUpDownFLACProcesses;
        private System.Windows.Forms.RadioButton radioBtnStructureSource;
        private System.Windows.Forms.RadioButton radioBtnstuctureTag;
        private System.Windows.Forms.GroupBox groupBxOutput;
        private System.Windows.Forms.Button btnSetOutputFolderPath;
        private System.Windows.Forms.Label lblOutputFolderPath;
        private System.Windows.Forms.TextBox textBxOutputFolderPath;
        private System.Windows.Forms.GroupBox groupBxExternalFiles;
        private System.Windows.Forms.Label lblFLACVersionTxt;
        private System.Windows.Forms.Label lblLAMEVersionTxt;
        private System.Windows.Forms.Label lblFLACVersion;
        private System.Windows.Forms.Label lblLAMEVersion;
        private System.Windows.Forms.Button btnSetFLACFolder;
        private System.Windows.Forms.Label lblFLACFolderPath;
        private System.Windows.Forms.TextBox textBxFLACFolderPath;
        private System.Windows.Forms.Button btnLameFolder;
        private System.Windows.Forms.Label lblLameFolderPath;
        private System.Windows.Forms.TextBox textBxLameFolderPath;
        private System.Windows.Forms.CheckBox checkBxAddYearOnAlbum;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorTopMain;
        private System.Windows.Forms.ToolStripButton toolStripBtnAbout;
        public System.Windows.Forms.CheckBox checkBxShowFLACPrompt;
        public System.Windows.Forms.CheckBox checkBxShowLAMEPrompt;
        public System.Windows.Forms.CheckBox checkBxHideThisWindow;
        private System.Windows.Forms.GroupBox groupBxTempFolder;
        private System.Windows.Forms.Button btnSetTempFolderPath;
        private System.Windows.Forms.Label lblTempFolderPath;
        private System.Windows.Forms.TextBox textBxTempFolderPath;
        private System.Windows.Forms.Label lblTempFilesMax;
        private System.Windows.Forms.CheckBox checkBxUseTempMaxLimit;
        private System.Windows.Forms.ToolTip toolTipMain;
        private System.Windows.Forms.TextBox textBxTempSizeMax;
        private UCStorageSize ucStorageSizeTemp;
        private UCStorageSize ucStorageSizeOutput;
        private System.Windows.Forms.Button btnCalculateFromTempDrive;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLblTotalFiles;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLblTotalFilesTxt;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLblSeperator1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLblSeperator2;
        private System.Windows.Forms.CheckBox checkBxShowDropBox;
        public System.Windows.Forms.Button btnProcess;
        public System.Windows.Forms.NotifyIcon notifyIconSystemTray;
        private System.Windows.Forms.CheckBox checkBxStartMinimized;
        public System.Windows.Forms.CheckBox checkBxMinimizeToTray;
        private System.Windows.Forms.CheckBox checkBxIncludeTopFolder;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripMain;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem unSelectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSort;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSortAlphabeticAsc;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSortAlphabeticDesc;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripNotifyIcon;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemShowProgress;
        private System.Windows.Forms.ToolStripButton toolStripButtonChangeLog;
        private System.Windows.Forms.ToolStripButton toolStripButtonDonate;

        /// <summary>
        /// Guards pops from SelectedFLACFiles by the FLAC workers and the FLAC completion check, so
        /// two workers never take the same head entry.
        /// </summary>
        private object flacListLock = new object();
        /// <summary>
        /// Guards SelectedLAMEFiles between the UI-thread decode handler, which appends, and the
        /// LAME workers, which pop. The LAME completion check also takes it.
        /// </summary>
        private object lameListLock = new object();
        private object lameProcessLock = new object();
        /// <summary>
        /// Serializes GetFLACTags, so metaflac tag reads and the export, load and delete of the
        /// temporary album-art file happen for one file at a time.
        /// </summary>
        private object FLACMetaLock = new object();
        /// <summary>
        /// Number of checked file nodes, recounted by CalculateSelectedFileNodes. ReadyToProcess
        /// requires it to be above zero.
        /// </summary>
        private int _selectedFileNodes = 0;
        /// <summary>
        /// Running count of FLAC files found while scanning. It is reset only when an open clears
        /// the tree.
        /// </summary>
        private int _totalFiles = 0;
        /// <summary>
        /// Back colour that ReadyToProcess gives to each input that fails its check.
        /// </summary>
        private Color _errorColor = Color.Orange;
        /// <summary>
        /// Saved drop box location. The value (0,0) means the constructor centres the drop box on
        /// screen instead.
        /// </summary>
        private Point _dropBoxStart = new Point(0, 0);
        /// <summary>
        /// Settings store behind GetConfigKey and SetConfigKey. The constructor creates it before
        /// any setting is read.
        /// </summary>
        private SQLite _database = null;
        /// <summary>
        /// Polled by every worker before it takes a file. While it is true, workers sleep in 10 ms
        /// steps.
        /// </summary>
        private bool _pauseAll;
        private WaitForm _waitForm;
        /// <summary>
        /// True while the window is hidden to the tray. Resize and the tray handlers read it to
        /// decide what to show.
        /// </summary>
        private bool _minimized;
        /// <summary>
        /// True only while the Resize handler hides the window itself. This makes the Resize that
        /// its own WindowState change raises do nothing.
        /// </summary>
        private bool _minimizing;
        /// <summary>
        /// Receives queue and progress updates for the running batch. Process points it at the
        /// ProgressForm that SetControlProgressState creates.
        /// </summary>
        private IProgress _progressControl;
        /// <summary>
        /// Megabytes of WAV output reserved in the temp folder by files popped for decoding and not
        /// yet encoded. It is only changed while the temp limit checkbox is on.
        /// </summary>
        private double _tempSpaceUsed;
        /// <summary>
        /// Temp folder limit in MB, parsed from the max size box.
        /// </summary>
        private double _tempSpaceMax;
        private DropBoxForm _dropBox;
        private ProgressForm _progressForm;
        /// <summary>
        /// Decoded-file count, raised in the UI-thread FLAC progress handler. Process resets it at
        /// the start of each run.
        /// </summary>
        private int _flacFilesProcessed;
        /// <summary>
        /// Files popped for decoding and not yet reported. It is raised in PopSelectedFLACFile
        /// under flacListLock and lowered in the progress handler.
        /// </summary>
        private int _flacFilesInProcess;
        private int _lameFilesProcessed;
        private int _lameFilesInProcess;
        /// <summary>
        /// Every worker created by CreateBackgroundWorker for the current run. Process clears it,
        /// and KillAllBackgroundWorkers walks it.
        /// </summary>
        private List<BackgroundWorkerEntity> _backgroundWorkers;
        private Configuration _config;
        /// <summary>
        /// FIFO queue of files waiting to be decoded.
        /// </summary>
        private List<FileProcessEntity> _selectedFLACFiles;
        /// <summary>
        /// Files checked in the tree. During a run its Count is the total that progress and
        /// completion compare against.
        /// </summary>
        private List<FileProcessEntity> _selectedTreeViewFiles;
        /// <summary>
        /// FIFO queue of decoded files waiting for LAME.
        /// </summary>
        private List<FileProcessEntity> _selectedLAMEFiles;
        private String _lameFilePath;
        private String _flacFilePath;
        private String _metaflacFilePath;
        /// <summary>
        /// Source folder that OpenFLACFolder and folder drops scan into the tree.
        /// </summary>
        private String _flacMusicFolderPath;
        private String _lameParameters;
        private String _outputFolderPath;
        private String _tempFolderPath;
        /// <summary>
        /// True when metaflac.exe sits next to flac.exe. ReadyToProcess requires it.
        /// </summary>
        private bool _metaFLACExist;
        /// <summary>
        /// Set once all files are decoded. It lets idle LAME workers return.
        /// </summary>
        private bool _noMoreJobs;
        /// <summary>
        /// True when the tree was built with tags read from each file. The decode worker then
        /// reuses the node tags instead of reading them again.
        /// </summary>
        private bool _getTagsInTreeView;
        /// <summary>
        /// Hidden log window, toggled from the keyboard in FLAC2MP3Main_KeyDown.
        /// </summary>
        private DebugForm _debugForm;
        #endregion


        #region Windows Form Designer generated code -------------------
        /// <summary>
        /// Standard form dispose: the component container is released only on explicit disposal,
        /// then the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout and event wiring. The image list keys musicFolder, folder, music
        /// and selected are the ImageKey values the tree code uses. Both worker counts are limited
        /// to 1..10, Apply starts disabled, the source-structure radio starts checked, and
        /// KeyPreview lets FLAC2MP3Main_KeyDown see keys before child controls do.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FLAC2MP3Main));
            this.statusStripBottom = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLblMusicPath = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLblSeperator1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLblTotalFiles = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLblTotalFilesTxt = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLblSeperator2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLblSelectedFiles = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLblSelectedFilesTxt = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLblFilesProcessed = new System.Windows.Forms.ToolStripStatusLabel();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.toolStripTop = new System.Windows.Forms.ToolStrip();
            this.toolStripBtnOpen = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnOpenTags = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorTopMain = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonChangeLog = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnAbout = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDonate = new System.Windows.Forms.ToolStripButton();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.treeViewMusicFolder = new System.Windows.Forms.TreeView();
            this.contextMenuStripMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unSelectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSort = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSortAlphabeticAsc = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSortAlphabeticDesc = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBxTempFolder = new System.Windows.Forms.GroupBox();
            this.ucStorageSizeTemp = new UCStorageSize();
            this.btnSetTempFolderPath = new System.Windows.Forms.Button();
            this.lblTempFolderPath = new System.Windows.Forms.Label();
            this.textBxTempFolderPath = new System.Windows.Forms.TextBox();
            this.groupBxLameParameters = new System.Windows.Forms.GroupBox();
            this.textBxLAMEParameters = new System.Windows.Forms.TextBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.groupBxProcess = new System.Windows.Forms.GroupBox();
            this.checkBxIncludeTopFolder = new System.Windows.Forms.CheckBox();
            this.checkBxStartMinimized = new System.Windows.Forms.CheckBox();
            this.checkBxMinimizeToTray = new System.Windows.Forms.CheckBox();
            this.checkBxShowDropBox = new System.Windows.Forms.CheckBox();
            this.btnCalculateFromTempDrive = new System.Windows.Forms.Button();
            this.textBxTempSizeMax = new System.Windows.Forms.TextBox();
            this.checkBxUseTempMaxLimit = new System.Windows.Forms.CheckBox();
            this.lblTempFilesMax = new System.Windows.Forms.Label();
            this.checkBxHideThisWindow = new System.Windows.Forms.CheckBox();
            this.checkBxShowFLACPrompt = new System.Windows.Forms.CheckBox();
            this.checkBxShowLAMEPrompt = new System.Windows.Forms.CheckBox();
            this.checkBxAddYearOnAlbum = new System.Windows.Forms.CheckBox();
            this.lblLAMEProcess = new System.Windows.Forms.Label();
            this.numericUpDownLAMEProcesses = new System.Windows.Forms.NumericUpDown();
            this.lblFLACProcess = new System.Windows.Forms.Label();
            this.numericUpDownFLACProcesses = new System.Windows.Forms.NumericUpDown();
            this.radioBtnStructureSource = new System.Windows.Forms.RadioButton();
            this.btnProcess = new System.Windows.Forms.Button();
            this.radioBtnstuctureTag = new System.Windows.Forms.RadioButton();
            this.groupBxOutput = new System.Windows.Forms.GroupBox();
            this.ucStorageSizeOutput = new UCStorageSize();
            this.btnSetOutputFolderPath = new System.Windows.Forms.Button();
            this.lblOutputFolderPath = new System.Windows.Forms.Label();
            this.textBxOutputFolderPath = new System.Windows.Forms.TextBox();
            this.groupBxExternalFiles = new System.Windows.Forms.GroupBox();
            this.lblFLACVersionTxt = new System.Windows.Forms.Label();
            this.lblLAMEVersionTxt = new System.Windows.Forms.Label();
            this.lblFLACVersion = new System.Windows.Forms.Label();
            this.lblLAMEVersion = new System.Windows.Forms.Label();
            this.btnSetFLACFolder = new System.Windows.Forms.Button();
            this.lblFLACFolderPath = new System.Windows.Forms.Label();
            this.textBxFLACFolderPath = new System.Windows.Forms.TextBox();
            this.btnLameFolder = new System.Windows.Forms.Button();
            this.lblLameFolderPath = new System.Windows.Forms.Label();
            this.textBxLameFolderPath = new System.Windows.Forms.TextBox();
            this.toolTipMain = new System.Windows.Forms.ToolTip(this.components);
            this.notifyIconSystemTray = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStripNotifyIcon = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemShowProgress = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButtonOpenMusicFolder = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButtonOpenMusicFolderTags = new System.Windows.Forms.ToolStripDropDownButton();
            this.statusStripBottom.SuspendLayout();
            this.toolStripTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.contextMenuStripMain.SuspendLayout();
            this.groupBxTempFolder.SuspendLayout();
            this.groupBxLameParameters.SuspendLayout();
            this.groupBxProcess.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLAMEProcesses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFLACProcesses)).BeginInit();
            this.groupBxOutput.SuspendLayout();
            this.groupBxExternalFiles.SuspendLayout();
            this.contextMenuStripNotifyIcon.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStripBottom
            // 
            this.statusStripBottom.BackgroundImage = global::FLAC2MP3.Properties.Resources.TopBar;
            this.statusStripBottom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.statusStripBottom.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLblMusicPath,
            this.toolStripStatusLblSeperator1,
            this.toolStripStatusLblTotalFiles,
            this.toolStripStatusLblTotalFilesTxt,
            this.toolStripStatusLblSeperator2,
            this.toolStripStatusLblSelectedFiles,
            this.toolStripStatusLblSelectedFilesTxt,
            this.toolStripStatusLblFilesProcessed});
            this.statusStripBottom.Location = new System.Drawing.Point(0, 619);
            this.statusStripBottom.Name = "statusStripBottom";
            this.statusStripBottom.Size = new System.Drawing.Size(965, 22);
            this.statusStripBottom.SizingGrip = false;
            this.statusStripBottom.TabIndex = 0;
            // 
            // toolStripStatusLblMusicPath
            // 
            this.toolStripStatusLblMusicPath.ForeColor = System.Drawing.Color.Gainsboro;
            this.toolStripStatusLblMusicPath.Name = "toolStripStatusLblMusicPath";
            this.toolStripStatusLblMusicPath.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStripStatusLblSeperator1
            // 
            this.toolStripStatusLblSeperator1.ForeColor = System.Drawing.Color.Gainsboro;
            this.toolStripStatusLblSeperator1.Name = "toolStripStatusLblSeperator1";
            this.toolStripStatusLblSeperator1.Size = new System.Drawing.Size(10, 17);
            this.toolStripStatusLblSeperator1.Text = "|";
            // 
            // toolStripStatusLblTotalFiles
            // 
            this.toolStripStatusLblTotalFiles.ForeColor = System.Drawing.Color.Gainsboro;
            this.toolStripStatusLblTotalFiles.Name = "toolStripStatusLblTotalFiles";
            this.toolStripStatusLblTotalFiles.Size = new System.Drawing.Size(63, 17);
            this.toolStripStatusLblTotalFiles.Text = "Total Files:";
            // 
            // toolStripStatusLblTotalFilesTxt
            // 
            this.toolStripStatusLblTotalFilesTxt.ForeColor = System.Drawing.Color.Gainsboro;
            this.toolStripStatusLblTotalFilesTxt.Name = "toolStripStatusLblTotalFilesTxt";
            this.toolStripStatusLblTotalFilesTxt.Size = new System.Drawing.Size(13, 17);
            this.toolStripStatusLblTotalFilesTxt.Text = "0";
            // 
            // toolStripStatusLblSeperator2
            // 
            this.toolStripStatusLblSeperator2.ForeColor = System.Drawing.Color.Gainsboro;
            this.toolStripStatusLblSeperator2.Name = "toolStripStatusLblSeperator2";
            this.toolStripStatusLblSeperator2.Size = new System.Drawing.Size(10, 17);
            this.toolStripStatusLblSeperator2.Text = "|";
            // 
            // toolStripStatusLblSelectedFiles
            // 
            this.toolStripStatusLblSelectedFiles.ForeColor = System.Drawing.Color.Gainsboro;
            this.toolStripStatusLblSelectedFiles.Name = "toolStripStatusLblSelectedFiles";
            this.toolStripStatusLblSelectedFiles.Size = new System.Drawing.Size(80, 17);
            this.toolStripStatusLblSelectedFiles.Text = "Selected Files:";
            // 
            // toolStripStatusLblSelectedFilesTxt
            // 
            this.toolStripStatusLblSelectedFilesTxt.ForeColor = System.Drawing.Color.Gainsboro;
            this.toolStripStatusLblSelectedFilesTxt.Name = "toolStripStatusLblSelectedFilesTxt";
            this.toolStripStatusLblSelectedFilesTxt.Size = new System.Drawing.Size(13, 17);
            this.toolStripStatusLblSelectedFilesTxt.Text = "0";
            // 
            // toolStripStatusLblFilesProcessed
            // 
            this.toolStripStatusLblFilesProcessed.ForeColor = System.Drawing.Color.Gainsboro;
            this.toolStripStatusLblFilesProcessed.Name = "toolStripStatusLblFilesProcessed";
            this.toolStripStatusLblFilesProcessed.Size = new System.Drawing.Size(0, 17);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.White;
            this.imageList.Images.SetKeyName(0, "musicFolder");
            this.imageList.Images.SetKeyName(1, "folder");
            this.imageList.Images.SetKeyName(2, "music");
            this.imageList.Images.SetKeyName(3, "selected");
            // 
            // toolStripTop
            // 
            this.toolStripTop.BackgroundImage = global::FLAC2MP3.Properties.Resources.TopBar;
            this.toolStripTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStripTop.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripTop.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStripTop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtnOpen,
            this.toolStripBtnOpenTags,
            this.toolStripSeparatorTopMain,
            this.toolStripButtonChangeLog,
            this.toolStripBtnAbout,
            this.toolStripButtonDonate});
            this.toolStripTop.Location = new System.Drawing.Point(0, 0);
            this.toolStripTop.Name = "toolStripTop";
            this.toolStripTop.Size = new System.Drawing.Size(965, 39);
            this.toolStripTop.Stretch = true;
            this.toolStripTop.TabIndex = 3;
            this.toolStripTop.Text = "toolStripTop";
            // 
            // toolStripBtnOpen
            // 
            this.toolStripBtnOpen.ForeColor = System.Drawing.Color.Gainsboro;
            this.toolStripBtnOpen.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnOpen.Image")));
            this.toolStripBtnOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnOpen.Name = "toolStripBtnOpen";
            this.toolStripBtnOpen.Size = new System.Drawing.Size(72, 36);
            this.toolStripBtnOpen.Text = "Open";
            this.toolStripBtnOpen.Click += new System.EventHandler(this.toolStripBtnOpen_Click);
            // 
            // toolStripBtnOpenTags
            // 
            this.toolStripBtnOpenTags.ForeColor = System.Drawing.Color.Gainsboro;
            this.toolStripBtnOpenTags.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnOpenTags.Image")));
            this.toolStripBtnOpenTags.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnOpenTags.Name = "toolStripBtnOpenTags";
            this.toolStripBtnOpenTags.Size = new System.Drawing.Size(126, 36);
            this.toolStripBtnOpenTags.Text = "Open with Tags";
            this.toolStripBtnOpenTags.ToolTipText = "Open with Tags (Takes longer time)";
            this.toolStripBtnOpenTags.Click += new System.EventHandler(this.toolStripBtnOpenTags_Click);
            // 
            // toolStripSeparatorTopMain
            // 
            this.toolStripSeparatorTopMain.Name = "toolStripSeparatorTopMain";
            this.toolStripSeparatorTopMain.Size = new System.Drawing.Size(6, 39);
            // 
            // toolStripButtonChangeLog
            // 
            this.toolStripButtonChangeLog.ForeColor = System.Drawing.Color.Gainsboro;
            this.toolStripButtonChangeLog.Image = global::FLAC2MP3.Properties.Resources.changeLog;
            this.toolStripButtonChangeLog.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonChangeLog.Name = "toolStripButtonChangeLog";
            this.toolStripButtonChangeLog.Size = new System.Drawing.Size(107, 36);
            this.toolStripButtonChangeLog.Text = "Change Log";
            this.toolStripButtonChangeLog.Click += new System.EventHandler(this.toolStripButtonChangeLog_Click);
            // 
            // toolStripBtnAbout
            // 
            this.toolStripBtnAbout.ForeColor = System.Drawing.Color.Gainsboro;
            this.toolStripBtnAbout.Image = global::FLAC2MP3.Properties.Resources.flac2mp3;
            this.toolStripBtnAbout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnAbout.Name = "toolStripBtnAbout";
            this.toolStripBtnAbout.Size = new System.Drawing.Size(76, 36);
            this.toolStripBtnAbout.Text = "About";
            this.toolStripBtnAbout.Click += new System.EventHandler(this.toolStripBtnAbout_Click);
            // 
            // toolStripButtonDonate
            // 
            this.toolStripButtonDonate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDonate.Image = global::FLAC2MP3.Properties.Resources.btn_donate_SM;
            this.toolStripButtonDonate.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonDonate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDonate.Name = "toolStripButtonDonate";
            this.toolStripButtonDonate.Size = new System.Drawing.Size(78, 36);
            this.toolStripButtonDonate.Text = "Donate";
            this.toolStripButtonDonate.Click += new System.EventHandler(this.toolStripButtonDonate_Click);
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.BackColor = System.Drawing.Color.Transparent;
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 39);
            this.splitContainerMain.Name = "splitContainerMain";
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.BackgroundImage = global::FLAC2MP3.Properties.Resources.panelNotFilled;
            this.splitContainerMain.Panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.splitContainerMain.Panel1.Controls.Add(this.treeViewMusicFolder);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainerMain.Panel2.BackgroundImage = global::FLAC2MP3.Properties.Resources.ProcessBackground;
            this.splitContainerMain.Panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.splitContainerMain.Panel2.Controls.Add(this.groupBxTempFolder);
            this.splitContainerMain.Panel2.Controls.Add(this.groupBxLameParameters);
            this.splitContainerMain.Panel2.Controls.Add(this.btnApply);
            this.splitContainerMain.Panel2.Controls.Add(this.groupBxProcess);
            this.splitContainerMain.Panel2.Controls.Add(this.groupBxOutput);
            this.splitContainerMain.Panel2.Controls.Add(this.groupBxExternalFiles);
            this.splitContainerMain.Size = new System.Drawing.Size(965, 580);
            this.splitContainerMain.SplitterDistance = 396;
            this.splitContainerMain.TabIndex = 4;
            // 
            // treeViewMusicFolder
            // 
            this.treeViewMusicFolder.AllowDrop = true;
            this.treeViewMusicFolder.CheckBoxes = true;
            this.treeViewMusicFolder.ContextMenuStrip = this.contextMenuStripMain;
            this.treeViewMusicFolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewMusicFolder.HideSelection = false;
            this.treeViewMusicFolder.ImageKey = "musicFolder";
            this.treeViewMusicFolder.ImageList = this.imageList;
            this.treeViewMusicFolder.Location = new System.Drawing.Point(0, 0);
            this.treeViewMusicFolder.Name = "treeViewMusicFolder";
            this.treeViewMusicFolder.SelectedImageKey = "selected";
            this.treeViewMusicFolder.ShowNodeToolTips = true;
            this.treeViewMusicFolder.Size = new System.Drawing.Size(396, 580);
            this.treeViewMusicFolder.TabIndex = 0;
            this.treeViewMusicFolder.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewMusicFolder_AfterCheck);
            this.treeViewMusicFolder.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewMusicFolder_AfterSelect);
            this.treeViewMusicFolder.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewMusicFolder_NodeMouseClick);
            this.treeViewMusicFolder.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewMusicFolder_NodeMouseDoubleClick);
            this.treeViewMusicFolder.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeViewMusicFolder_DragDrop);
            this.treeViewMusicFolder.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeViewMusicFolder_DragEnter);
            // 
            // contextMenuStripMain
            // 
            this.contextMenuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAllToolStripMenuItem,
            this.unSelectAllToolStripMenuItem,
            this.removeToolStripMenuItem,
            this.refreshToolStripMenuItem,
            this.toolStripMenuItemSort});
            this.contextMenuStripMain.Name = "contextMenuStrip";
            this.contextMenuStripMain.Size = new System.Drawing.Size(165, 114);
            this.contextMenuStripMain.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripMain_Opening);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.selectAllToolStripMenuItem.Text = "Select All";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // unSelectAllToolStripMenuItem
            // 
            this.unSelectAllToolStripMenuItem.Name = "unSelectAllToolStripMenuItem";
            this.unSelectAllToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.unSelectAllToolStripMenuItem.Text = "UnSelect All";
            this.unSelectAllToolStripMenuItem.Click += new System.EventHandler(this.unSelectAllToolStripMenuItem_Click);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.removeToolStripMenuItem.Text = "Remove Selected";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.refreshToolStripMenuItem.Text = "Refresh Selected";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // toolStripMenuItemSort
            // 
            this.toolStripMenuItemSort.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemSortAlphabeticAsc,
            this.toolStripMenuItemSortAlphabeticDesc});
            this.toolStripMenuItemSort.Name = "toolStripMenuItemSort";
            this.toolStripMenuItemSort.Size = new System.Drawing.Size(164, 22);
            this.toolStripMenuItemSort.Text = "Sort";
            // 
            // toolStripMenuItemSortAlphabeticAsc
            // 
            this.toolStripMenuItemSortAlphabeticAsc.Name = "toolStripMenuItemSortAlphabeticAsc";
            this.toolStripMenuItemSortAlphabeticAsc.Size = new System.Drawing.Size(183, 22);
            this.toolStripMenuItemSortAlphabeticAsc.Text = "Sort Alphabetic Asc";
            this.toolStripMenuItemSortAlphabeticAsc.Click += new System.EventHandler(this.toolStripMenuItemSortAlphabeticAsc_Click);
            // 
            // toolStripMenuItemSortAlphabeticDesc
            // 
            this.toolStripMenuItemSortAlphabeticDesc.Enabled = false;
            this.toolStripMenuItemSortAlphabeticDesc.Name = "toolStripMenuItemSortAlphabeticDesc";
            this.toolStripMenuItemSortAlphabeticDesc.Size = new System.Drawing.Size(183, 22);
            this.toolStripMenuItemSortAlphabeticDesc.Text = "Sort Alphabetic Desc";
            // 
            // groupBxTempFolder
            // 
            this.groupBxTempFolder.BackColor = System.Drawing.Color.Transparent;
            this.groupBxTempFolder.Controls.Add(this.ucStorageSizeTemp);
            this.groupBxTempFolder.Controls.Add(this.btnSetTempFolderPath);
            this.groupBxTempFolder.Controls.Add(this.lblTempFolderPath);
            this.groupBxTempFolder.Controls.Add(this.textBxTempFolderPath);
            this.groupBxTempFolder.Location = new System.Drawing.Point(3, 259);
            this.groupBxTempFolder.Name = "groupBxTempFolder";
            this.groupBxTempFolder.Size = new System.Drawing.Size(547, 97);
            this.groupBxTempFolder.TabIndex = 9;
            this.groupBxTempFolder.TabStop = false;
            this.groupBxTempFolder.Text = "Temp Folder";
            // 
            // ucStorageSizeTemp
            // 
            this.ucStorageSizeTemp.BackColor = System.Drawing.Color.Transparent;
            this.ucStorageSizeTemp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ucStorageSizeTemp.Drive = null;
            this.ucStorageSizeTemp.DriveLetter = '\0';
            this.ucStorageSizeTemp.DriveValid = false;
            this.ucStorageSizeTemp.Location = new System.Drawing.Point(9, 59);
            this.ucStorageSizeTemp.Name = "ucStorageSizeTemp";
            this.ucStorageSizeTemp.Size = new System.Drawing.Size(332, 36);
            this.ucStorageSizeTemp.TabIndex = 9;
            // 
            // btnSetTempFolderPath
            // 
            this.btnSetTempFolderPath.Location = new System.Drawing.Point(413, 30);
            this.btnSetTempFolderPath.Name = "btnSetTempFolderPath";
            this.btnSetTempFolderPath.Size = new System.Drawing.Size(101, 23);
            this.btnSetTempFolderPath.TabIndex = 8;
            this.btnSetTempFolderPath.Text = "Set Temp Folder";
            this.toolTipMain.SetToolTip(this.btnSetTempFolderPath, "The Temporarily folder where the decoded FLAC files (.wav files) are placed, and the album art if any. All files will be deleted from here when transcoding is done");
            this.btnSetTempFolderPath.UseVisualStyleBackColor = true;
            this.btnSetTempFolderPath.Click += new System.EventHandler(this.btnSetTempFolderPath_Click);
            // 
            // lblTempFolderPath
            // 
            this.lblTempFolderPath.AutoSize = true;
            this.lblTempFolderPath.Location = new System.Drawing.Point(6, 16);
            this.lblTempFolderPath.Name = "lblTempFolderPath";
            this.lblTempFolderPath.Size = new System.Drawing.Size(91, 13);
            this.lblTempFolderPath.TabIndex = 7;
            this.lblTempFolderPath.Text = "Temp Folder Path";
            // 
            // textBxTempFolderPath
            // 
            this.textBxTempFolderPath.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.textBxTempFolderPath.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystemDirectories;
            this.textBxTempFolderPath.Location = new System.Drawing.Point(6, 32);
            this.textBxTempFolderPath.Name = "textBxTempFolderPath";
            this.textBxTempFolderPath.Size = new System.Drawing.Size(401, 20);
            this.textBxTempFolderPath.TabIndex = 6;
            this.toolTipMain.SetToolTip(this.textBxTempFolderPath, "The Temporarily folder where the decoded FLAC files (.wav files) are placed, and the album art if any. All files should be deleted from here when transcoding is done");
            this.textBxTempFolderPath.TextChanged += new System.EventHandler(this.textBxTempFolderPath_TextChanged);
            // 
            // groupBxLameParameters
            // 
            this.groupBxLameParameters.BackColor = System.Drawing.Color.Transparent;
            this.groupBxLameParameters.Controls.Add(this.textBxLAMEParameters);
            this.groupBxLameParameters.Location = new System.Drawing.Point(3, 362);
            this.groupBxLameParameters.Name = "groupBxLameParameters";
            this.groupBxLameParameters.Size = new System.Drawing.Size(547, 40);
            this.groupBxLameParameters.TabIndex = 4;
            this.groupBxLameParameters.TabStop = false;
            this.groupBxLameParameters.Text = "LAME Encoding Parameters Only";
            // 
            // textBxLAMEParameters
            // 
            this.textBxLAMEParameters.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.textBxLAMEParameters.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.HistoryList;
            this.textBxLAMEParameters.Location = new System.Drawing.Point(6, 14);
            this.textBxLAMEParameters.Name = "textBxLAMEParameters";
            this.textBxLAMEParameters.Size = new System.Drawing.Size(532, 20);
            this.textBxLAMEParameters.TabIndex = 0;
            this.toolTipMain.SetToolTip(this.textBxLAMEParameters, "Write LAME parameters only for encodig the mp3 audio file. eg.  --abr 192 -m s");
            this.textBxLAMEParameters.TextChanged += new System.EventHandler(this.textBxLAMEParameters_TextChanged);
            // 
            // btnApply
            // 
            this.btnApply.Enabled = false;
            this.btnApply.Location = new System.Drawing.Point(462, 554);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(82, 23);
            this.btnApply.TabIndex = 3;
            this.btnApply.Text = "Apply Config";
            this.toolTipMain.SetToolTip(this.btnApply, "Apply all changes to be saved");
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // groupBxProcess
            // 
            this.groupBxProcess.BackColor = System.Drawing.Color.Transparent;
            this.groupBxProcess.Controls.Add(this.checkBxIncludeTopFolder);
            this.groupBxProcess.Controls.Add(this.checkBxStartMinimized);
            this.groupBxProcess.Controls.Add(this.checkBxMinimizeToTray);
            this.groupBxProcess.Controls.Add(this.checkBxShowDropBox);
            this.groupBxProcess.Controls.Add(this.btnCalculateFromTempDrive);
            this.groupBxProcess.Controls.Add(this.textBxTempSizeMax);
            this.groupBxProcess.Controls.Add(this.checkBxUseTempMaxLimit);
            this.groupBxProcess.Controls.Add(this.lblTempFilesMax);
            this.groupBxProcess.Controls.Add(this.checkBxHideThisWindow);
            this.groupBxProcess.Controls.Add(this.checkBxShowFLACPrompt);
            this.groupBxProcess.Controls.Add(this.checkBxShowLAMEPrompt);
            this.groupBxProcess.Controls.Add(this.checkBxAddYearOnAlbum);
            this.groupBxProcess.Controls.Add(this.lblLAMEProcess);
            this.groupBxProcess.Controls.Add(this.numericUpDownLAMEProcesses);
            this.groupBxProcess.Controls.Add(this.lblFLACProcess);
            this.groupBxProcess.Controls.Add(this.numericUpDownFLACProcesses);
            this.groupBxProcess.Controls.Add(this.radioBtnStructureSource);
            this.groupBxProcess.Controls.Add(this.btnProcess);
            this.groupBxProcess.Controls.Add(this.radioBtnstuctureTag);
            this.groupBxProcess.Location = new System.Drawing.Point(3, 407);
            this.groupBxProcess.Name = "groupBxProcess";
            this.groupBxProcess.Size = new System.Drawing.Size(547, 141);
            this.groupBxProcess.TabIndex = 2;
            this.groupBxProcess.TabStop = false;
            this.groupBxProcess.Text = "Process 2 MP3";
            // 
            // checkBxIncludeTopFolder
            // 
            this.checkBxIncludeTopFolder.AutoSize = true;
            this.checkBxIncludeTopFolder.Location = new System.Drawing.Point(158, 16);
            this.checkBxIncludeTopFolder.Name = "checkBxIncludeTopFolder";
            this.checkBxIncludeTopFolder.Size = new System.Drawing.Size(115, 17);
            this.checkBxIncludeTopFolder.TabIndex = 22;
            this.checkBxIncludeTopFolder.Text = "Include Top Folder";
            this.toolTipMain.SetToolTip(this.checkBxIncludeTopFolder, "This include Top Folder in the tree, without counting the root node");
            this.checkBxIncludeTopFolder.UseVisualStyleBackColor = true;
            this.checkBxIncludeTopFolder.CheckedChanged += new System.EventHandler(this.checkBxIncludeTopFolder_CheckedChanged);
            // 
            // checkBxStartMinimized
            // 
            this.checkBxStartMinimized.AutoSize = true;
            this.checkBxStartMinimized.Enabled = false;
            this.checkBxStartMinimized.Location = new System.Drawing.Point(145, 116);
            this.checkBxStartMinimized.Name = "checkBxStartMinimized";
            this.checkBxStartMinimized.Size = new System.Drawing.Size(97, 17);
            this.checkBxStartMinimized.TabIndex = 21;
            this.checkBxStartMinimized.Text = "Start Minimized";
            this.checkBxStartMinimized.UseVisualStyleBackColor = true;
            this.checkBxStartMinimized.CheckedChanged += new System.EventHandler(this.checkBxStartMinimized_CheckedChanged);
            // 
            // checkBxMinimizeToTray
            // 
            this.checkBxMinimizeToTray.AutoSize = true;
            this.checkBxMinimizeToTray.Location = new System.Drawing.Point(249, 116);
            this.checkBxMinimizeToTray.Name = "checkBxMinimizeToTray";
            this.checkBxMinimizeToTray.Size = new System.Drawing.Size(98, 17);
            this.checkBxMinimizeToTray.TabIndex = 20;
            this.checkBxMinimizeToTray.Text = "Minimize to tray";
            this.checkBxMinimizeToTray.UseVisualStyleBackColor = true;
            this.checkBxMinimizeToTray.CheckedChanged += new System.EventHandler(this.checkBxMinimizeToTray_CheckedChanged);
            // 
            // checkBxShowDropBox
            // 
            this.checkBxShowDropBox.AutoSize = true;
            this.checkBxShowDropBox.Location = new System.Drawing.Point(353, 116);
            this.checkBxShowDropBox.Name = "checkBxShowDropBox";
            this.checkBxShowDropBox.Size = new System.Drawing.Size(100, 17);
            this.checkBxShowDropBox.TabIndex = 19;
            this.checkBxShowDropBox.Text = "Show Drop Box";
            this.checkBxShowDropBox.UseVisualStyleBackColor = true;
            this.checkBxShowDropBox.CheckedChanged += new System.EventHandler(this.checkBxShowDropBox_CheckedChanged);
            // 
            // btnCalculateFromTempDrive
            // 
            this.btnCalculateFromTempDrive.Location = new System.Drawing.Point(387, 35);
            this.btnCalculateFromTempDrive.Name = "btnCalculateFromTempDrive";
            this.btnCalculateFromTempDrive.Size = new System.Drawing.Size(146, 23);
            this.btnCalculateFromTempDrive.TabIndex = 18;
            this.btnCalculateFromTempDrive.Text = "Calculate from Temp Drive";
            this.btnCalculateFromTempDrive.UseVisualStyleBackColor = true;
            this.btnCalculateFromTempDrive.Click += new System.EventHandler(this.btnCalculateFromTempDrive_Click);
            // 
            // textBxTempSizeMax
            // 
            this.textBxTempSizeMax.Location = new System.Drawing.Point(387, 12);
            this.textBxTempSizeMax.Name = "textBxTempSizeMax";
            this.textBxTempSizeMax.Size = new System.Drawing.Size(53, 20);
            this.textBxTempSizeMax.TabIndex = 17;
            this.textBxTempSizeMax.Text = "700";
            this.textBxTempSizeMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBxTempSizeMax.TextChanged += new System.EventHandler(this.textBxTempSizeMax_TextChanged);
            // 
            // checkBxUseTempMaxLimit
            // 
            this.checkBxUseTempMaxLimit.AutoSize = true;
            this.checkBxUseTempMaxLimit.Location = new System.Drawing.Point(387, 63);
            this.checkBxUseTempMaxLimit.Name = "checkBxUseTempMaxLimit";
            this.checkBxUseTempMaxLimit.Size = new System.Drawing.Size(122, 17);
            this.checkBxUseTempMaxLimit.TabIndex = 16;
            this.checkBxUseTempMaxLimit.Text = "Use Temp Max Limit";
            this.toolTipMain.SetToolTip(this.checkBxUseTempMaxLimit, "Use a max limit of Temp files in the Temp folder at the same time. Used to limit the space in the temp folder (used for really fast and small drives eg. ram-drives)");
            this.checkBxUseTempMaxLimit.UseVisualStyleBackColor = true;
            this.checkBxUseTempMaxLimit.CheckedChanged += new System.EventHandler(this.checkBxUseFLACMaxLimit_CheckedChanged);
            // 
            // lblTempFilesMax
            // 
            this.lblTempFilesMax.AutoSize = true;
            this.lblTempFilesMax.Location = new System.Drawing.Point(441, 15);
            this.lblTempFilesMax.Name = "lblTempFilesMax";
            this.lblTempFilesMax.Size = new System.Drawing.Size(105, 13);
            this.lblTempFilesMax.TabIndex = 15;
            this.lblTempFilesMax.Text = "Temp Size Max (MB)";
            this.toolTipMain.SetToolTip(this.lblTempFilesMax, "Set Max size of temp drive (often used with limited ram drives)");
            // 
            // checkBxHideThisWindow
            // 
            this.checkBxHideThisWindow.AutoSize = true;
            this.checkBxHideThisWindow.Location = new System.Drawing.Point(284, 84);
            this.checkBxHideThisWindow.Name = "checkBxHideThisWindow";
            this.checkBxHideThisWindow.Size = new System.Drawing.Size(169, 17);
            this.checkBxHideThisWindow.TabIndex = 13;
            this.checkBxHideThisWindow.Text = "Hide This Window on Process";
            this.toolTipMain.SetToolTip(this.checkBxHideThisWindow, "Hide this window under processing");
            this.checkBxHideThisWindow.UseVisualStyleBackColor = true;
            this.checkBxHideThisWindow.CheckedChanged += new System.EventHandler(this.checkBxHideThisWindow_CheckedChanged);
            // 
            // checkBxShowFLACPrompt
            // 
            this.checkBxShowFLACPrompt.AutoSize = true;
            this.checkBxShowFLACPrompt.Location = new System.Drawing.Point(158, 63);
            this.checkBxShowFLACPrompt.Name = "checkBxShowFLACPrompt";
            this.checkBxShowFLACPrompt.Size = new System.Drawing.Size(118, 17);
            this.checkBxShowFLACPrompt.TabIndex = 12;
            this.checkBxShowFLACPrompt.Text = "Show FLAC Prompt";
            this.toolTipMain.SetToolTip(this.checkBxShowFLACPrompt, "Show the original FLAC prompt on encoding, can be toggled later in the process");
            this.checkBxShowFLACPrompt.UseVisualStyleBackColor = true;
            this.checkBxShowFLACPrompt.CheckedChanged += new System.EventHandler(this.checkBxShowFLACPrompt_CheckedChanged);
            // 
            // checkBxShowLAMEPrompt
            // 
            this.checkBxShowLAMEPrompt.AutoSize = true;
            this.checkBxShowLAMEPrompt.Location = new System.Drawing.Point(158, 84);
            this.checkBxShowLAMEPrompt.Name = "checkBxShowLAMEPrompt";
            this.checkBxShowLAMEPrompt.Size = new System.Drawing.Size(121, 17);
            this.checkBxShowLAMEPrompt.TabIndex = 11;
            this.checkBxShowLAMEPrompt.Text = "Show LAME Prompt";
            this.toolTipMain.SetToolTip(this.checkBxShowLAMEPrompt, "Show the original LAME prompt on encoding, can be toggled later in the process");
            this.checkBxShowLAMEPrompt.UseVisualStyleBackColor = true;
            this.checkBxShowLAMEPrompt.CheckedChanged += new System.EventHandler(this.checkBxShowLAMEPrompt_CheckedChanged);
            // 
            // checkBxAddYearOnAlbum
            // 
            this.checkBxAddYearOnAlbum.AutoSize = true;
            this.checkBxAddYearOnAlbum.Location = new System.Drawing.Point(158, 39);
            this.checkBxAddYearOnAlbum.Name = "checkBxAddYearOnAlbum";
            this.checkBxAddYearOnAlbum.Size = new System.Drawing.Size(165, 17);
            this.checkBxAddYearOnAlbum.TabIndex = 10;
            this.checkBxAddYearOnAlbum.Text = "Include Year on Album Folder";
            this.toolTipMain.SetToolTip(this.checkBxAddYearOnAlbum, "This include the year tag in from of the album eg. artist\\[2002] album\\files");
            this.checkBxAddYearOnAlbum.UseVisualStyleBackColor = true;
            this.checkBxAddYearOnAlbum.CheckedChanged += new System.EventHandler(this.checkBxAddYearOnAlbum_CheckedChanged);
            // 
            // lblLAMEProcess
            // 
            this.lblLAMEProcess.AutoSize = true;
            this.lblLAMEProcess.Location = new System.Drawing.Point(53, 85);
            this.lblLAMEProcess.Name = "lblLAMEProcess";
            this.lblLAMEProcess.Size = new System.Drawing.Size(88, 13);
            this.lblLAMEProcess.TabIndex = 9;
            this.lblLAMEProcess.Text = "LAME Processes";
            this.toolTipMain.SetToolTip(this.lblLAMEProcess, "Set number of parallel LAME processes");
            // 
            // numericUpDownLAMEProcesses
            // 
            this.numericUpDownLAMEProcesses.Location = new System.Drawing.Point(9, 83);
            this.numericUpDownLAMEProcesses.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDownLAMEProcesses.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownLAMEProcesses.Name = "numericUpDownLAMEProcesses";
            this.numericUpDownLAMEProcesses.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownLAMEProcesses.TabIndex = 8;
            this.toolTipMain.SetToolTip(this.numericUpDownLAMEProcesses, "Set number of parrallel LAME processes");
            this.numericUpDownLAMEProcesses.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownLAMEProcesses.ValueChanged += new System.EventHandler(this.numericUpDownLAMEProcesses_ValueChanged);
            // 
            // lblFLACProcess
            // 
            this.lblFLACProcess.AutoSize = true;
            this.lblFLACProcess.Location = new System.Drawing.Point(53, 64);
            this.lblFLACProcess.Name = "lblFLACProcess";
            this.lblFLACProcess.Size = new System.Drawing.Size(85, 13);
            this.lblFLACProcess.TabIndex = 7;
            this.lblFLACProcess.Text = "FLAC Processes";
            this.toolTipMain.SetToolTip(this.lblFLACProcess, "Set number of parallel FLAC processes");
            // 
            // numericUpDownFLACProcesses
            // 
            this.numericUpDownFLACProcesses.Location = new System.Drawing.Point(9, 62);
            this.numericUpDownFLACProcesses.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDownFLACProcesses.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownFLACProcesses.Name = "numericUpDownFLACProcesses";
            this.numericUpDownFLACProcesses.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownFLACProcesses.TabIndex = 6;
            this.toolTipMain.SetToolTip(this.numericUpDownFLACProcesses, "Set number of parrallel FLAC processes");
            this.numericUpDownFLACProcesses.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownFLACProcesses.ValueChanged += new System.EventHandler(this.numericUpDownFLACProcesses_ValueChanged);
            // 
            // radioBtnStructureSource
            // 
            this.radioBtnStructureSource.AutoSize = true;
            this.radioBtnStructureSource.Checked = true;
            this.radioBtnStructureSource.Location = new System.Drawing.Point(6, 15);
            this.radioBtnStructureSource.Name = "radioBtnStructureSource";
            this.radioBtnStructureSource.Size = new System.Drawing.Size(155, 17);
            this.radioBtnStructureSource.TabIndex = 5;
            this.radioBtnStructureSource.TabStop = true;
            this.radioBtnStructureSource.Text = "Create stucture from source";
            this.toolTipMain.SetToolTip(this.radioBtnStructureSource, "Create folder stucture after the source, relative to the selected root  folder");
            this.radioBtnStructureSource.UseVisualStyleBackColor = true;
            this.radioBtnStructureSource.CheckedChanged += new System.EventHandler(this.radioBtnStructureSource_CheckedChanged);
            // 
            // btnProcess
            // 
            this.btnProcess.Location = new System.Drawing.Point(459, 112);
            this.btnProcess.Name = "btnProcess";
            this.btnProcess.Size = new System.Drawing.Size(82, 23);
            this.btnProcess.TabIndex = 0;
            this.btnProcess.Text = "Process";
            this.toolTipMain.SetToolTip(this.btnProcess, "Process selected files");
            this.btnProcess.UseVisualStyleBackColor = true;
            this.btnProcess.Click += new System.EventHandler(this.btnProcess_Click);
            // 
            // radioBtnstuctureTag
            // 
            this.radioBtnstuctureTag.AutoSize = true;
            this.radioBtnstuctureTag.Location = new System.Drawing.Point(6, 38);
            this.radioBtnstuctureTag.Name = "radioBtnstuctureTag";
            this.radioBtnstuctureTag.Size = new System.Drawing.Size(146, 17);
            this.radioBtnstuctureTag.TabIndex = 4;
            this.radioBtnstuctureTag.Text = "Create structure from tags";
            this.toolTipMain.SetToolTip(this.radioBtnstuctureTag, "Create folder stucture from tags within every file like: artist\\album\\files");
            this.radioBtnstuctureTag.UseVisualStyleBackColor = true;
            this.radioBtnstuctureTag.CheckedChanged += new System.EventHandler(this.radioBtnstuctureTag_CheckedChanged);
            // 
            // groupBxOutput
            // 
            this.groupBxOutput.BackColor = System.Drawing.Color.Transparent;
            this.groupBxOutput.Controls.Add(this.ucStorageSizeOutput);
            this.groupBxOutput.Controls.Add(this.btnSetOutputFolderPath);
            this.groupBxOutput.Controls.Add(this.lblOutputFolderPath);
            this.groupBxOutput.Controls.Add(this.textBxOutputFolderPath);
            this.groupBxOutput.Location = new System.Drawing.Point(3, 151);
            this.groupBxOutput.Name = "groupBxOutput";
            this.groupBxOutput.Size = new System.Drawing.Size(547, 102);
            this.groupBxOutput.TabIndex = 1;
            this.groupBxOutput.TabStop = false;
            this.groupBxOutput.Text = "Output Folder";
            // 
            // ucStorageSizeOutput
            // 
            this.ucStorageSizeOutput.BackColor = System.Drawing.Color.Transparent;
            this.ucStorageSizeOutput.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ucStorageSizeOutput.Drive = null;
            this.ucStorageSizeOutput.DriveLetter = '\0';
            this.ucStorageSizeOutput.DriveValid = false;
            this.ucStorageSizeOutput.Location = new System.Drawing.Point(9, 59);
            this.ucStorageSizeOutput.Name = "ucStorageSizeOutput";
            this.ucStorageSizeOutput.Size = new System.Drawing.Size(332, 36);
            this.ucStorageSizeOutput.TabIndex = 9;
            // 
            // btnSetOutputFolderPath
            // 
            this.btnSetOutputFolderPath.Location = new System.Drawing.Point(413, 30);
            this.btnSetOutputFolderPath.Name = "btnSetOutputFolderPath";
            this.btnSetOutputFolderPath.Size = new System.Drawing.Size(101, 23);
            this.btnSetOutputFolderPath.TabIndex = 8;
            this.btnSetOutputFolderPath.Text = "Set Output Folder";
            this.toolTipMain.SetToolTip(this.btnSetOutputFolderPath, "The Output folder where the encoded mp3 files should be placed");
            this.btnSetOutputFolderPath.UseVisualStyleBackColor = true;
            this.btnSetOutputFolderPath.Click += new System.EventHandler(this.btnSetOutputFolderPath_Click);
            // 
            // lblOutputFolderPath
            // 
            this.lblOutputFolderPath.AutoSize = true;
            this.lblOutputFolderPath.Location = new System.Drawing.Point(6, 16);
            this.lblOutputFolderPath.Name = "lblOutputFolderPath";
            this.lblOutputFolderPath.Size = new System.Drawing.Size(96, 13);
            this.lblOutputFolderPath.TabIndex = 7;
            this.lblOutputFolderPath.Text = "Output Folder Path";
            // 
            // textBxOutputFolderPath
            // 
            this.textBxOutputFolderPath.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.textBxOutputFolderPath.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystemDirectories;
            this.textBxOutputFolderPath.Location = new System.Drawing.Point(6, 32);
            this.textBxOutputFolderPath.Name = "textBxOutputFolderPath";
            this.textBxOutputFolderPath.Size = new System.Drawing.Size(401, 20);
            this.textBxOutputFolderPath.TabIndex = 6;
            this.toolTipMain.SetToolTip(this.textBxOutputFolderPath, "The Output folder where the encoded mp3 files should be placed");
            this.textBxOutputFolderPath.TextChanged += new System.EventHandler(this.textBxOutputFolderPath_TextChanged);
            // 
            // groupBxExternalFiles
            // 
            this.groupBxExternalFiles.BackColor = System.Drawing.Color.Transparent;
            this.groupBxExternalFiles.Controls.Add(this.lblFLACVersionTxt);
            this.groupBxExternalFiles.Controls.Add(this.lblLAMEVersionTxt);
            this.groupBxExternalFiles.Controls.Add(this.lblFLACVersion);
            this.groupBxExternalFiles.Controls.Add(this.lblLAMEVersion);
            this.groupBxExternalFiles.Controls.Add(this.btnSetFLACFolder);
            this.groupBxExternalFiles.Controls.Add(this.lblFLACFolderPath);
            this.groupBxExternalFiles.Controls.Add(this.textBxFLACFolderPath);
            this.groupBxExternalFiles.Controls.Add(this.btnLameFolder);
            this.groupBxExternalFiles.Controls.Add(this.lblLameFolderPath);
            this.groupBxExternalFiles.Controls.Add(this.textBxLameFolderPath);
            this.groupBxExternalFiles.Location = new System.Drawing.Point(3, 3);
            this.groupBxExternalFiles.Name = "groupBxExternalFiles";
            this.groupBxExternalFiles.Size = new System.Drawing.Size(547, 142);
            this.groupBxExternalFiles.TabIndex = 0;
            this.groupBxExternalFiles.TabStop = false;
            this.groupBxExternalFiles.Text = "External Sources";
            // 
            // lblFLACVersionTxt
            // 
            this.lblFLACVersionTxt.AutoSize = true;
            this.lblFLACVersionTxt.Location = new System.Drawing.Point(86, 121);
            this.lblFLACVersionTxt.Name = "lblFLACVersionTxt";
            this.lblFLACVersionTxt.Size = new System.Drawing.Size(27, 13);
            this.lblFLACVersionTxt.TabIndex = 9;
            this.lblFLACVersionTxt.Text = "N/A";
            // 
            // lblLAMEVersionTxt
            // 
            this.lblLAMEVersionTxt.AutoSize = true;
            this.lblLAMEVersionTxt.Location = new System.Drawing.Point(86, 55);
            this.lblLAMEVersionTxt.Name = "lblLAMEVersionTxt";
            this.lblLAMEVersionTxt.Size = new System.Drawing.Size(27, 13);
            this.lblLAMEVersionTxt.TabIndex = 8;
            this.lblLAMEVersionTxt.Text = "N/A";
            // 
            // lblFLACVersion
            // 
            this.lblFLACVersion.AutoSize = true;
            this.lblFLACVersion.Location = new System.Drawing.Point(6, 121);
            this.lblFLACVersion.Name = "lblFLACVersion";
            this.lblFLACVersion.Size = new System.Drawing.Size(74, 13);
            this.lblFLACVersion.TabIndex = 7;
            this.lblFLACVersion.Text = "FLAC Version:";
            // 
            // lblLAMEVersion
            // 
            this.lblLAMEVersion.AutoSize = true;
            this.lblLAMEVersion.Location = new System.Drawing.Point(6, 55);
            this.lblLAMEVersion.Name = "lblLAMEVersion";
            this.lblLAMEVersion.Size = new System.Drawing.Size(77, 13);
            this.lblLAMEVersion.TabIndex = 6;
            this.lblLAMEVersion.Text = "LAME Version:";
            // 
            // btnSetFLACFolder
            // 
            this.btnSetFLACFolder.Location = new System.Drawing.Point(413, 96);
            this.btnSetFLACFolder.Name = "btnSetFLACFolder";
            this.btnSetFLACFolder.Size = new System.Drawing.Size(101, 23);
            this.btnSetFLACFolder.TabIndex = 5;
            this.btnSetFLACFolder.Text = "Set FLAC Folder";
            this.toolTipMain.SetToolTip(this.btnSetFLACFolder, "The path to FLAC folder, FLAC is an FLAC decoder/encoder, see more under the about menu item");
            this.btnSetFLACFolder.UseVisualStyleBackColor = true;
            this.btnSetFLACFolder.Click += new System.EventHandler(this.btnFLACFolder_Click);
            // 
            // lblFLACFolderPath
            // 
            this.lblFLACFolderPath.AutoSize = true;
            this.lblFLACFolderPath.Location = new System.Drawing.Point(6, 82);
            this.lblFLACFolderPath.Name = "lblFLACFolderPath";
            this.lblFLACFolderPath.Size = new System.Drawing.Size(90, 13);
            this.lblFLACFolderPath.TabIndex = 4;
            this.lblFLACFolderPath.Text = "FLAC Folder Path";
            // 
            // textBxFLACFolderPath
            // 
            this.textBxFLACFolderPath.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.textBxFLACFolderPath.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystemDirectories;
            this.textBxFLACFolderPath.Location = new System.Drawing.Point(6, 98);
            this.textBxFLACFolderPath.Name = "textBxFLACFolderPath";
            this.textBxFLACFolderPath.Size = new System.Drawing.Size(401, 20);
            this.textBxFLACFolderPath.TabIndex = 3;
            this.toolTipMain.SetToolTip(this.textBxFLACFolderPath, "The path to FLAC folder, FLAC is an FLAC decoder/encoder, see more under the about menu item");
            this.textBxFLACFolderPath.TextChanged += new System.EventHandler(this.textBxFLACFolderPath_TextChanged);
            // 
            // btnLameFolder
            // 
            this.btnLameFolder.Location = new System.Drawing.Point(413, 30);
            this.btnLameFolder.Name = "btnLameFolder";
            this.btnLameFolder.Size = new System.Drawing.Size(101, 23);
            this.btnLameFolder.TabIndex = 2;
            this.btnLameFolder.Text = "Set LAME Folder";
            this.toolTipMain.SetToolTip(this.btnLameFolder, "The path to LAME folder, Lame is an open source mp3 encoder, see more under the about menu item");
            this.btnLameFolder.UseVisualStyleBackColor = true;
            this.btnLameFolder.Click += new System.EventHandler(this.btnLameFolder_Click);
            // 
            // lblLameFolderPath
            // 
            this.lblLameFolderPath.AutoSize = true;
            this.lblLameFolderPath.Location = new System.Drawing.Point(6, 16);
            this.lblLameFolderPath.Name = "lblLameFolderPath";
            this.lblLameFolderPath.Size = new System.Drawing.Size(93, 13);
            this.lblLameFolderPath.TabIndex = 1;
            this.lblLameFolderPath.Text = "LAME Folder Path";
            // 
            // textBxLameFolderPath
            // 
            this.textBxLameFolderPath.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystemDirectories;
            this.textBxLameFolderPath.Location = new System.Drawing.Point(6, 32);
            this.textBxLameFolderPath.Name = "textBxLameFolderPath";
            this.textBxLameFolderPath.Size = new System.Drawing.Size(401, 20);
            this.textBxLameFolderPath.TabIndex = 0;
            this.toolTipMain.SetToolTip(this.textBxLameFolderPath, "The path to LAME folder, Lame is an open source mp3 encoder, see more under the about menu item");
            this.textBxLameFolderPath.TextChanged += new System.EventHandler(this.textBxLameFolderPath_TextChanged);
            // 
            // notifyIconSystemTray
            // 
            this.notifyIconSystemTray.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIconSystemTray.ContextMenuStrip = this.contextMenuStripNotifyIcon;
            this.notifyIconSystemTray.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIconSystemTray.Icon")));
            this.notifyIconSystemTray.Text = "FLAC 2MP3";
            this.notifyIconSystemTray.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIconSystemTray_MouseDoubleClick);
            // 
            // contextMenuStripNotifyIcon
            // 
            this.contextMenuStripNotifyIcon.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemShowProgress});
            this.contextMenuStripNotifyIcon.Name = "contextMenuStripNotifyIcon";
            this.contextMenuStripNotifyIcon.Size = new System.Drawing.Size(104, 26);
            // 
            // toolStripMenuItemShowProgress
            // 
            this.toolStripMenuItemShowProgress.Name = "toolStripMenuItemShowProgress";
            this.toolStripMenuItemShowProgress.Size = new System.Drawing.Size(103, 22);
            this.toolStripMenuItemShowProgress.Text = "Show";
            this.toolStripMenuItemShowProgress.Click += new System.EventHandler(this.toolStripMenuItemShowProgress_Click);
            // 
            // toolStripDropDownButtonOpenMusicFolder
            // 
            this.toolStripDropDownButtonOpenMusicFolder.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButtonOpenMusicFolder.Image")));
            this.toolStripDropDownButtonOpenMusicFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButtonOpenMusicFolder.Name = "toolStripDropDownButtonOpenMusicFolder";
            this.toolStripDropDownButtonOpenMusicFolder.Size = new System.Drawing.Size(37, 49);
            this.toolStripDropDownButtonOpenMusicFolder.Text = "Open";
            this.toolStripDropDownButtonOpenMusicFolder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolStripDropDownButtonOpenMusicFolderTags
            // 
            this.toolStripDropDownButtonOpenMusicFolderTags.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButtonOpenMusicFolderTags.Image")));
            this.toolStripDropDownButtonOpenMusicFolderTags.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButtonOpenMusicFolderTags.Name = "toolStripDropDownButtonOpenMusicFolderTags";
            this.toolStripDropDownButtonOpenMusicFolderTags.ShowDropDownArrow = false;
            this.toolStripDropDownButtonOpenMusicFolderTags.Size = new System.Drawing.Size(86, 49);
            this.toolStripDropDownButtonOpenMusicFolderTags.Text = "Open with Tags";
            this.toolStripDropDownButtonOpenMusicFolderTags.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // FLAC2MP3Main
            // 
            this.AcceptButton = this.btnProcess;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(965, 641);
            this.Controls.Add(this.splitContainerMain);
            this.Controls.Add(this.toolStripTop);
            this.Controls.Add(this.statusStripBottom);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FLAC2MP3Main";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FLAC 2 MP3";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FLAC2MP3Main_FormClosing);
            this.Shown += new System.EventHandler(this.FLAC2MP3Main_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FLAC2MP3Main_KeyDown);
            this.Resize += new System.EventHandler(this.FLAC2MP3Main_Resize);
            this.statusStripBottom.ResumeLayout(false);
            this.statusStripBottom.PerformLayout();
            this.toolStripTop.ResumeLayout(false);
            this.toolStripTop.PerformLayout();
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.contextMenuStripMain.ResumeLayout(false);
            this.groupBxTempFolder.ResumeLayout(false);
            this.groupBxTempFolder.PerformLayout();
            this.groupBxLameParameters.ResumeLayout(false);
            this.groupBxLameParameters.PerformLayout();
            this.groupBxProcess.ResumeLayout(false);
            this.groupBxProcess.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLAMEProcesses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFLACProcesses)).EndInit();
            this.groupBxOutput.ResumeLayout(false);
            this.groupBxOutput.PerformLayout();
            this.groupBxExternalFiles.ResumeLayout(false);
            this.groupBxExternalFiles.PerformLayout();
            this.contextMenuStripNotifyIcon.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion


        #region Property Getters and Setters -------------------
        public Point DropBoxStart { get { return _dropBoxStart; } set { _dropBoxStart = value; } }
        /// <summary>
        /// Locks on the form, so the UI thread setting the flag and worker threads polling it see
        /// the current value. The progress handlers lock the same object.
        /// </summary>
        public bool PauseAll
        {
            get { lock (this) { return _pauseAll; } }
            set { lock (this) { _pauseAll = value; } }
        }
        public WaitForm WaitForm { get { return _waitForm; } set { _waitForm = value; } }
        public int SelectedFileNodes { get { return _selectedFileNodes; } set { _selectedFileNodes = value; } }
        public bool Minimized { get { return _minimized; } set { _minimized = value; } }
        public bool Minimizing { get { return _minimizing; } set { _minimizing = value; } }
        public IProgress ProgressControl { get { return _progressControl; } set { _progressControl = value; } }
        public int TotalFiles { get { return _totalFiles; } set { _totalFiles = value; } }
        public Color ErrorColor { get { return _errorColor; } set { _errorColor = value; } }
        public double TempSpaceUsed { get { return _tempSpaceUsed; } set { _tempSpaceUsed = value; } }
        /// <summary>
        /// Any change to the limit enables Apply, so the new limit can be saved.
        /// </summary>
        public double TempSpaceMax { get { return _tempSpaceMax; } set { _tempSpaceMax = value; btnApply.Enabled = true; } }
        public DropBoxForm DropBox { get { return _dropBox; } set { _dropBox = value; } }       
        public ProgressForm ProgressForm { get { return _progressForm; } set { _progressForm = value; } }
        public int FLACFilesProcessed { get { return _flacFilesProcessed; } set { _flacFilesProcessed = value; } }
        public int FLACFilesInProcess { get { return _flacFilesInProcess; } set { _flacFilesInProcess = value; } }
        public int LAMEFileProcessed { get { return _lameFilesProcessed; } set { _lameFilesProcessed = value; } }
        public int LAMEFilesInProcess { get { return _lameFilesInProcess; } set { _lameFilesInProcess = value; } }
        public List<BackgroundWorkerEntity> BackgroundWorkers { get { return _backgroundWorkers; } set { _backgroundWorkers = value; } }
        public Configuration Config { get { return _config; } set { _config = value; } }
        public List<FileProcessEntity> SelectedFLACFiles { get { return _selectedFLACFiles; } set { _selectedFLACFiles = value; } }
        public List<FileProcessEntity> SelectedTreeViewFiles { get { return _selectedTreeViewFiles; } set { _selectedTreeViewFiles = value; } }
        public List<FileProcessEntity> SelectedLAMEFiles { get { return _selectedLAMEFiles; } set { _selectedLAMEFiles = value; } }
        /// <summary>
        /// Stores the path and mirrors it into the text box only when it differs. The text box's
        /// TextChanged handler sets this property back with the same value, so the comparison ends
        /// that round trip. ReadyToProcess runs on every set; its errors are shown in a message
        /// box.
        /// </summary>
        public String LameFilePath
        {
            get { return _lameFilePath; }
            set
            {
                try
                {
                    if (value != _lameFilePath)
                    {
                        _lameFilePath = value;
                        textBxLameFolderPath.Text = value;                       
                        btnApply.Enabled = true;
                    }
                    ReadyToProcess();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Finding LAME Version Error:\r\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }
        /// <summary>
        /// Same pattern as LameFilePath. Writing the text box here raises
        /// textBxFLACFolderPath_TextChanged, which runs flac --version and looks for metaflac.exe.
        /// </summary>
        public String FlacFilePath
        {
            get { return _flacFilePath; }
            set
            {
                try
                {
                    if (value != _flacFilePath)
                    {
                        _flacFilePath = value;
                        textBxFLACFolderPath.Text = value;
                        btnApply.Enabled = true;                      
                    }
                    ReadyToProcess();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error in Setting FLAC folder:\r\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }
        public String MetaFLACFilePath
        {
            get { return _metaflacFilePath; }
            set
            {
                _metaflacFilePath = value;
            }
        }
        /// <summary>
        /// Shown in the status bar. Setting it does not rebuild the tree; OpenFLACFolder and folder
        /// drops call GetFLACMusicFolder after setting it.
        /// </summary>
        public String FLACMusicFolderPath
        {
            get { return _flacMusicFolderPath; }
            set
            {
                if (value != _flacMusicFolderPath)
                {
                    _flacMusicFolderPath = value;                    
                    toolStripStatusLblMusicPath.Text = value;
                    btnApply.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Every set reruns ReadyToProcess, which needs a trimmed value longer than two characters
        /// that starts with a dash.
        /// </summary>
        public String LAMEParameters
        {
            get { return _lameParameters; }
            set
            {
                if (value != _lameParameters)
                {
                    _lameParameters = value;
                    textBxLAMEParameters.Text = value;
                    btnApply.Enabled = true;
                }
                ReadyToProcess();
            }
        }
        /// <summary>
        /// For a local path the first character becomes the gauge's drive letter; for example,
        /// "D:\MP3" gives 'D', and the gauge is refreshed. If the drive is not valid, a message is
        /// shown and the setter returns before storing, so the field keeps its old value. Empty and
        /// UNC paths set a blank drive letter and do not enable Apply.
        /// </summary>
        public String OutputFolderPath
        {
            get { return _outputFolderPath; }
            set
            {
                try
                {
                    if (value != _outputFolderPath)
                    {
                        ucStorageSizeOutput.ResetDriveSize();
                        if (value != "" && !IsNetworkPath(value))
                        {
                            ucStorageSizeOutput.DriveLetter = value[0];
                            if (!ucStorageSizeOutput.DriveValid)
                            {
                                MessageBox.Show("Drive letter not valid", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                return;
                            }
                            ucStorageSizeOutput.UpdateDriveSize();
                            btnApply.Enabled = true;
                        }
                        else
                        {
                            ucStorageSizeOutput.DriveLetter = ' ';
                        }
                    
                        _outputFolderPath = value;
                        textBxOutputFolderPath.Text = value;
                    }
                    ReadyToProcess();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error in Setting Output folder:\r\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }
        /// <summary>
        /// Works like OutputFolderPath but for the temp gauge. btnCalculateFromTempDrive later
        /// reads this gauge's free space.
        /// </summary>
        public String TempFolderPath
        {
            get { return _tempFolderPath; }
            set
            {
                try
                {
                    if (value != _tempFolderPath)
                    {                        
                        ucStorageSizeTemp.ResetDriveSize();
                        if (value != "" && !IsNetworkPath(value))
                        {
                        
                            ucStorageSizeTemp.DriveLetter = value[0];
                            if (!ucStorageSizeTemp.DriveValid)
                            {
                                MessageBox.Show("Drive letter not valid", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                return;
                            }
                            ucStorageSizeTemp.UpdateDriveSize();
                            btnApply.Enabled = true;
                        }
                        else
                        {
                            ucStorageSizeTemp.DriveLetter = ' ';
                        }
                        _tempFolderPath = value;
                        textBxTempFolderPath.Text = value;
                    }
                    ReadyToProcess();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error in Setting Temp folder:\r\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }        
        /// <summary>
        /// Also enables or disables the tags drop-down button to match.
        /// </summary>
        public Boolean MetaFLACExist
        {
            get { return _metaFLACExist; }
            set
            {
                _metaFLACExist = value;
                toolStripDropDownButtonOpenMusicFolderTags.Enabled = value;                
            }
        }
        public bool NoMoreJobs
        {
            get { return _noMoreJobs; }
            set { _noMoreJobs = value;}
        }
        public bool GetTagsInTreeView
        {
            get { return _getTagsInTreeView; }
            set { _getTagsInTreeView = value; }
        }
        public DebugForm DebugForm
        {
            get { return _debugForm; }
            set { _debugForm = value; }
        }
        #endregion


        #region Constructors and Destructors -------------------
        /// <summary>
        /// Builds the form, opens the settings store, then loads every setting through property
        /// setters and control values. Their change handlers run just as they do for user edits.
        /// The order matters: DebugForm must exist before setters that log through IsNetworkPath,
        /// and _database before GetConfigKey. Any exception shows its message and closes the form.
        /// </summary>
        public FLAC2MP3Main()
        {
            try
            {
                //Setup controls
                InitializeComponent();
                DebugForm = new DebugForm();



                // Setup Database
                _database = new SQLite("FLAC2MP3.db");



                // The window title gets the assembly version appended.
                this.Text = this.Text + " " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString() + " by GaltaRio";
                //Setup Files List to Process
                SelectedTreeViewFiles = new List<FileProcessEntity>();

                SelectedFLACFiles = new List<FileProcessEntity>();
                SelectedLAMEFiles = new List<FileProcessEntity>();

                DropBox = new DropBoxForm();
                
                WaitForm = new WaitForm();
                // Parsed with int.Parse. The defaults of "0" give (0,0), which centres the drop
                // box.
                DropBoxStart = new Point(int.Parse(GetConfigKey(ConfigType.DropBoxPosX)), int.Parse(GetConfigKey(ConfigType.DropBoxPosY)));
                if (DropBoxStart.X == 0 && DropBoxStart.Y == 0)
                {
                    DropBox.StartPosition = FormStartPosition.CenterScreen;
                }
                else
                {
                    DropBox.Location = DropBoxStart;
                }
                //Get Configuration values

                Config = ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);

                // Each path setter writes its text box, so the FLAC version check, the LAME check
                // and the drive gauges all run during construction.
                FlacFilePath = GetConfigKey(ConfigType.FLACPath);
                LameFilePath = GetConfigKey(ConfigType.LAMEPath);
                MetaFLACFilePath = GetConfigKey(ConfigType.MetaFLAC);
                OutputFolderPath = GetConfigKey(ConfigType.OutputPath);
                TempFolderPath = GetConfigKey(ConfigType.TempPath);
                FLACMusicFolderPath = GetConfigKey(ConfigType.MusicRootPath);
                LAMEParameters = GetConfigKey(ConfigType.LAMEParameters);

                String output = GetConfigKey(ConfigType.OutputStructure).ToLower();
                // The handler is called by hand because the source radio starts checked in the
                // designer, so setting Checked to true again raises no CheckedChanged. The call
                // applies the matching checkbox enabling. The next block does the same for the tag
                // layout.
                if (output == "folder")
                {
                    radioBtnStructureSource.Checked = true;
                    radioBtnStructureSource_CheckedChanged(null, EventArgs.Empty);
                }
                if (output == "tags")
                {
                    radioBtnstuctureTag.Checked = true;
                    radioBtnstuctureTag_CheckedChanged(null, EventArgs.Empty);
                }
                // Booleans are stored as the "True" or "False" that bool.ToString gives and are
                // compared in lower case, so any other stored text reads as false.
                checkBxAddYearOnAlbum.Checked = (GetConfigKey(ConfigType.YearOnAlbumFolder).ToLower() == "true");


                checkBxShowFLACPrompt.Checked = (GetConfigKey(ConfigType.ShowFLACPrompt).ToLower() == "true");
                checkBxShowLAMEPrompt.Checked = (GetConfigKey(ConfigType.ShowLAMEPrompt).ToLower() == "true");
                checkBxHideThisWindow.Checked = (GetConfigKey(ConfigType.HideThisWindow).ToLower() == "true");
                checkBxStartMinimized.Checked = (GetConfigKey(ConfigType.StartMinimized).ToLower() == "true");
                checkBxShowDropBox.Checked = (GetConfigKey(ConfigType.ShowDropBox).ToLower() == "true");
                checkBxMinimizeToTray.Checked = (GetConfigKey(ConfigType.MinimizeToTray).ToLower() == "true");
                checkBxIncludeTopFolder.Checked = (GetConfigKey(ConfigType.IncludeTopFolder).ToLower() == "true");

                checkBxUseTempMaxLimit.Checked = (GetConfigKey(ConfigType.UseFLACMaxLimit).ToLower() == "true");
                // A stored limit that is not a number throws here and ends the constructor through
                // its catch. Otherwise the TextChanged handler parses the value into TempSpaceMax.
                textBxTempSizeMax.Text = Double.Parse(GetConfigKey(ConfigType.FLACMaxLimit)).ToString();
                // Called directly, so the max box and calculate button follow the stored checkbox
                // even when Checked kept its designer value and raised no event.
                checkBxUseFLACMaxLimit_CheckedChanged(null, EventArgs.Empty);

                // NumericUpDown throws for a stored value outside its 1..10 range, which ends the
                // constructor through the catch.
                numericUpDownFLACProcesses.Value = int.Parse(GetConfigKey(ConfigType.FLACProcesses));
                numericUpDownLAMEProcesses.Value = int.Parse(GetConfigKey(ConfigType.LAMEProcesses));
                
                BackgroundWorkers = new List<BackgroundWorkerEntity>();

                //hide apply button
                btnApply.Enabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error on opening FLAC2Mp3", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                this.Close();
            }
        }
        #endregion


        #region Events -------------------
        #region Form -------------------
        /// <summary>
        /// Opens the dialog at the current exe's folder by removing "lame.exe" from the path, then
        /// stores the chosen folder plus \lame.exe. The setter already mirrors the text box, so the
        /// assignment after it leaves the text unchanged.
        /// </summary>
        private void btnLameFolder_Click(object sender, EventArgs e)
        {
            try
            {
                folderBrowserDialog.SelectedPath = LameFilePath.Replace("lame.exe", "");
                folderBrowserDialog.Description = "Select LAME Program Folder";
                DialogResult Result = folderBrowserDialog.ShowDialog();
                if (Result == DialogResult.OK)
                {                    
                    LameFilePath = folderBrowserDialog.SelectedPath + "\\lame.exe";
                    textBxLameFolderPath.Text = LameFilePath;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error in Setting Lame folder Error:\r\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        /// <summary>
        /// Same as the LAME button, but it also sets the metaflac path in the same chosen folder.
        /// Both tools are expected to sit together there.
        /// </summary>
        private void btnFLACFolder_Click(object sender, EventArgs e)
        {
            try
            {
                folderBrowserDialog.SelectedPath = FlacFilePath.Replace("flac.exe", "");
                folderBrowserDialog.Description = "Select FLAC/MetaFLAC Program Folder";
                DialogResult Result = folderBrowserDialog.ShowDialog();
                if (Result == DialogResult.OK)
                {
                    FlacFilePath = folderBrowserDialog.SelectedPath + "\\flac.exe";
                    MetaFLACFilePath = folderBrowserDialog.SelectedPath + "\\metaflac.exe";
                    textBxFLACFolderPath.Text = FlacFilePath;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error in Setting FLAC folder Error:\r\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        /// <summary>
        /// Runs on every change to the FLAC box. It stores the path, then runs flac --version and
        /// shows its trimmed output, but only when the file exists and its name ends with flac.exe.
        /// It finishes by appending whether metaflac was found and updating readiness.
        /// </summary>
        private void textBxFLACFolderPath_TextChanged(object sender, EventArgs e)
        {
            try
            {
                FlacFilePath = textBxFLACFolderPath.Text;
                lblFLACVersionTxt.Text = "N/A";
                if (File.Exists(textBxFLACFolderPath.Text) && new FileInfo(textBxFLACFolderPath.Text).Name.EndsWith("flac.exe"))
                {
                    lblFLACVersionTxt.Text = StartProcess(FlacFilePath, "--version").Trim();
                }
                else
                {
                    lblFLACVersionTxt.Text = "FLAC NOT Found";
                }
                // The metaflac path is made by text replacement; for example, "C:\Tools\flac.exe"
                // becomes "C:\Tools\metaflac.exe". MetaFLACExist follows the result and gates tag
                // reading.
                if (File.Exists(textBxFLACFolderPath.Text.Replace("flac.exe", "metaflac.exe")))
                {
                    MetaFLACFilePath = textBxFLACFolderPath.Text.Replace("flac.exe", "metaflac.exe");
                    MetaFLACExist = true;
                    lblFLACVersionTxt.Text += ", Metaflac Found!";
                }
                else
                {
                    lblFLACVersionTxt.Text += ", Metaflac NOT Found!";
                    MetaFLACExist = false;
                }
                ReadyToProcess();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Finding FLAC Version Error:\r\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        /// <summary>
        /// Unlike the FLAC box, only existence and a name ending in lame.exe are checked; LAME is
        /// not run.
        /// </summary>
        private void textBxLameFolderPath_TextChanged(object sender, EventArgs e)
        {
            try
            {
                LameFilePath = textBxLameFolderPath.Text;

                DebugForm.WriteLine("textBxLameFolderPath_TextChanged: " + textBxLameFolderPath.Text + " exists?");
                Boolean exists = File.Exists(textBxLameFolderPath.Text);
                DebugForm.WriteLine("textBxLameFolderPath_TextChanged: " + textBxLameFolderPath.Text + " exists? " + exists.ToString());
                if (exists && new FileInfo(textBxLameFolderPath.Text).Name.EndsWith("lame.exe"))
                {
                    lblLAMEVersionTxt.Text = "Lame Found";
                }
                else
                {
                    lblLAMEVersionTxt.Text = "LAME NOT Found";
                }
                ReadyToProcess();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Finding LAME Version Error:\r\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        #endregion
        #region Misc -------------------
        /// <summary>
        /// Blocks the calling thread until the process exits, then reads standard output. firstLine
        /// chooses ReadLine over ReadToEnd. Any failure is shown in a message box and then rethrown
        /// wrapped in a new exception.
        /// </summary>
        public String StartProcess(String exeFilePath, String args, Boolean firstLine, Boolean showPrompt)
        {
            try
            {               
                Process process = new Process();
                // Shell-execute is used only when the prompt is shown. Output can be redirected
                // only without the shell, so in prompt mode StandardOutput is not available and
                // the read below throws. Redirected output is read as Latin-1, one char per byte.
                process.StartInfo.UseShellExecute = showPrompt;
                process.StartInfo.RedirectStandardOutput = !showPrompt;
                if (!showPrompt) { process.StartInfo.StandardOutputEncoding = Encoding.GetEncoding(28591); }
                process.StartInfo.CreateNoWindow = !showPrompt;
                process.StartInfo.FileName = exeFilePath;
                process.StartInfo.Arguments = args;
                
                process.Start();
                process.WaitForExit();
                
                if (firstLine) { return process.StandardOutput.ReadLine(); }                
                else { return process.StandardOutput.ReadToEnd(); }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Start Process Error:\r\n" + exeFilePath + "\r\n" + args + "\r\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                throw new Exception("Start Process Error:\r\n" + ex.ToString());
            }
        }
        /// <summary>
        /// Starts the given Process with the same shell and redirection rules but returns at once
        /// without waiting. The workers poll HasExited instead. When no prompt is shown, output is
        /// redirected but never read here.
        /// </summary>
        public System.Diagnostics.Process StartProcess(Process process, String exeFilePath, String args, Boolean showPrompt)
        {
            try
            {
                process.StartInfo.UseShellExecute = showPrompt;
                process.StartInfo.RedirectStandardOutput = !showPrompt;
                process.StartInfo.CreateNoWindow = !showPrompt;
                process.StartInfo.FileName = exeFilePath;
                process.StartInfo.Arguments = args;
                process.Start();
                return process;
            }
            catch (Exception ex)
            {
                throw new Exception("Start Process Error:\r\n" + ex.ToString());
            }
        }
        /// <summary>
        /// Hidden run that returns all output. flac --version and every metaflac query go through
        /// it.
        /// </summary>
        public String StartProcess(String exeFilePath, String args)
        {
            try { return StartProcess(exeFilePath, args, false, false); }
                
            catch (Exception ex) { throw new Exception("Start Process Error:\r\n" + ex.ToString()); }
        }
        /// <summary>
        /// Runs metaflac without UTF-8 conversion for one tag and returns its value text. Errors
        /// are rethrown wrapped.
        /// </summary>
        public String GetFLACTagProcess(String exeFilePath, String tag, String fileNamePath)
        {
            try
            {
                String result = StartProcess(exeFilePath, "--no-utf8-convert --show-tag=" + tag + " \"" + fileNamePath + "\"");
                // Metaflac prints NAME=value, so the first tag.Length + 1 characters are dropped.
                // For tag "title" and output "title=Intro\r\n", six are removed and Trim leaves
                // "Intro". Output no longer than that prefix, including empty output, gives an
                // empty string.
                if (result.Length > tag.Length + 1)
                {
                    result = result.Remove(0, tag.Length + 1);
                    result = result.Trim();
                }
                else
                {
                    result = "";
                }

                // metaflac is run without UTF-8 conversion and its output is read back as Latin-1
                // text; each char is narrowed to its byte and the bytes are decoded as UTF-8, so
                // multi-byte tag values become proper Unicode.
                Byte[] bytes = new Byte[result.Length];
                for (int i = 0; i < result.Length; i++)
                {
                    bytes[i] = (Byte)result[i];
                }
                return System.Text.Encoding.UTF8.GetString(bytes);
            }
            catch (Exception ex) { throw new Exception("Get FLAC Tag Process Error:\r\n" + ex.ToString()); }
        }
        /// <summary>
        /// Runs a metaflac info switch such as --show-bps and cuts the last two characters, the
        /// line ending; for example, "16\r\n" becomes "16". Output of two characters or fewer
        /// becomes empty, which makes the Parse calls in CalculateWaveSize throw.
        /// </summary>
        public String GetFLACFileInfoProcess(String exeFilePath, String command, String fileNamePath)
        {
            try
            {
                String result = StartProcess(exeFilePath, command + " \"" + fileNamePath + "\"");
                if (result.Length > 2)
                {
                    result = result.Remove(result.Length - 2, 2);
                    result = result.Trim();
                }
                else
                {
                    result = "";
                }
                return result;
            }
            catch (Exception ex) { throw new Exception("Get FLAC File Info Process:\r\n" + ex.ToString()); }
        }
        /// <summary>
        /// Builds the flac decode arguments: -d on the quoted source path and -o into
        /// TempPath\FutureFileName, both quoted. Any exception returns the entity unchanged.
        /// </summary>
        public FileProcessEntity PrepaireFLAC(FileProcessEntity file)
        {
            try
            {
                file.FLACParameters = "-d \"" + file.Path + "\"" +
                                   " -o \"" + file.TempPath + "\\" + file.FutureFileName + "\"";
                return file;
            }
            catch (Exception) { return file; }
        }
        /// <summary>
        /// Appends ID3 options, the quoted temp input and the quoted output to the user parameters
        /// that Process stored in LAMEParameters, so it must run only once per file. The output is
        /// OutputPath + FutureFileName with no separator, because the decode worker's OutputPath
        /// ends in a backslash.
        /// </summary>
        public FileProcessEntity PrepaireLAME(FileProcessEntity file)
        {
            try
            {
                file.LAMEParameters = file.LAMEParameters + " " + GenerateID3TagsLAME(file.MusicTag) +
                                        " \"" + file.TempPath + "\\" + file.FileName + "\"" +
                                        " \"" + file.OutputPath + file.FutureFileName + "\"";
                return file;
            }
            catch (Exception) { return file; }
        }
        /// <summary>
        /// Starts with a fixed preset and ID3v2 options. Each non-empty tag adds its switch with
        /// the value in double quotes, and inner double quotes become single quotes so the value
        /// stays one argument. For example, a title of Say "Hi" gives --tt "Say 'Hi'". An exception
        /// such as a null field returns what was built so far.
        /// </summary>
        private String GenerateID3TagsLAME(Tag tags)
        {
            StringBuilder sB = new StringBuilder();
            try
            {
                sB.Append("--alt-preset standard --add-id3v2 --pad-id3v2 --ignore-tag-errors ");

                if (tags.Title != "")
                {
                    sB.Append("--tt \"" + tags.Title.Replace('"', '\'') + "\" ");
                }
                if (tags.Artist != "")
                {
                    sB.Append("--ta \"" + tags.Artist.Replace('"', '\'') + "\" ");
                }
                if (tags.Album != "")
                {
                    sB.Append("--tl \"" + tags.Album.Replace('"', '\'') + "\" ");
                }
                if (tags.Year != "")
                {
                    sB.Append("--ty \"" + tags.Year.Replace('"', '\'') + "\" ");
                }
                if (tags.Comment != "")
                {
                    sB.Append("--tc \"" + tags.Comment.Replace('"', '\'') + "\" ");
                }
                if (tags.TrackNo != "")
                {
                    sB.Append("--tn \"" + tags.TrackNo.Replace('"', '\'') + "\" ");
                }
                if (tags.Genre != "")
                {
                    sB.Append("--tg \"" + tags.Genre.Replace('"', '\'') + "\" ");
                }
            }
            catch (Exception) {}
            return sB.ToString();
        }
        /// <summary>
        /// Writes the file's picture block to outputFilePath with metaflac. GetFLACTags checks
        /// afterwards whether the file exists.
        /// </summary>
        public void ExtractAlbumArtFLACToFile(String exeFilePath, String fileNamePath, String outputFilePath)
        {
            try
            {
                StartProcess(exeFilePath, "--export-picture-to=\"" + outputFilePath + "\" \"" + fileNamePath + "\"");
            }
            catch (Exception ex) { throw new Exception("Start Process Error:\r\n" + ex.ToString()); }
        }
        public void AddFile(FileProcessEntity file)
        {
            try
            {
                // A dropped single file goes straight under the root node and is checked; its
                // extension is cut from the display name. When the tree holds tags, the workers
                // reuse them, so the dropped file's tags are read here too.
                if (GetTagsInTreeView) { file.MusicTag = GetFLACTags(file); }
                TreeNodeMusic treeNodeMusic = new TreeNodeMusic(file.FileName, TreeNodeMusicType.File, file.Path, file.MusicFolder, file.FileInfo.Name.Replace(file.FileInfo.Extension, ""), file.MusicTag);
                treeNodeMusic.ToolTipText = file.FileName;
                // The root node is created on demand. The new node is then checked by index as the
                // last child, which raises AfterCheck.
                if (treeViewMusicFolder.Nodes.Count == 0) { AddRootNode(); }
                treeViewMusicFolder.Nodes[0].Nodes.Add(treeNodeMusic);
                treeViewMusicFolder.Nodes[0].Nodes[treeViewMusicFolder.Nodes[0].Nodes.Count - 1].Checked = true;
            }
            catch (Exception ex){}
        }
        /// <summary>
        /// Scans FLACMusicFolderPath into a new folder node under the root while the wait form
        /// shows progress. clear empties the tree and the file total first; without it, a drop adds
        /// beside the earlier content. selectAll checks the root, which cascades, and refills
        /// SelectedTreeViewFiles. The wait form is hidden in finally, even when the wrapped error
        /// is rethrown.
        /// </summary>
        public void GetFLACMusicFolder(bool selectAll, bool clear)
        {
            try {
                try {
                    WaitForm.CaptionText = "Finding FLAC files in Progress ...";
                    // Centres the wait form on this window. For example, a form at (100, 50) sized
                    // 965x680 with a 300x100 wait form gives (100+482-150, 50+340-50) = (432,
                    // 340).
                    WaitForm.Location = new Point(this.Location.X + Size.Width / 2 - this.WaitForm.Size.Width / 2, this.Location.Y + this.Size.Height / 2 - this.WaitForm.Size.Height / 2);
                    WaitForm.Show();
                    // The selection list and both status counters reset on every scan, even
                    // without clear.
                    SelectedTreeViewFiles.Clear();                    
                    toolStripStatusLblSelectedFilesTxt.Text = "0";
                    toolStripStatusLblTotalFilesTxt.Text = "0";
                    if (clear) {
                        treeViewMusicFolder.Nodes.Clear();
                        TotalFiles = 0;
                    }
                    if (treeViewMusicFolder.Nodes.Count == 0) { AddRootNode(); }


                    if (Directory.Exists(FLACMusicFolderPath)) {
                        DirectoryInfo dirInfo = new DirectoryInfo(FLACMusicFolderPath);
                        TreeNodeMusic treeNodeMusic = new TreeNodeMusic(dirInfo.Name, TreeNodeMusicType.Folder, dirInfo.FullName, dirInfo.Name, FLACMusicFolderPath);
                        treeNodeMusic.ToolTipText = dirInfo.FullName;
                        treeViewMusicFolder.Nodes[0].Nodes.Add(treeNodeMusic);                        
                        treeNodeMusic.ImageKey = "musicFolder";

                        ProcessSubFolders(treeNodeMusic);
                        this.treeViewMusicFolder.Nodes[0].Expand();

                        if (selectAll) {
                            treeViewMusicFolder.Nodes[0].Checked = true;
                            GenerateSelectedTreeViewFiles(treeViewMusicFolder.Nodes[0]);
                            UpdateTreeViewSelection();
                        }
                    }
                    else {
                        MessageBox.Show("Not a valid Folder", "STOP", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
                catch (Exception ex) { throw new Exception("Get Music Folder Error:\r\n" + ex.ToString()); }
            }
            finally {
                WaitForm.Hide();
            }
        }
        private void AddRootNode()
        {
            try
            {
                treeViewMusicFolder.Nodes.Add(new TreeNodeMusic("Root", TreeNodeMusicType.Folder, "", "Root", ""));
            }
            catch (Exception ex){}
        }
        /// <summary>
        /// Builds folder nodes below sourceFolderNode depth first and returns whether FLAC files
        /// were found for it. A folder whose subdirectories cannot be listed leaves Dirs null and
        /// is only scanned for its own .flac files. Other errors are swallowed.
        /// </summary>
        private Boolean ProcessSubFolders(TreeNodeMusic sourceFolderNode)
        {
            bool gotFiles = false;
            try
            {
                DirectoryInfo d = new DirectoryInfo(sourceFolderNode.Path);
                DirectoryInfo[] Dirs = null;
                try {   
                    Dirs = d.GetDirectories();
                }
                catch (Exception) { }
                if (Dirs != null)
                {                    
                    TreeNodeMusic subFolderNode = null;
                    if (Dirs.Length > 0)
                    {
                        for (int i = 0; i < Dirs.Length; i++)
                        {                            
                            subFolderNode = new TreeNodeMusic(Dirs[i].Name, TreeNodeMusicType.Folder, Dirs[i].FullName, Dirs[i].Name, FLACMusicFolderPath);
                            subFolderNode.ImageKey = "folder";
                            subFolderNode.ToolTipText = Dirs[i].FullName;
                            WaitForm.StatusText = Dirs[i].FullName;

                            // A subfolder node is attached only when its own recursive call
                            // reports files, so empty branches never reach the tree.
                            if (ProcessSubFolders(subFolderNode))
                            {
                                sourceFolderNode.Nodes.Add(subFolderNode);
                                gotFiles = true;
                            }
                            // Pumps messages so the wait form repaints and stays responsive during
                            // a long scan.
                            Application.DoEvents();
                        }
                    }
                }
            }
            catch (Exception) { }
            return (gotFiles || ProcessFolderFLACFiles(sourceFolderNode.Path, sourceFolderNode));
        }
        public Boolean ProcessFolderFLACFiles(String folderPath, TreeNodeMusic sourceNode)
        {
            bool gotFiles = false;
            try
            {                
                List<TreeNodeMusic> list = GetFolderMusicFiles(folderPath, "flac");                
                foreach (TreeNodeMusic node in list)
                {
                    gotFiles = true;
                    sourceNode.Nodes.Add(node);                    
                    // TotalFiles is reset only when an open clears the tree, so drops add to it.
                    this.WaitForm.FilesCount = ++TotalFiles;                    
                    Application.DoEvents();
                }
            }
            catch (Exception ex) {}
            return gotFiles;
        }
        /// <summary>
        /// Lists the files matching *.ext in this folder only, not its subfolders, and turns each
        /// one into a file node. Errors are rethrown wrapped, and ProcessFolderFLACFiles swallows
        /// them.
        /// </summary>
        private List<TreeNodeMusic> GetFolderMusicFiles(String folderPath, String ext)
        {
            try
            {
                DirectoryInfo dirChild = new DirectoryInfo(folderPath);
                FileInfo[] fileChild = dirChild.GetFiles("*." + ext);
                List<TreeNodeMusic> list = new List<TreeNodeMusic>();
                for (int j = 0; j < fileChild.Length; j++)
                {
                    list.Add(GenerateTreeNodeMusicFile(fileChild[j]));
                }
                return list;
            }
            catch (Exception ex) { throw new Exception("Get Folder Music Files Error:\r\n" + ex.ToString()); }
        }
        /// <summary>
        /// The display text is the file name without ".flac". With tags on, metaflac reads this
        /// file now; the text becomes the title, which is empty when the file has none, and the
        /// tooltip lists the main tags. Otherwise the tooltip is the full path and the node carries
        /// an empty Tag.
        /// </summary>
        private TreeNodeMusic GenerateTreeNodeMusicFile(FileInfo file)
        {
            TreeNodeMusic treeNodeMusic = new TreeNodeMusic(file.Name, TreeNodeMusicType.File, file.FullName, this.FLACMusicFolderPath, file.Name.Replace(".flac", ""), new Tag());                        
            treeNodeMusic.ImageKey = "music";
            if (this.GetTagsInTreeView)
            {
                Tag tags = GetFLACTags(new FileProcessEntity(treeNodeMusic));
                treeNodeMusic.Text = tags.Title;
                treeNodeMusic.ToolTipText = String.Format("Artist: {0}\r\nAlbum: {1}\r\nAlbum Artist: {2}\r\nTrack: {3}\r\nTitle: {4}\r\nGenre: {5}\r\nYear: {6}\r\nLabel: {7}", tags.Artist, tags.Album, tags.AlbumArtist, tags.TrackNo, tags.Title, tags.Genre, tags.Year, tags.Label);
                treeNodeMusic.MusicTag = tags;
             }
            else
            {
                treeNodeMusic.ToolTipText = file.FullName;
            }
            return treeNodeMusic;
        }
        /// <summary>
        /// Runs metaflac once per tag, nine times in all, then exports the picture, all inside
        /// FLACMetaLock. The year comes from the "date" tag. The art is exported into TempPath
        /// under the file name with .flac changed to .jpg. Without an exported file, a copy of the
        /// placeholder resource image is returned. Errors are rethrown wrapped.
        /// </summary>
        private Tag GetFLACTags(FileProcessEntity file)
        {
            try
            {
                String title, artist, album, genre, year, ensemble, comment, trackNo, label;
                Bitmap albumArt;
                lock (FLACMetaLock)
                {
                    title = GetFLACTagProcess(MetaFLACFilePath, "title", file.Path);
                    artist = GetFLACTagProcess(MetaFLACFilePath, "artist", file.Path);
                    album = GetFLACTagProcess(MetaFLACFilePath, "album", file.Path);
                    genre = GetFLACTagProcess(MetaFLACFilePath, "genre", file.Path);
                    year = GetFLACTagProcess(MetaFLACFilePath, "date", file.Path);
                    ensemble = GetFLACTagProcess(MetaFLACFilePath, "ensemble", file.Path);
                    comment = GetFLACTagProcess(MetaFLACFilePath, "comment", file.Path);
                    trackNo = GetFLACTagProcess(MetaFLACFilePath, "tracknumber", file.Path);
                    label = GetFLACTagProcess(MetaFLACFilePath, "label", file.Path);
                    String extractAlbumFile = file.TempPath + "\\" + file.FileName.Replace(".flac", ".jpg");
                    ExtractAlbumArtFLACToFile(MetaFLACFilePath, file.Path, extractAlbumFile);
                    albumArt = new Bitmap(FLAC2MP3.Properties.Resources.pictureBxAlbumArt);
                    if (File.Exists(extractAlbumFile))
                    {
                        // The bytes are read into memory so the file is not held open when it is
                        // deleted. The copy into a new Bitmap lets the decoded image be disposed
                        // right away.
                        Image ret = Image.FromStream(new MemoryStream(File.ReadAllBytes(extractAlbumFile)));
                        albumArt = new Bitmap(ret);
                        ret.Dispose();
                        File.Delete(extractAlbumFile);
                    }
                }
                return new Tag(title, artist, album, ensemble, genre, year, comment, trackNo, label, albumArt);
            }
            catch (Exception ex){throw new Exception("Get FLAC Tags Error:\r\n" + ex.ToString());}
        }       
        /// <summary>
        /// An empty stored value falls back to the default. For example, saving a blank LAME
        /// parameter box reads back as "--abr 192 -m s".
        /// </summary>
        private String GetConfigKey(ConfigType type)
        {
            try
            {
                String ret = _database.GetSettingsValue(type.ToString());
                if (ret == "") {
                    return getDefaultSettingsValue(type);
                }
                return ret;
            }
            catch (Exception ex) { throw new Exception("Get Config Key Error:\r\n" + ex.ToString()); }
        }
        /// <summary>
        /// Store errors are wrapped and rethrown, so ApplyConfig stops at the first failing key and
        /// keeps the keys written before it.
        /// </summary>
        private void SetConfigKey(ConfigType type, String value)
        {
            try
            {
                _database.SetSettingsValue(type.ToString(), value);
            }
            catch (Exception ex) { throw new Exception("Set Config Key Error:\r\n" + ex.ToString()); }
        }        
        /// <summary>
        /// Fallbacks for settings that are missing or empty in the store. Booleans use the "True"
        /// and "False" spelling of bool.ToString, and any type not listed gets an empty string.
        /// </summary>
        private String getDefaultSettingsValue(ConfigType type) 
        {
            switch (type)
            {
                case ConfigType.FLACPath:
                    {
                        return "";
                    }
                case ConfigType.MetaFLAC:
                    {
                        return "";
                    }
                case ConfigType.LAMEPath:
                    {
                        return "";
                    }
                case ConfigType.OutputPath:
                    {
                        return "";
                    }
                case ConfigType.TempPath:
                    {
                       return "";
                    }
                case ConfigType.MusicRootPath:
                    {
                        return  "";
                    }
                case ConfigType.LAMEParameters:
                    {
                        return "--abr 192 -m s";
                    }

                case ConfigType.LAMEProcesses:
                    {
                        return  "1";
                    }
                case ConfigType.FLACProcesses:
                    {
                        return  "1";
                    }
                case ConfigType.OutputStructure:
                    {
                        return  "folder";
                    }
                case ConfigType.YearOnAlbumFolder:
                    {
                        return  "False";
                    }
                case ConfigType.ShowLAMEPrompt:
                    {
                        return  "False";
                    }
                case ConfigType.ShowFLACPrompt:
                    {
                        return  "False";
                    }
                case ConfigType.HideThisWindow:
                    {
                        return  "True";
                    }
                case ConfigType.UseFLACMaxLimit:
                    {
                        return  "False";
                    }
                case ConfigType.FLACMaxLimit:
                    {
                        return  "700";
                    }
                case ConfigType.MinimizeToTray:
                    {
                        return "False";
                    }
                case ConfigType.ShowDropBox:
                    {
                        return "False";
                    }
                case ConfigType.StartMinimized:
                    {
                        return "False";
                    }
                case ConfigType.DropBoxPosX:
                    {
                        return "0";
                    }
                case ConfigType.DropBoxPosY:
                    {
                        return "0";
                    }
                case ConfigType.IncludeTopFolder:
                    {
                        return "False";
                    }
             }return "";
        }
        /// <summary>
        /// Walks the subtree depth first, children before the node's own check, and adds each
        /// checked file node whose Path is not already listed. The duplicate test is a linear scan,
        /// so running it again adds nothing twice. It never clears the list; callers clear it first
        /// when they want only the current checks.
        /// </summary>
        public void GenerateSelectedTreeViewFiles(TreeNode treeNode)
        {
            try
            {
                foreach(TreeNode node in  treeNode.Nodes)
                {
                    GenerateSelectedTreeViewFiles(node);
                    if (node.Checked) {
                        if (((TreeNodeMusic)node).NodeTypeMusic == TreeNodeMusicType.File)
                        {
                            Boolean found = false;
                            foreach (FileProcessEntity entity in SelectedTreeViewFiles)
                            {
                                if (entity.Path == ((TreeNodeMusic)node).Path)
                                {
                                    found = true;
                                }
                            }
                            if (!found)
                            {
                                SelectedTreeViewFiles.Add(new FileProcessEntity((TreeNodeMusic)node));
                            }
                        }
                    }
                }                
            }
            catch (Exception ex) { throw ex; }
        }
        private void btnSetOutputFolderPath_Click(object sender, EventArgs e)
        {
            try
            {
                folderBrowserDialog.SelectedPath = OutputFolderPath;
                folderBrowserDialog.Description = "Select Output Folder";
                DialogResult Result = folderBrowserDialog.ShowDialog();
                if (Result == DialogResult.OK)
                {                   
                    OutputFolderPath = folderBrowserDialog.SelectedPath;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Set Output Folder Error:\r\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        /// <summary>
        /// The tree is rebuilt, clearing it and checking nothing, even when the chosen folder is
        /// the current one; only the path setter skips an unchanged value. The total label is
        /// updated after the scan.
        /// </summary>
        public void OpenFLACFolder()
        {
            try
            {
                folderBrowserDialog.SelectedPath = FLACMusicFolderPath;
                folderBrowserDialog.Description = "Select Music Source Folder";
                DialogResult Result = folderBrowserDialog.ShowDialog();
                if (Result == DialogResult.OK)
                {
                    if (FLACMusicFolderPath != folderBrowserDialog.SelectedPath)
                    {
                        FLACMusicFolderPath = folderBrowserDialog.SelectedPath;
                    }
                    GetFLACMusicFolder(false, true);
                    toolStripStatusLblTotalFilesTxt.Text = TotalFiles.ToString();
                   
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Open Folder Error:\r\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
              
        #endregion 
        #region Actions -------------------

        /// <summary>
        /// Enabled follows the flag. true disables the main form, makes a new ProgressForm the
        /// ProgressControl with the bar at 0, and shows it owned by this form, hiding the main
        /// window if that option is on; in the tray only a balloon appears. false disposes the
        /// progress form, refreshes the drive gauges, clears checks and the list, and shows the
        /// window again.
        /// </summary>
        public void SetControlProgressState(Boolean inProgress)
        {
            try
            {
                DebugForm.WriteLine("SetControlProgressState: " + inProgress.ToString() + " Started");
                this.Enabled = (!inProgress);
                if (inProgress) {  
                    DebugForm.WriteLine("SetControlProgressState: Init ProgressForm and Controls");
                    ProgressForm = new ProgressForm();                    
                    ProgressControl = ProgressForm;
                    CalculateTotalProgress(0);
                    if (!Minimized)
                    {
                        DebugForm.WriteLine("SetControlProgressState: Show ProgressForm");
                        ProgressForm.Show(this);

                        if (checkBxHideThisWindow.Checked) {                            
                            DebugForm.WriteLine("SetControlProgressState: Hide MainForm");
                            this.Hide();
                        }
                    }
                    else
                    {
                        // In the tray the progress form only gets its owner, so the tray
                        // double-click or its Show menu item can display it later.
                        ProgressForm.Owner = this;
                        notifyIconSystemTray.ShowBalloonTip(500, "Progress Started!", "Total Files to process: " + SelectedTreeViewFiles.Count, ToolTipIcon.Info);
                    }
                }
                else {
                    if(ProgressForm != null){
                        ProgressForm.Hide();                      
                        ProgressForm.Dispose(); 
                        ucStorageSizeOutput.UpdateDriveSize();
                        ucStorageSizeTemp.UpdateDriveSize();
                    }
                    // Unchecking each top-level node cascades through AfterCheck, which sets every
                    // child for any action.
                    foreach (TreeNode node in treeViewMusicFolder.Nodes)
                    {
                        node.Checked = false;
                    }
                    SelectedTreeViewFiles.Clear();
                    // Brings back a main window hidden by the hide-on-process option, but not one
                    // that is minimized to the tray.
                    if (!this.Visible && !Minimized)
                    {
                        Show();
                    }
                    UpdateTreeViewSelection();
                }
            }
            catch (Exception ex) { DebugForm.WriteLine("Set Control Progress State Error:\r\n" + ex.ToString()); throw ex; }
            finally { DebugForm.WriteLine("SetControlProgressState: Is this.ProgressForm == null: " + (this.ProgressForm == null).ToString()); }
        }
        private void btnProcess_Click(object sender, EventArgs e)
        {
            try
            {
                
                if (treeViewMusicFolder.Nodes[0] != null) 
                {
                    // A folder drop fills the list already; it is made anew, so only the files
                    // checked now are queued.
                    SelectedTreeViewFiles.Clear();
                    GenerateSelectedTreeViewFiles(treeViewMusicFolder.Nodes[0]);
                    Process();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Generate file list Error:\r\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        /// <summary>
        /// Starts a batch. It builds the progress UI, points the gauges at the target and temp
        /// drives, resets both queues, the reserved temp space and the counters, and queues every
        /// file for decoding with the current LAME parameters and folders. It then starts the
        /// configured number of FLAC and LAME workers. Errors are shown in a message box.
        /// </summary>
        public void Process(List<FileProcessEntity> fileList)
        {
            try
            {
                // Must come first, because it creates the ProgressForm that the drive-letter code
                // below writes into.
                SetControlProgressState(true);
                try
                {
                    DebugForm.WriteLine("Start calculating target drive letter");
                    if (OutputFolderPath != null && OutputFolderPath != "" && !IsNetworkPath(OutputFolderPath))
                    {
                        try
                        {
                            DebugForm.WriteLine("Calculating target drive letter..." + OutputFolderPath[0].ToString());
                            DebugForm.WriteLine("Is this.ProgressForm == null: " + (this.ProgressForm == null).ToString());
                            DebugForm.WriteLine("Is this.ProgressForm.ucStorageSizeTarget == null: " + (this.ProgressForm.ucStorageSizeTarget == null).ToString());
                            ProgressForm.ucStorageSizeTarget.DriveLetter = OutputFolderPath[0];
                            DebugForm.WriteLine("Calculating target drive letter");
                        }
                        catch (Exception ex)
                        {
                            DebugForm.WriteLine("Calculating Target drive letter: " + ex.ToString());
                        }
                    }
                    DebugForm.WriteLine("Done calculating target drive letter: " + ProgressForm.ucStorageSizeTarget.DriveLetter);
                    DebugForm.WriteLine("Start calculating temp drive letter");
                    if (TempFolderPath != null && TempFolderPath != "" && !IsNetworkPath(TempFolderPath))
                    {
                        try
                        {
                            ProgressForm.ucStorageSizeTemp.DriveLetter = TempFolderPath[0];
                            DebugForm.WriteLine("Calculating temp drive letter");
                        }
                        catch (Exception ex)
                        {
                            DebugForm.WriteLine("Calculating Temp drive letter: " + ex.ToString());
                        }
                    }
                    DebugForm.WriteLine("Done calculating temp drive letter: " + ProgressForm.ucStorageSizeTemp.DriveLetter);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Drive Info could not be calculated:" + Environment.NewLine + ex.ToString(), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                NoMoreJobs = false;
                DebugForm.WriteLine("Clear SelectedFLACFiles and SelectedLAMEFiles Lists and the reserved temp space");
                SelectedFLACFiles.Clear();
                SelectedLAMEFiles.Clear();
                TempSpaceUsed = 0;
                DebugForm.WriteLine("Set SelectedTreeViewFiles to arg fileList");
                // When called through Process(), this is the same list object, so its Count
                // becomes the run's total.
                SelectedTreeViewFiles = fileList;

                DebugForm.WriteLine("Add all selected FLAC files");
                foreach (FileProcessEntity entity in SelectedTreeViewFiles)
                {
                    entity.FileType = FileType.flac;
                    entity.FutureFileType = FileType.wav;                    
                    SelectedFLACFiles.Add(entity);                    
                    ProgressControl.AddFLACFile(entity);
                }

                DebugForm.WriteLine("Init all selected FLAC files");
                foreach (FileProcessEntity entity in SelectedFLACFiles)
                {
                    entity.LAMEParameters = this.LAMEParameters;
                    entity.OutputRootPath = this.OutputFolderPath;
                    // A first value only; the decode worker replaces OutputPath according to the
                    // chosen layout.
                    entity.OutputPath = this.OutputFolderPath + entity.RelativeFolderPath;
                    entity.TempPath = this.TempFolderPath;                    
                }

                DebugForm.WriteLine("Init process counters");
                FLACFilesProcessed = 0;
                LAMEFileProcessed = 0;
                FLACFilesInProcess = 0;
                LAMEFilesInProcess = 0;

                DebugForm.WriteLine("Init backgroundworkers");
                BackgroundWorkers.Clear();
                /* Start FLAC Backgroundworkers */
                DebugForm.WriteLine("Create FLAC Backgroundworkers");
                // Each count is 1..10 from the designer limits. The LAME workers start idle and
                // poll until the first file is decoded.
                for (int i = 0; i < numericUpDownFLACProcesses.Value; i++)
                {
                    CreateBackgroundWorker(ProcessType.FLACDecode).BackgroundWorker.RunWorkerAsync();
                }
                /* Start LAME Backgroundworkers */
                DebugForm.WriteLine("Create LAME Backgroundworkers");
                for (int i = 0; i < numericUpDownLAMEProcesses.Value; i++) { CreateBackgroundWorker(ProcessType.LAMEEncode).BackgroundWorker.RunWorkerAsync(); }
               
            }
            catch (Exception ex)
            {
                MessageBox.Show("Process Files Error:\r\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        public void Process()
        {
            try { Process(SelectedTreeViewFiles); }
            catch (Exception ex)
            {
                MessageBox.Show("Process Files Error:\r\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        /// <summary>
        /// Wires the handlers for the given stage. Because the worker is created on the UI thread,
        /// its ProgressChanged and RunWorkerCompleted handlers run on the UI thread, which is why
        /// they use controls directly. Any error returns null.
        /// </summary>
        private BackgroundWorkerEntity CreateBackgroundWorker(ProcessType type)
        {
            try
            {
                BackgroundWorker bw = new BackgroundWorker();
                switch (type)
                {
                    case ProcessType.LAMEEncode:
                        {
                            bw.DoWork += new DoWorkEventHandler(backgroundWorker_DoWorkLAMEEncode);
                            bw.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker_ProgressChangedLAMEEncode);
                            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompletedLAMEEncode);
                            break;
                        }
                    case ProcessType.FLACDecode:
                        {
                            bw.DoWork += new DoWorkEventHandler(backgroundWorker_DoWorkFLACDecode);
                            bw.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker_ProgressChangedFLACDecode);
                            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompletedFLACDecode);
                            break;
                        }
                }
                bw.WorkerSupportsCancellation = true;
                bw.WorkerReportsProgress = true;
                BackgroundWorkerEntity workerEntity = new BackgroundWorkerEntity(bw, type);
                BackgroundWorkers.Add(workerEntity);
                return workerEntity;
            }
            catch (Exception ex)
            {
                return null;
            }
        }               
        #endregion        
        #region Buttons -------------------
        /// <summary>
        /// Writes every setting from the current properties and controls to the store in one pass,
        /// with booleans through bool.ToString. The structure option is saved as "folder" or
        /// "tags", the two values the constructor recognises. The drop box position is saved
        /// separately when the form closes.
        /// </summary>
        private void ApplyConfig()
        {
            try
            {
                SetConfigKey(ConfigType.LAMEPath, LameFilePath);
                SetConfigKey(ConfigType.FLACPath, FlacFilePath);
                SetConfigKey(ConfigType.MetaFLAC, MetaFLACFilePath);
                SetConfigKey(ConfigType.OutputPath, OutputFolderPath);
                SetConfigKey(ConfigType.TempPath, TempFolderPath);
                SetConfigKey(ConfigType.MusicRootPath, FLACMusicFolderPath);
                SetConfigKey(ConfigType.LAMEParameters, LAMEParameters);
                SetConfigKey(ConfigType.FLACProcesses, numericUpDownFLACProcesses.Value.ToString());
                SetConfigKey(ConfigType.LAMEProcesses, numericUpDownLAMEProcesses.Value.ToString());
               
                SetConfigKey(ConfigType.ShowFLACPrompt, checkBxShowFLACPrompt.Checked.ToString());
                SetConfigKey(ConfigType.ShowLAMEPrompt, checkBxShowLAMEPrompt.Checked.ToString());
                SetConfigKey(ConfigType.HideThisWindow, checkBxHideThisWindow.Checked.ToString());
                SetConfigKey(ConfigType.MinimizeToTray, checkBxMinimizeToTray.Checked.ToString());
                SetConfigKey(ConfigType.ShowDropBox, checkBxShowDropBox.Checked.ToString());
                SetConfigKey(ConfigType.StartMinimized, checkBxStartMinimized.Checked.ToString());
                SetConfigKey(ConfigType.IncludeTopFolder, checkBxIncludeTopFolder.Checked.ToString());
               
                if (radioBtnStructureSource.Checked) { SetConfigKey(ConfigType.OutputStructure, "folder"); }
                else { SetConfigKey(ConfigType.OutputStructure, "tags"); }

                SetConfigKey(ConfigType.YearOnAlbumFolder, checkBxAddYearOnAlbum.Checked.ToString());

                SetConfigKey(ConfigType.UseFLACMaxLimit, checkBxUseTempMaxLimit.Checked.ToString());
                SetConfigKey(ConfigType.FLACMaxLimit, textBxTempSizeMax.Text);
            }
            catch (Exception ex) { throw new Exception("Apply Config Error:\r\n" + ex.ToString()); }
        }
        /// <summary>
        /// Apply is disabled only after every key was written. A failure leaves it enabled so the
        /// user can try again.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                ApplyConfig();
                this.btnApply.Enabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Apply Error:\r\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        /// <summary>
        /// Typing feeds the properties, whose setters do the checks and show any messages. Anything
        /// they throw is ignored here.
        /// </summary>
        private void textBxLAMEParameters_TextChanged(object sender, EventArgs e)
        {
            try{ LAMEParameters = textBxLAMEParameters.Text; }
            catch (Exception ex){}
        }
        private void textBxOutputFolderPath_TextChanged(object sender, EventArgs e)
        {
            try { OutputFolderPath = textBxOutputFolderPath.Text; }
            catch (Exception ex){}
        }
        private void textBxTempFolderPath_TextChanged(object sender, EventArgs e)
        {
            try { TempFolderPath = textBxTempFolderPath.Text; }
            catch (Exception ex){}
        }
        #endregion
        #region BackgroundWorker -------------------
        /// <summary>
        /// Loop that runs on a pool thread for each LAME worker until it is cancelled. Each pass
        /// waits while paused, pops the next decoded file, runs lame, embeds the album art, copies
        /// folder.jpg and reports the file with 100. The UI-thread handler then deletes the WAV and
        /// updates the counters.
        /// </summary>
        private void backgroundWorker_DoWorkLAMEEncode(object sender, DoWorkEventArgs e)
        {                 
            Boolean lastPollEmpty = false;

            while (!(((BackgroundWorker)sender).CancellationPending))
            {
                while (this.PauseAll)
                {
                    Thread.Sleep(10);
                }
                Boolean fileProcessed = false;
                // Each pass starts with no file, so the catch below never reports one from an
                // earlier pass.
                FileProcessEntity file = null;
                try
                {
                    // The pop and its in-process increment happen under lameListLock, the lock the
                    // decode handler holds while appending.
                    lock (lameListLock) { file = PopSelectedLAMEFile(); }
                    if (file != null && !((BackgroundWorker)sender).CancellationPending)
                    {
                        ProgressControl.VisualStartLAMEFile(file); 
                        // Verify Output Exist                     
                        Directory.CreateDirectory(file.OutputPath);
                                               
                        PrepaireLAME(file);                        
                        // The prompt option is read when each file starts, so toggling the
                        // checkbox mid-run affects the next file.
                        var process = StartProcess(new Process(), LameFilePath, file.LAMEParameters, checkBxShowLAMEPrompt.Checked);
                        while (!process.HasExited) { Thread.Sleep(10); }
                        // A missing MP3 means encoding failed. The file is still reported as
                        // finished so the counters reach the total and the run can end.
                        if (!File.Exists(file.OutputPath + file.FutureFileName))
                        {
                            if (notifyIconSystemTray.Visible)
                            {
                                notifyIconSystemTray.ShowBalloonTip(1000, "Error!", "File cannot be encoded: " + file.TempPath + "\\" + file.FutureFileName, ToolTipIcon.Error);
                            }
                            else
                            {
                                MessageBox.Show("File cannot be encoded: " + file.TempPath + "\\" + file.FutureFileName, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }
                            ((BackgroundWorker)sender).ReportProgress(100, file);// Finished
                            continue;
                        }
                        try
                        {
                            // The tag's album art, or the placeholder when the file has none, is
                            // written as a JPEG next to the WAV. TagLib then attaches it as the
                            // MP3's only picture. A missing file or any TagLib error is ignored,
                            // and the MP3 stays without art.
                            using (FileStream jpeg = File.Create(file.TempPath + "\\" + file.FutureFileName.Replace(".mp3", ".jpg"))) { file.MusicTag.AlbumArt.Save(jpeg, System.Drawing.Imaging.ImageFormat.Jpeg); }
                            TagLib.Picture pic = new TagLib.Picture(file.TempPath + "\\" + file.FutureFileName.Replace(".mp3", ".jpg"));
                            TagLib.File f = TagLib.File.Create(file.OutputPath + file.FutureFileName);
                            f.Tag.Pictures = new TagLib.IPicture[] { pic };
                            f.Save();
                        }
                        catch (FileNotFoundException) { }
                        catch (Exception ex) { }
                        DateTime waitTime = DateTime.Now.AddSeconds(-20);
                        Boolean cancelWait = false;
                        while (waitTime < DateTime.Now && !cancelWait)
                        {
                            try
                            {
                                System.IO.File.Delete(file.TempPath + "\\" + file.FutureFileName.Replace(".mp3", ".jpg"));
                                cancelWait = !System.IO.File.Exists(file.TempPath + "\\" + file.FutureFileName.Replace(".mp3", ".jpg"));
                            }
                            catch (Exception ex) { }
                            Thread.Sleep(50);
                        }
                        try
                        {                            
                            // A folder.jpg in the source folder is copied to the output folder
                            // only if none is there yet, so later files from the same album skip
                            // the copy.
                            if (File.Exists(file.FileInfo.Directory.FullName + "\\folder.jpg"))
                            {
                                if (!File.Exists(file.OutputPath + "\\folder.jpg") && File.Exists(file.FileInfo.Directory.FullName + "\\folder.jpg"))
                                {
                                                                
                                    File.Copy(file.FileInfo.Directory.FullName + "\\folder.jpg", file.OutputPath + "\\folder.jpg");
                                }
                            }
                        }
                        catch (Exception ex) { }  
                        try{((BackgroundWorker)sender).ReportProgress(100, file);}
                        catch(Exception ex){}
                        fileProcessed = true;
                    }// Finished
                    else
                    {
                        // With NoMoreJobs set, the first empty poll only marks lastPollEmpty and
                        // the loop sleeps 10 ms. The next empty poll returns, which ends the
                        // worker and raises its completion handler.
                        if (NoMoreJobs && lastPollEmpty) { return; }
                        if (NoMoreJobs) { lastPollEmpty = true; }
                    }
                }
                catch (Exception ex)
                {
                    try
                    {
                        if (!fileProcessed && file != null)
                        {
                            // If an exception happens after the pop and before completion, the
                            // file is reported as finished, as a failed encode is, so a failure
                            // that would repeat on every retry cannot keep the run from ending.
                            ((BackgroundWorker)sender).ReportProgress(100, file);
                        }
                    }
                    catch (Exception exx) { }
                }
                Thread.Sleep(10);
            }
        }            
        /// <summary>
        /// Loop for each FLAC worker. Each pass waits while paused, pops the next file, reads its
        /// tags unless the tree already did, works out its output folder, runs flac into the temp
        /// folder and reports the file with 100. The UI-thread handler then passes the file to the
        /// LAME queue.
        /// </summary>
        private void backgroundWorker_DoWorkFLACDecode(object sender, DoWorkEventArgs e)
        {
            while (!(((BackgroundWorker)sender).CancellationPending))
            {
                FileProcessEntity file = null;
                try
                {
                    while (this.PauseAll)
                    {
                        Thread.Sleep(10);
                    }
                    // The pop may return null while files remain, when the temp limit holds back
                    // the head file; the empty branch below handles that case.
                    lock (flacListLock) { file = PopSelectedFLACFile(); }
                    if (null != file)
                    {
                        // When the tree was built without tags, metaflac is read here. The tags
                        // drive the tag-based folder layout and the LAME ID3 options.
                        if (!GetTagsInTreeView)
                        {
                            file.MusicTag = GetFLACTags(file);
                        }
                        String tmpOutputFolderPath = "";
                        // The source layout keeps the folder structure below the selected music
                        // folder. The tag layout builds artist and album folders under the output
                        // root.
                        if (radioBtnStructureSource.Checked)///source folder structure
                        {                            
                            if (checkBxIncludeTopFolder.Checked)
                            {
                                DirectoryInfo tmpDir = new DirectoryInfo(file.MusicFolder);
                                // "\Name", the top folder with a leading backslash, adds the
                                // selected root folder to the output path.
                                String topFolder = "\\" + tmpDir.Name;
                                // For example, MusicFolder "E:\Music\FLAC" gives the top folder
                                // "\FLAC", so the path starts with "D:\MP3\FLAC\" when the output
                                // folder is "D:\MP3". Every form of the path ends with a
                                // backslash.
                                tmpOutputFolderPath = OutputFolderPath + topFolder + "\\" + file.RelativeFolderPath + "\\";
                            }
                            else
                            {
                                tmpOutputFolderPath = OutputFolderPath + file.RelativeFolderPath + "\\";
                            }                            
                        }
                        else
                        {                            
                            String year = "";
                            if (checkBxAddYearOnAlbum.Checked)
                            {
                                // For example, Artist "Foo/Bar", Year "2002" and Album "Live"
                                // under "D:\MP3" give "D:\MP3\Foo_Bar\[2002] Live\". Without the
                                // year option this is "D:\MP3\Foo_Bar\Live\".
                                year = "[" + GetFolderName(file.MusicTag.Year) + "] ";
                            }                            
                            tmpOutputFolderPath = file.OutputRootPath + "\\" +                                                  //music folder path
                                                  GetFolderName(file.MusicTag.Artist) + "\\" +       //artist name
                                                  year +                                                                //year                                                                                          
                                                  GetFolderName(file.MusicTag.Album) + "\\";         //album folder
                                                  
                        }
                        file.OutputPath = tmpOutputFolderPath;
                        ProgressControl.VisualStartFLACFile(file); 
                        PrepaireFLAC(file);                        
                        var process = StartProcess(new Process(), FlacFilePath, file.FLACParameters, checkBxShowFLACPrompt.Checked);
                        while (!process.HasExited) { Thread.Sleep(10); }

                        // A missing WAV means decoding failed. The file is still reported, so the
                        // counters reach the total, and it moves on to the LAME queue like any
                        // other file.
                        if (!File.Exists(file.TempPath + "\\" + file.FutureFileName))
                        {
                            if (notifyIconSystemTray.Visible)
                            {
                                notifyIconSystemTray.ShowBalloonTip(1000, "Error!", "File cannot be encoded: " + Environment.NewLine + file.TempPath + "\\" + file.FutureFileName, ToolTipIcon.Error);
                            }
                            else
                            {
                                MessageBox.Show("File cannot be encoded: " + Environment.NewLine + file.TempPath + "\\" + file.FutureFileName, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }
                            ((BackgroundWorker)sender).ReportProgress(100, file);// Finished
                            continue;
                        }

                        ((BackgroundWorker)sender).ReportProgress(100, file); // Finished
                    }                    
                    else
                    {
                        // An empty queue ends this worker, while other workers may still be
                        // decoding. A null pop with files left means the temp limit held the head
                        // back, so the worker sleeps and retries until a LAME completion frees
                        // space.
                        if (SelectedFLACFiles.Count == 0) { return; }
                        Thread.Sleep(42);
                    }
                }
                catch (Exception ex)
                {
                    // A file that fails after the pop is reported as finished, as a failed decode
                    // is, so the counters still reach the total and the run can end.
                    if (file != null) { ((BackgroundWorker)sender).ReportProgress(100, file); }
                }
                Thread.Sleep(10);
            }
        }
       
        /// <summary>
        /// Trims reserved path characters from both ends, replaces any other character that is
        /// invalid in a file name with '_', then trims trailing dots and spaces. For example,
        /// "Foo/Bar" becomes "Foo_Bar" and "Who?" becomes "Who". A null name throws, and the decode
        /// worker's catch then reports the file as finished.
        /// </summary>
        private static String GetFolderName(String name)
        {
            char[] invalidChars = Path.GetInvalidFileNameChars();
            StringBuilder sB = new StringBuilder(name.Trim(new char[] { '/', '\\', ':', '*', '?', '"', '<', '>', '|' }));
            for (int i = 0; i < sB.Length; i++)
            {
                if (Array.IndexOf(invalidChars, sB[i]) >= 0) { sB[i] = '_'; }
            }
            return sB.ToString().TrimEnd('.', ' ');
        }
        /// <summary>
        /// Runs on the UI thread for each decoded file, under a lock on the form; reports that
        /// arrive after cancellation are dropped. The file types switch from flac-to-wav to
        /// wav-to-mp3 before the entity joins the LAME queue, then the counters and total bar
        /// update. While the tray icon shows, a balloon lists the file's tags and progress.
        /// </summary>
        private void backgroundWorker_ProgressChangedFLACDecode(object sender, ProgressChangedEventArgs e)
        {
            lock (this)
            {
                try
                {
                    if (!(((BackgroundWorker)sender).CancellationPending))
                    {
                        FileProcessEntity file = ((FileProcessEntity)e.UserState);
                        file.FileType = FileType.wav;
                        file.FutureFileType = FileType.mp3;
                        ProgressControl.RemoveFLACFile(file);
                        FLACFilesProcessed++;
                        FLACFilesInProcess--;
                        // The LAME queue is filled under lameListLock, as LAME workers pop from it.
                        lock (lameListLock) { SelectedLAMEFiles.Add(file); }
                        ProgressControl.AddLAMEFile(file);

                        CalculateTotalProgress();

                        if (notifyIconSystemTray.Visible)
                        {
                            notifyIconSystemTray.BalloonTipTitle = "FLAC file processed";
                            notifyIconSystemTray.BalloonTipText=file.FileName + "\r\n" + file.MusicTag.Title + "\r\n" + file.MusicTag.Album + "\r\n" + file.MusicTag.Artist + "\r\nFLAC Progress: " + FLACFilesProcessed.ToString()+ "/" + this.SelectedTreeViewFiles.Count + "\r\nTotal Progress: " + this.ProgressForm.toolStripProgressBarTotal.Value.ToString() + " %";
                            notifyIconSystemTray.ShowBalloonTip(500);
                        }
                    }
                }
                catch (Exception ex) { MessageBox.Show("FLAC Decode Error:\r\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop); }
            }
        }
        /// <summary>
        /// Runs on the UI thread for each encoded file. It deletes the temp WAV, ignoring errors,
        /// and releases the reserved WaveSize when the limit is on, so a decode worker waiting on
        /// the limit can pop again. It then updates the counters, the progress and the tray
        /// balloon.
        /// </summary>
        private void backgroundWorker_ProgressChangedLAMEEncode(object sender, ProgressChangedEventArgs e)
        {
            lock (this)
            {
                try
                {
                    if (!(((BackgroundWorker)sender).CancellationPending))
                    {                        
                        FileProcessEntity file = ((FileProcessEntity)e.UserState);
                        // Delete Temp file  
                        try { System.IO.File.Delete(file.TempPath + "\\" + file.FileName); }
                        catch (Exception ex) { }
                        ProgressControl.RemoveLAMEFile(file);
                        if (checkBxUseTempMaxLimit.Checked)
                        {
                            // This pairs with the reservation that FLACMaxLimitReached made when
                            // the file was popped.
                            TempSpaceUsed -= file.WaveSize;                                                    
                        }
                        LAMEFileProcessed++;
                        LAMEFilesInProcess--;
                        CalculateTotalProgress();

                        if (notifyIconSystemTray.Visible)
                        {
                            notifyIconSystemTray.BalloonTipTitle = "LAME file processed";
                            notifyIconSystemTray.BalloonTipText = file.FileName + "\r\n" + file.MusicTag.Title + "\r\n" + file.MusicTag.Album + "\r\n" + file.MusicTag.Artist + "\r\nLAME Progress: " + LAMEFileProcessed.ToString() + "/" + this.SelectedTreeViewFiles.Count + "\r\nTotal Progress: " + this.ProgressForm.toolStripProgressBarTotal.Value.ToString() + " %";
                            notifyIconSystemTray.ShowBalloonTip(500);
                        }
                    }
                }
                catch (Exception ex) { MessageBox.Show("LAME Encode Error:\r\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop); }
            }
        }
        /// <summary>
        /// Each file counts twice, once decoded and once encoded. For example, with 10 files, 10
        /// decoded and 5 encoded give 15 / 20 * 100 = 75 percent. The FLAC and LAME labels show
        /// counts such as "10/10" and "5/10".
        /// </summary>
        private void CalculateTotalProgress(){
            try
            {
                float processedFiles = FLACFilesProcessed + LAMEFileProcessed;
                int progress = (int)((processedFiles / (SelectedTreeViewFiles.Count*2)) * 100);
                ProgressControl.SetProgressBar(progress);
                ProgressControl.SetFLACFiles(FLACFilesProcessed.ToString() + "/" + SelectedTreeViewFiles.Count);
                ProgressControl.SetLAMEFiles(LAMEFileProcessed.ToString() + "/" + SelectedTreeViewFiles.Count);
            }
            catch (Exception ex) { MessageBox.Show("Calculate Progress Error:\r\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop); }
        }        
        private void CalculateTotalProgress(int percentage)
        {
            try
            {
                ProgressControl.SetProgressBar(percentage);
            }
            catch (Exception ex) { MessageBox.Show("Calculate Progress Error:\r\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop); }
        }
        /// <summary>
        /// Runs on the UI thread as each LAME worker ends. When the encoded count equals the
        /// selected total, the run is closed: the form is restored, the count goes to the status
        /// bar, and a balloon appears if the window is in the tray.
        /// </summary>
        private void backgroundWorker_RunWorkerCompletedLAMEEncode(object sender, RunWorkerCompletedEventArgs e)
        {
            try {
                lock (lameListLock) {
                    if (LAMEFileProcessed == SelectedTreeViewFiles.Count) {
                        SetControlProgressState(false);
                        toolStripStatusLblFilesProcessed.Text = "Processed Files: " + LAMEFileProcessed;                        
                        if (this.Minimized){
                            notifyIconSystemTray.ShowBalloonTip(500, "Process Done!", "Processed Files: " + LAMEFileProcessed, ToolTipIcon.Info);
                        }                        
                    }
                }
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// A FLAC worker ends when the queue is empty, possibly while others are still decoding.
        /// Only the completion that sees every file decoded sets NoMoreJobs, which lets idle LAME
        /// workers return.
        /// </summary>
        private void backgroundWorker_RunWorkerCompletedFLACDecode(object sender, RunWorkerCompletedEventArgs e)
        {
            try{
                lock (flacListLock) {
                    if (FLACFilesProcessed == SelectedTreeViewFiles.Count) {
                        NoMoreJobs = true;
                    }
                }
            }
            catch (Exception ex) { }
        }
        #endregion
        #region Tasks -------------------
        /// <summary>
        /// Peeks at the head and computes its WAV size with four metaflac calls. It then either
        /// removes the file and counts it as in process, or, when the temp limit would be exceeded,
        /// leaves it at the head and returns null. Callers hold flacListLock. The size is computed
        /// again on every attempt.
        /// </summary>
        public FileProcessEntity PopSelectedFLACFile()
        {
            try
            {
                FileProcessEntity file = null;
                if (SelectedFLACFiles.Count > 0)
                {
                    file = SelectedFLACFiles[0];
                    file.WaveSize = CalculateWaveSize(file);
                    if (!FLACMaxLimitReached(file))
                    {
                        SelectedFLACFiles.Remove(file);
                        FLACFilesInProcess++;                       
                    }
                    else 
                    {
                        file = null;
                    }
                }                
                return file;
            }
            catch (Exception ex) { throw new Exception("Pop Selected FLAC File Error:\r\n" + ex.ToString()); }
        }
        /// <summary>
        /// Estimates the decoded size in MB. The rate is sampleRate * bps / 1000 / 8 * channels in
        /// kB per second, multiplied by seconds / 1000. For example, 44100 Hz, 16 bits, 2 channels
        /// and 10,584,000 samples give 176.4 kB/s * 0.24 = 42.336 MB. Any failure returns 0.
        /// </summary>
        public Double CalculateWaveSize(FileProcessEntity file)
        {
            Double waveSize =0;
            try
            {
                Double bitsPerSample = Double.Parse(GetFLACFileInfoProcess(MetaFLACFilePath,"--show-bps", file.Path));
                int channels = int.Parse(GetFLACFileInfoProcess(MetaFLACFilePath,"--show-channels", file.Path));
                Double totalSamples = Double.Parse(GetFLACFileInfoProcess(MetaFLACFilePath,"--show-total-samples", file.Path));
                Double sampleRate = Double.Parse(GetFLACFileInfoProcess(MetaFLACFilePath,"--show-sample-rate", file.Path));
                Double fileLength = totalSamples / sampleRate;


                Double rate = (sampleRate * bitsPerSample / 1000.0 / 8.0 * channels);
                waveSize = rate * (fileLength / 1000);

                return waveSize;
            }
            catch (Exception ex) { return waveSize; }            
        }
        /// <summary>
        /// Takes the head of the LAME queue in arrival order and counts it as in process, returning
        /// null when the queue is empty. Callers hold lameListLock.
        /// </summary>
        public FileProcessEntity PopSelectedLAMEFile()
        {
            try
            {
                FileProcessEntity file = null;
                if (SelectedLAMEFiles.Count > 0)
                {
                    file = SelectedLAMEFiles[0];
                    SelectedLAMEFiles.Remove(file);
                    LAMEFilesInProcess++;
                }                              
                return file;
            }
            catch (Exception ex) { throw new Exception("Pop Selected LAME File Error:\r\n" + ex.ToString()); }
        }
        #endregion
        #region Actions -------------------
        private void toolStripBtnOpenMusicRoot_Click(object sender, EventArgs e)
        {
            try
            {
                GetTagsInTreeView = false;
                OpenFLACFolder();
            }
            catch (Exception ex)
            {
            }
        }
        private void toolStripBtnOpen_Click(object sender, EventArgs e)
        {
            try
            {
                GetTagsInTreeView = false;
                OpenFLACFolder();
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// The only difference between the two Open buttons is this flag, which decides whether
        /// tags are read while the tree is built or later by the decode workers.
        /// </summary>
        private void toolStripBtnOpenTags_Click(object sender, EventArgs e)
        {
            try
            {
                GetTagsInTreeView = true;
                OpenFLACFolder();
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Double-clicking a folder toggles its check, which cascades to its children, and then
        /// recounts the selection.
        /// </summary>
        private void treeViewMusicFolder_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {                        
            try
            {
                if(((TreeNodeMusic)e.Node).NodeTypeMusic == TreeNodeMusicType.Folder) { e.Node.Checked = !e.Node.Checked; }
                UpdateTreeViewSelection();                
            }
            catch (Exception ex) {                
            }
        }
        private void treeViewMusicFolder_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }
        /// <summary>
        /// The year option applies only to the tag layout, so this disables it in every case. Top
        /// folder is enabled only while the source layout is checked. The tag handler turns the
        /// year option back on when that layout is chosen.
        /// </summary>
        private void radioBtnStructureSource_CheckedChanged(object sender, EventArgs e)
        {
            try {
                this.checkBxAddYearOnAlbum.Enabled = false;
                if (radioBtnStructureSource.Checked) {
                    checkBxIncludeTopFolder.Enabled = true;
                }
                else {
                    checkBxIncludeTopFolder.Enabled = false;
                }
                btnApply.Enabled = true;
            }
            catch (Exception ex) { }
        }
        private void radioBtnstuctureTag_CheckedChanged(object sender, EventArgs e)
        {
            try { this.checkBxAddYearOnAlbum.Enabled = true; btnApply.Enabled = true; }
            catch (Exception ex) { }
        }                
        private void numericUpDownFLACProcesses_ValueChanged(object sender, EventArgs e)
        {
            btnApply.Enabled = true;            
        }
        private void numericUpDownLAMEProcesses_ValueChanged(object sender, EventArgs e)
        {
            btnApply.Enabled = true;
        }
        private void checkBxAddYearOnAlbum_CheckedChanged(object sender, EventArgs e)
        {
            btnApply.Enabled = true;
        }
        private void toolStripBtnAbout_Click(object sender, EventArgs e)
        {
            try
            {
                AboutBox about = new AboutBox();
                about.ShowDialog();
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// Showing a FLAC console clears minimize-to-tray, and checking the tray option clears both
        /// prompt options, which keeps the two modes apart.
        /// </summary>
        private void checkBxShowFLACPrompt_CheckedChanged(object sender, EventArgs e)
        {
            try { if (checkBxShowFLACPrompt.Checked) { checkBxMinimizeToTray.Checked = false; } btnApply.Enabled = true; }
            catch (Exception ex) { }
        }
        private void checkBxShowLAMEPrompt_CheckedChanged(object sender, EventArgs e)
        {
            try{if (checkBxShowLAMEPrompt.Checked){checkBxMinimizeToTray.Checked = false;    }btnApply.Enabled = true;    }
            catch (Exception ex){ }
        }
        /// <summary>
        /// Each pass visits every worker, disposing those that are idle, and sleeps 200 ms and
        /// pumps messages per worker so their completion handlers can run. With three workers a
        /// pass takes at least 600 ms. It returns false only if an exception escapes the outer
        /// loop.
        /// </summary>
        public Boolean KillAllBackgroundWorkers()
        {            
            try
            {
                // Cancellation is requested for all workers, then each is polled until not busy.
                // Each pass counts the workers still busy, so the wait ends only when none is.
                int workers = 0;
                foreach (BackgroundWorkerEntity bw in this.BackgroundWorkers)
                {
                    bw.BackgroundWorker.CancelAsync();
                    workers++;
                }
                while (workers > 0)
                {
                    try
                    {
                        int busyWorkers = 0;
                        foreach (BackgroundWorkerEntity bw in this.BackgroundWorkers)
                        {
                            if (!bw.BackgroundWorker.IsBusy)
                            {
                                bw.BackgroundWorker.Dispose();
                                
                            }
                            else { busyWorkers++; }
                            Thread.Sleep(200);
                            Application.DoEvents();
                        }                        
                        workers = busyWorkers;
                    }
                    catch (Exception)
                    {

                    }
                }                
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        private void checkBxHideThisWindow_CheckedChanged(object sender, EventArgs e)
        {
            btnApply.Enabled = true;
        }

        private void btnSetTempFolderPath_Click(object sender, EventArgs e)
        {
            try
            {
                folderBrowserDialog.SelectedPath = TempFolderPath;
                folderBrowserDialog.Description = "Select Temp Folder";
                DialogResult Result = folderBrowserDialog.ShowDialog();
                if (Result == DialogResult.OK)
                {
                    TempFolderPath = folderBrowserDialog.SelectedPath;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Set Output Folder Error:\r\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// The max box and the calculate button are usable only while the limit is on. Turning the
        /// limit on reparses the box into TempSpaceMax.
        /// </summary>
        private void checkBxUseFLACMaxLimit_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                textBxTempSizeMax.Enabled = checkBxUseTempMaxLimit.Checked;

                btnCalculateFromTempDrive.Enabled = checkBxUseTempMaxLimit.Checked;
                if (checkBxUseTempMaxLimit.Checked)
                {
                    textBxTempSizeMax_TextChanged(this, System.EventArgs.Empty);
                }
                btnApply.Enabled = true;
                
            }
            catch (Exception ex)
            {}
        }

        private void numericUpDownFLACFilesMax_ValueChanged(object sender, EventArgs e)
        {
            btnApply.Enabled = true;
        }
        /// <summary>
        /// With the limit off, no file is held back. With it on, a file fits when reserved space
        /// plus its size stays within TempSpaceMax, and fitting reserves that space. For example,
        /// max 700, used 650 and size 42.3 give 692.3 and false; a further 42.3 would need 734.6
        /// and returns true.
        /// </summary>
        public Boolean FLACMaxLimitReached(FileProcessEntity file)
        {
            if (checkBxUseTempMaxLimit.Checked)
            {
                
                Console.WriteLine("Temp space used before: " + TempSpaceUsed);
                if (TempSpaceMax >= (TempSpaceUsed + file.WaveSize))
                {
                    TempSpaceUsed += file.WaveSize;
                    Console.WriteLine("Temp space used after: " + TempSpaceUsed);
                    return false;                    
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Setup controls for the current state of the main form.
        /// If all the settings is set, the application can process.
        /// </summary>
        public  void ReadyToProcess()
        {
            try
            {
                // Every check runs even after one fails, so each bad input gets the error colour
                // at the same time. The Process button is enabled only when none fails.
                Boolean notReady = false;
                
                if (SelectedFileNodes > 0){treeViewMusicFolder.BackColor = SystemColors.Window;}
                else { notReady = true; treeViewMusicFolder.BackColor = ErrorColor; }
                
                if (Directory.Exists(OutputFolderPath)) { textBxOutputFolderPath.BackColor = SystemColors.Window; } 
                else { notReady = true; textBxOutputFolderPath.BackColor = ErrorColor; }

                // For example, "-V2" passes, "-b" fails for being too short, and "abr 192" fails
                // for not starting with a dash.
                if (LAMEParameters != null && LAMEParameters.Trim().Length > 2 && LAMEParameters.Trim().StartsWith("-")) { textBxLAMEParameters.BackColor = SystemColors.Window; }
                else { notReady = true; textBxLAMEParameters.BackColor = ErrorColor; }

                if (TempFolderPath != null && Directory.Exists(TempFolderPath)) { textBxTempFolderPath.BackColor = SystemColors.Window; }
                else { notReady = true; textBxTempFolderPath.BackColor = ErrorColor; }

                if (OutputFolderPath != null && Directory.Exists(OutputFolderPath)) { textBxOutputFolderPath.BackColor = SystemColors.Window; }
                else { notReady = true; textBxOutputFolderPath.BackColor = ErrorColor; }

                // The FLAC check also requires metaflac, and its result enables or disables Open
                // with Tags.
                if (FlacFilePath != null && File.Exists(FlacFilePath) &&
                    new FileInfo(FlacFilePath).Name.EndsWith("flac.exe") && MetaFLACExist)
                {
                    textBxFLACFolderPath.BackColor = SystemColors.Window;
                    toolStripBtnOpenTags.Enabled = true;
                }
                else { notReady = true; textBxFLACFolderPath.BackColor = ErrorColor; toolStripBtnOpenTags.Enabled = false; }

                if (LameFilePath != null && File.Exists(LameFilePath) &&
                    new FileInfo(LameFilePath).Name.EndsWith("lame.exe"))
                {
                    textBxLameFolderPath.BackColor = SystemColors.Window;
                }
                else { notReady = true; textBxLameFolderPath.BackColor = ErrorColor; }                

                btnProcess.Enabled = !notReady;
            }
            catch (Exception ex) { }            
        }        

        /// <summary>
        /// Parses with the current culture. Text that is not a number, including an empty box,
        /// shows a message and leaves TempSpaceMax unchanged.
        /// </summary>
        private void textBxTempSizeMax_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TempSpaceMax = Double.Parse(textBxTempSizeMax.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Not a Valid Number", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);                
            }
        }

        /// <summary>
        /// Copies the temp drive's FreeSpace value into the max box, whose TextChanged handler then
        /// parses it. An invalid drive writes 0.
        /// </summary>
        private void btnCalculateFromTempDrive_Click(object sender, EventArgs e)
        {
            try
            {
                if (ucStorageSizeTemp.DriveValid)
                {
                    textBxTempSizeMax.Text = ucStorageSizeTemp.FreeSpace.ToString();
                }
                else
                {
                    textBxTempSizeMax.Text = "0";
                }                
            }
            catch (Exception ex){}
        }

        /// <summary>
        /// The drop box is shown owned by this form, so it stays above the form and closes with it.
        /// Focus then returns to the main window.
        /// </summary>
        private void checkBxShowDropBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {                
                if (checkBxShowDropBox.Checked)
                {
                    DropBox.Show(this);
                    this.Focus();
                }
                else 
                {
                    DropBox.Hide(); 
                }
                btnApply.Enabled = true;
            }
            catch (Exception ex) {  MessageBox.Show("Drop Box Error:\r\n\r\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Start minimized can be chosen only while minimize-to-tray is on. FLAC2MP3Main_Shown
        /// honours it only when both are checked.
        /// </summary>
        private void checkBxMinimizeToTray_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (checkBxMinimizeToTray.Checked)
                {
                    checkBxShowLAMEPrompt.Checked = false;
                    checkBxShowFLACPrompt.Checked = false;
                    this.checkBxStartMinimized.Enabled = true;
                }   
                else
                {
                    this.checkBxStartMinimized.Enabled = false;
                }
                btnApply.Enabled = true;
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Only drags that carry file paths get an effect. Anything else keeps the default of none
        /// and cannot be dropped.
        /// </summary>
        private void treeViewMusicFolder_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent(DataFormats.FileDrop, false)==true)
                {
                    e.Effect = DragDropEffects.All;
                }
            }
            catch (Exception ex)
            {

            }
        }

        
        /// <summary>
        /// Each dropped path is handled on its own. A folder becomes the music path and is scanned
        /// without clearing the tree, with everything checked; a path ending in .flac is added as a
        /// single checked file. Other paths are ignored. The selection count and readiness are
        /// refreshed once at the end.
        /// </summary>
        private void treeViewMusicFolder_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                List<FileProcessEntity> list = new List<FileProcessEntity>();                
                String[] files = (String[])e.Data.GetData(DataFormats.FileDrop);
                foreach (string file in files)
                {
                    if (Directory.Exists(file)) 
                    {
                        FLACMusicFolderPath = file;
                        GetFLACMusicFolder(true, false);
                        foreach (FileProcessEntity entity in SelectedTreeViewFiles)
                        {
                            list.Add(entity);
                        }                        
                    }
                    if (file.EndsWith(".flac"))
                    {
                        FileProcessEntity droppedFile = new FileProcessEntity(file);
                        list.Add(droppedFile);
                        AddFile(droppedFile);
                    }
                }
                UpdateTreeViewSelection();
            }
            catch (Exception ex) { }
        }
        private void WaitProcess()
        {
            try
            {
                while (!this.Owner.Enabled)
                {
                    Thread.Sleep(200);
                    Application.DoEvents();
                }                
            }catch(Exception ex){}
        }

        /// <summary>
        /// To go to the tray, the window is set back to Normal and hidden, so a later Show brings
        /// it back as a normal window, and then the tray icon appears. Setting WindowState raises
        /// Resize again inside this call, and Minimizing makes that nested call do nothing. A
        /// Resize while Minimized is set at any other time clears the tray state.
        /// </summary>
        private void FLAC2MP3Main_Resize(object sender, EventArgs e)
        {
            try
            {
                if (FormWindowState.Minimized == this.WindowState && checkBxMinimizeToTray.Checked && !Minimized && !Minimizing)
                {
                    this.Minimizing = true;
                    SuspendLayout();
                    this.WindowState = FormWindowState.Normal;                        
                    this.Hide();                        
                    ResumeLayout();                        
                    this.Minimized = true; 
                    this.ShowNotifyIcon(true);
                    this.Minimizing = false;
                }
                else if (Minimized && !Minimizing)
                {                    
                    this.Minimized = false;
                    this.ShowNotifyIcon(false);
                }
            }
            catch (Exception ex){ }
        }
        /// <summary>
        /// Showing the icon also shows a balloon whose text depends on whether the drop box is on.
        /// Hiding it only makes it invisible.
        /// </summary>
        public void ShowNotifyIcon(Boolean show)
        {
            try
            {
                if (show)
                {
                    notifyIconSystemTray.BalloonTipTitle = "FLAC 2 MP3 still running!";
                    if(checkBxShowDropBox.Checked){
                        notifyIconSystemTray.BalloonTipText = "Use the Dop Box to Process FLAC files with the current settings";
                    }
                    else{
                        notifyIconSystemTray.BalloonTipText = "Drop Box is not enabled, double click icon to open program";
                    }
                    notifyIconSystemTray.BalloonTipIcon = ToolTipIcon.Info;
                    notifyIconSystemTray.Visible = true;
                    notifyIconSystemTray.ShowBalloonTip(500);
                }
                else
                {
                    notifyIconSystemTray.Visible = false;
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// The main form is disabled only during a run. While enabled, a tray double-click restores
        /// the window; during a run it shows the progress form instead and keeps the main window
        /// hidden if that option is on.
        /// </summary>
        private void notifyIconSystemTray_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (this.Enabled)
                {
                    if (Minimized)
                    {
                        this.Show();
                        this.WindowState = FormWindowState.Normal;
                        this.Focus();
                        this.Minimized = false;
                    }
                }
                else
                {
                    this.ProgressForm.Show(this);
                    this.ProgressForm.WindowState = FormWindowState.Normal;
                    this.ProgressForm.Focus();
                    if (checkBxHideThisWindow.Checked)
                    {
                        this.Hide();
                    }
                }
            }
            catch (Exception ex) { }
        }

        private void checkBxStartMinimized_CheckedChanged(object sender, EventArgs e)
        {
            try 
            { 
                btnApply.Enabled = true; 
            }
            catch (Exception ex){}
        }

        /// <summary>
        /// The Resize this raises sends the window to the tray, because starting minimized is
        /// honoured only together with minimize-to-tray.
        /// </summary>
        private void FLAC2MP3Main_Shown(object sender, EventArgs e)
        {
            try
            {
                if (checkBxMinimizeToTray.Checked && checkBxStartMinimized.Checked)
                {
                    SuspendLayout();
                    this.WindowState = FormWindowState.Minimized;
                    ResumeLayout();
                }
            }
            catch (Exception ex) {}
        }

        /// <summary>
        /// The drop box position is written straight to the store on close, independent of Apply,
        /// and the constructor reads it back.
        /// </summary>
        private void FLAC2MP3Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                SetConfigKey(ConfigType.DropBoxPosX, DropBox.Location.X.ToString());
                SetConfigKey(ConfigType.DropBoxPosY, DropBox.Location.Y.ToString());
            }
            catch (Exception ex){}
        }                        
        /// <summary>
        /// Adds to SelectedFileNodes without resetting it; the overload without parameters zeroes
        /// it first. Only checked nodes of file type are counted, at any depth.
        /// </summary>
        public void CalculateSelectedFileNodes(TreeNode treeNode)
        {
            try
            {
                foreach (TreeNode node in treeNode.Nodes)
                {
                    CalculateSelectedFileNodes(node);

                    if (node.Checked) 
                    {
                        if (((TreeNodeMusic)node).NodeTypeMusic == TreeNodeMusicType.File)
                        { 
                            SelectedFileNodes++;                            
                        }
                    }
                }
            }
            catch (Exception ex) { }
        }
        public void CalculateSelectedFileNodes()
        {
            try
            {
                SelectedFileNodes = 0;               
                CalculateSelectedFileNodes(this.treeViewMusicFolder.Nodes[0]);                
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// Order matters: the count is taken first, then the label is set, then ReadyToProcess
        /// runs, which reads the new count. An empty tree leaves the count at 0 because the
        /// Nodes[0] error is swallowed.
        /// </summary>
        public void UpdateTreeViewSelection()
        {
            try
            {
                CalculateSelectedFileNodes();
                this.toolStripStatusLblSelectedFilesTxt.Text = this.SelectedFileNodes.ToString();                
                ReadyToProcess();                
            }
            catch (Exception ex) { }
        }
        #endregion
        #region ContextMenu Events --------------
        /// <summary>
        /// Setting a child's Checked raises AfterCheck for that child with an Unknown action, so
        /// the loop cascades down the whole subtree. Only the user's own click or key suspends
        /// layout and recounts, once, at the top of the cascade.
        /// </summary>
        private void treeViewMusicFolder_AfterCheck(object sender, TreeViewEventArgs e)
        {
            try
            {                
                if (e.Action == TreeViewAction.ByMouse || e.Action == TreeViewAction.ByKeyboard)
                {
                    treeViewMusicFolder.SuspendLayout();
                }

                foreach (TreeNode node in e.Node.Nodes) { node.Checked = e.Node.Checked; }

                if (e.Action == TreeViewAction.ByMouse || e.Action == TreeViewAction.ByKeyboard)
                {
                    treeViewMusicFolder.ResumeLayout(true);                   
                    UpdateTreeViewSelection();
                }
            }
            catch (Exception ex) { }
        }                
        /// <summary>
        /// Checking the root cascades through AfterCheck to every node. The recount happens here
        /// because a programmatic check does not trigger it.
        /// </summary>
        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (treeViewMusicFolder.Nodes[0] != null)
                {
                    treeViewMusicFolder.Nodes[0].Checked = true;                    
                    UpdateTreeViewSelection();
                }                    
            }
            catch (Exception ex) { }
        }
        private void unSelectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (treeViewMusicFolder.Nodes[0] != null)
                {
                    treeViewMusicFolder.Nodes[0].Checked = false;                    
                    UpdateTreeViewSelection();
                }
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// Removes the selected node together with everything below it.
        /// </summary>
        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (treeViewMusicFolder.SelectedNode != null)
                {                    
                    treeViewMusicFolder.SelectedNode.Remove();                                       
                }
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// A right-click selects the node under the pointer, so the context menu's Remove and
        /// Refresh act on that node.
        /// </summary>
        private void treeViewMusicFolder_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    treeViewMusicFolder.SelectedNode = e.Node;
                }
            }
            catch (Exception ex){}
            
        }
        /// <summary>
        /// A file node is rebuilt from disk, and a folder node is rescanned. The selection count
        /// and readiness are then refreshed. If the file no longer exists, its node stays and a
        /// warning is shown.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (treeViewMusicFolder.SelectedNode != null)
                {                   
                    switch (((TreeNodeMusic)treeViewMusicFolder.SelectedNode).NodeTypeMusic)
                    { 
                        case TreeNodeMusicType.File:
                            {
                                String filePath = new FileInfo(((TreeNodeMusic)treeViewMusicFolder.SelectedNode).Path).FullName;
                                if (File.Exists(filePath))
                                {
                                    // A fresh node, read again from the file, takes the old node's
                                    // place in the tree and becomes the selection.
                                    TreeNode node = GenerateTreeNodeMusicFile(new FileInfo(filePath));
                                    treeViewMusicFolder.SelectedNode.Parent.Nodes.Insert(treeViewMusicFolder.SelectedNode.Index, node);
                                    treeViewMusicFolder.SelectedNode.Remove();
                                    treeViewMusicFolder.SelectedNode = node;
                                }
                                else
                                {
                                    MessageBox.Show("File: " + filePath + "\r\nDoes not exist!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }                                
                                break;
                            }
                        case TreeNodeMusicType.Folder:
                            {
                                // The folder's children are cleared and rescanned from disk. The
                                // folder node itself stays even when nothing is found.
                                treeViewMusicFolder.SelectedNode.Nodes.Clear();
                                ProcessSubFolders(((TreeNodeMusic)treeViewMusicFolder.SelectedNode));                                
                                treeViewMusicFolder.SelectedNode.Expand();
                                break;
                            }
                    }
                    CalculateSelectedFileNodes();
                    ReadyToProcess();
                }
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// Select and unselect need at least one node in the tree; remove and refresh need a
        /// selected node.
        /// </summary>
        private void contextMenuStripMain_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (treeViewMusicFolder.Nodes.Count > 0)
                {
                    selectAllToolStripMenuItem.Enabled = true;
                    unSelectAllToolStripMenuItem.Enabled = true;
                }
                else
                {
                    selectAllToolStripMenuItem.Enabled = false;
                    unSelectAllToolStripMenuItem.Enabled = false;
                }

                if (treeViewMusicFolder.SelectedNode != null)
                {
                    
                    removeToolStripMenuItem.Enabled = true;
                    refreshToolStripMenuItem.Enabled = true;
                }
                else
                {                    
                    removeToolStripMenuItem.Enabled = false;
                    refreshToolStripMenuItem.Enabled = false;
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// TreeView.Sort orders every level of the tree by node text, ascending, with the default
        /// comparer.
        /// </summary>
        private void toolStripMenuItemSortAlphabeticAsc_Click(object sender, EventArgs e)
        {
            try
            {
                treeViewMusicFolder.Sort();
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Reuses the tray double-click handler, which restores the window or, during a run, shows
        /// the progress form.
        /// </summary>
        private void toolStripMenuItemShowProgress_Click(object sender, EventArgs e)
        {
            try
            {
                notifyIconSystemTray_MouseDoubleClick(this, new MouseEventArgs(MouseButtons.Left, 2, 0,0,0));
            }
            catch (Exception ex) { }
        }                
        /// <summary>
        /// Workers check PauseAll before taking each file and sleep in 10 ms steps while it is
        /// true. A flac or lame process that is already running is not stopped.
        /// </summary>
        public Boolean PauseAllProcesses(Boolean enable)
        {
            try
            {
                this.PauseAll = enable;
                return true;
            }
            catch (Exception ex){ return false;}            
        }

        private void toolStripButtonChangeLog_Click(object sender, EventArgs e)
        {
            try
            {
                ChangeLogForm changelog = new ChangeLogForm();
                changelog.ShowDialog();
            }
            catch (Exception ex) { }
        }

        private void FLAC2MP3Main_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Ctrl+Alt+Shift with the D key toggles the debug window; KeyPreview makes the
                // form see it before child controls.
                if (e.Alt && e.Control && e.Shift && e.KeyCode == Keys.D)
                {
                    if (DebugForm.Visible)
                    {
                        DebugForm.Hide();
                    }
                    else
                    {
                        DebugForm.Show();
                    }
                }
            }
            catch (Exception) { }            
        }

        /// <summary>
        /// Treats a path as a network path only when it starts with two backslashes, the UNC form.
        /// A null path throws inside and returns false.
        /// </summary>
        private bool IsNetworkPath(string path)
        {
            DebugForm.WriteLine("Check is network path");
            try
            {
                if (path.StartsWith("\\\\"))
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                DebugForm.WriteLine(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Opens a donation web page through the system's default handler. Failures are ignored.
        /// </summary>
        private void toolStripButtonDonate_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("https://www.paypal.com/cgi-bin/webscr?cmd=_donations&business=YOUR_PAYPAL_BUSINESS_ID&lc=DK&item_name=FLAC2MP3&currency_code=USD&bn=PP%2dDonationsBF%3abtn_donate_LG%2egif%3aNonHosted");
            }
            catch (Exception ex){}
        }

        private void checkBxIncludeTopFolder_CheckedChanged(object sender, EventArgs e)
        {
            btnApply.Enabled = true;
        }
        #endregion
        #endregion
    }
}
