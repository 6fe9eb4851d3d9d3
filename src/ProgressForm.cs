/*
 * Shows a progress window with two side-by-side lists of per-file UCProgress controls, one for
 * FLAC work and one for LAME work. It also shows file-count labels, a total progress bar, a
 * drive-size control at the top of each list, and toolbar buttons that toggle the owner's prompt
 * check boxes and pause or resume all work. Background code reports through the IProgress methods.
 * Each of those methods moves the call onto the form's UI thread with Invoke, and then a matching
 * UI method finds, adds, removes or restyles the file's control, which is matched by file path.
 * The owner must be a FLAC2MP3Main, because almost every handler casts Owner to it, and closing
 * the window blocks until the owner reports its workers stopped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace FLAC2MP3
{
    /// <summary>
    /// Most failures in this class are swallowed or written to the owner's DebugForm instead of
    /// being thrown, so a broken call usually leaves the display unchanged rather than stopping the
    /// caller.
    /// </summary>
    public class ProgressForm : Form, IProgress
    {
        /// <summary>
        /// Backs IsClosing. The close handler sets it to true before each poll of the owner and
        /// reads it to cancel a later close request.
        /// </summary>
        private bool _isClosing = false;
        private System.Windows.Forms.StatusStrip statusStripButtom;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLblFLACFiles;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLblFLACFilesLeft;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLblLAMEFiles;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLblLAMEFilesLeft;
        private System.Windows.Forms.ToolStrip toolStripTop;
        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelFLAC;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelLAME;
        private System.Windows.Forms.ToolStripButton toolStripBtnShowLAMEPrompt;
        private System.Windows.Forms.ToolStripButton toolStripBtnShowFLACPrompt;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
  
        /// <summary>
        /// These are public, so code outside the form can reach them directly. Each drive-size
        /// control is the first child of one file panel: Temp in the FLAC panel and Target in the
        /// LAME panel. FindUCProgress skips them by name.
        /// </summary>
        public UCStorageSize ucStorageSizeTarget;
        public UCStorageSize ucStorageSizeTemp;
        public ToolStripProgressBar toolStripProgressBarTotal;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButtonPauseAll;
        private System.Windows.Forms.ToolStripButton toolStripButtonResumeAll;
       

        public bool IsClosing
        {
            get { return _isClosing; }
            set { _isClosing = value; }
        }

        /// <summary>
        /// Signatures that wrap the UI-thread methods for Control.Invoke, one for each parameter
        /// shape: a file entity, label text, or a percentage.
        /// </summary>
        private delegate void flowLayoutPanelDelegate(FileProcessEntity file);
        private delegate void lableFilesDelegate(string files);
        private delegate void progressBarDelegate(int percentage);
        
        /// <summary>
        /// A failure while building the controls is shown in a message box instead of being thrown.
        /// The constructor still returns a form whose controls may be partly unset.
        /// </summary>
        public ProgressForm()
        {
            try
            {
                this.InitializeComponent();
            }
            catch (Exception e)
            {
                MessageBox.Show("ProgressForm constructor:" + Environment.NewLine + e.ToString(), "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Makes each caption describe what the next click will do: true means the output windows
        /// are on, so the caption offers Hide. The captions are written before the owner's check
        /// boxes, so they still update if the Owner cast or lookup throws; that exception is
        /// swallowed.
        /// </summary>
        public void SetPrompt(bool flac, bool lame)
        {
            try
            {
                if (flac)
                {
                    this.toolStripBtnShowFLACPrompt.Text = "Hide FLAC Output Windows";
                }
                else
                {
                    this.toolStripBtnShowFLACPrompt.Text = "Show FLAC Output Windows";
                }

                if (lame)
                {
                    this.toolStripBtnShowLAMEPrompt.Text = "Hide LAME Output Windows";
                }
                else
                {
                    this.toolStripBtnShowLAMEPrompt.Text = "Show LAME Output Windows";
                }

                ((FLAC2MP3Main)this.Owner).checkBxShowFLACPrompt.Checked = flac;
                ((FLAC2MP3Main)this.Owner).checkBxShowLAMEPrompt.Checked = lame;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reads the owner's two check boxes and passes them to SetPrompt, which writes the same
        /// values back and refreshes the captions. The toolbar handlers call it after flipping one
        /// box.
        /// </summary>
        public void UpdatePromptState()
        {
            try
            {
                SetPrompt(((FLAC2MP3Main)this.Owner).checkBxShowFLACPrompt.Checked,
                    ((FLAC2MP3Main)this.Owner).checkBxShowLAMEPrompt.Checked);
            }
            catch (Exception)
            {
            }
        }

        #region IProgress Members
        /// <summary>
        /// Every public IProgress method uses this pattern. When called from a thread other than
        /// the one that created the form, it hands the work to that thread through Invoke, which
        /// blocks the caller until the UI method has run. On the UI thread it calls the method
        /// directly. The panels are created in the constructor on the form's thread, so invoking on
        /// a panel reaches the same thread as invoking on the form.
        /// </summary>
        public void AddFLACFile(FileProcessEntity file)
        {
            if (InvokeRequired)
            {
                flowLayoutPanelFLAC.Invoke(new flowLayoutPanelDelegate(AddFLAC), new object[] { file });
            }
            else
            {
                AddFLAC(file);
            }
        }

        public void AddLAMEFile(FileProcessEntity file)
        {
            if (this.InvokeRequired)
            {
                flowLayoutPanelLAME.Invoke(new flowLayoutPanelDelegate(AddLAME),
                        new object[] { file });
            }
            else
            {
                AddLAME(file);
            }
        }

        public void RemoveFLACFile(FileProcessEntity file)
        {
            if (this.InvokeRequired)
            {
                flowLayoutPanelFLAC.Invoke(new flowLayoutPanelDelegate(RemoveFLAC),
                        new object[] { file });
            }
            else
            {
                RemoveFLAC(file);
            }
        }

        public void RemoveLAMEFile(FileProcessEntity file)
        {
            if (this.InvokeRequired)
            {
                flowLayoutPanelLAME.Invoke(new flowLayoutPanelDelegate(RemoveLAME),
                        new object[] { file });
            }
            else
            {
                RemoveLAME(file);
            }
        }

        /// <summary>
        /// The percentage is passed on unchanged; SetProgressBarTotal does the range check.
        /// </summary>
        public void SetProgressBar(int percentage)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new progressBarDelegate(SetProgressBarTotal),
                        new object[] { percentage });
            }
            else
            {
                SetProgressBarTotal(percentage);
            }
        }

        public void SetLAMEFiles(string files)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new lableFilesDelegate(SetLAMEFilesProgress),
                        new object[] { files });
            }
            else
            {
                SetLAMEFilesProgress(files);
            }
        }

        public void SetFLACFiles(string files)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new lableFilesDelegate(SetFLACFilesProgress),
                        new object[] { files });
            }
            else
            {
                SetFLACFilesProgress(files);
            }
        }

        public void VisualStartFLACFile(FileProcessEntity file)
        {
            if (this.InvokeRequired)
            {
                flowLayoutPanelFLAC.Invoke(new flowLayoutPanelDelegate(VisualStartFLAC),
                        new object[] { file });
            }
            else
            {
                VisualStartFLAC(file);
            }
        }

        public void VisualStartLAMEFile(FileProcessEntity file)
        {
            if (this.InvokeRequired)
            {
                flowLayoutPanelLAME.Invoke(new flowLayoutPanelDelegate(VisualStartLAME),
                        new object[] { file });
            }
            else
            {
                VisualStartLAME(file);
            }
        }

        public void VisualStopFLACFile(FileProcessEntity file)
        {
            if (this.InvokeRequired)
            {
                flowLayoutPanelFLAC.Invoke(new flowLayoutPanelDelegate(VisualStopFLAC),
                        new object[] { file });
            }
            else
            {
                VisualStopFLAC(file);
            }
        }

        public void VisualStopLAMEFile(FileProcessEntity file)
        {
            if (this.InvokeRequired)
            {
                flowLayoutPanelLAME.Invoke(new flowLayoutPanelDelegate(VisualStopLAME),
                        new object[] { file });
            }
            else
            {
                VisualStopLAME(file);
            }
        }

        /// <summary>
        /// Adds one new UCProgress per call with no duplicate check. If the same path is reported
        /// twice, the panel shows two controls and FindUCProgress only ever returns the first.
        /// </summary>
        public void AddFLAC(FileProcessEntity file)
        {
            try
            {
                flowLayoutPanelFLAC.Controls.Add(new UCProgress(file));
                flowLayoutPanelFLAC.Refresh();
            }
            catch (Exception)
            {
            }
        }

        public void AddLAME(FileProcessEntity file)
        {
            try
            {
                flowLayoutPanelLAME.Controls.Add(new UCProgress(file));
                flowLayoutPanelLAME.Refresh();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Removes the control whose entity has the same path as file. Errors go to the owner's
        /// DebugForm rather than back to the worker that called in.
        /// </summary>
        public void RemoveFLAC(FileProcessEntity file)
        {
            try
            {
                flowLayoutPanelFLAC.Controls.Remove(this.FindUCProgress(file, flowLayoutPanelFLAC));
                flowLayoutPanelFLAC.Refresh();
            }
            catch (Exception ex)
            {
                ((FLAC2MP3Main)this.Owner).DebugForm.WriteLine("RemoveFLAC Error:\r\n" + ex.ToString());
            }
        }

        public void RemoveLAME(FileProcessEntity file)
        {
            try
            {
                flowLayoutPanelLAME.Controls.Remove(this.FindUCProgress(file, flowLayoutPanelLAME));
                flowLayoutPanelLAME.Refresh();
            }
            catch (Exception ex)
            {
                ((FLAC2MP3Main)this.Owner).DebugForm.WriteLine("RemoveLAME Error:\r\n" + ex.ToString());
            }
        }

        /// <summary>
        /// Walks the panel's children in order and returns the first UCProgress whose File.Path
        /// equals file.Path, using case-sensitive ordinal string equality. Callers must pass the
        /// panel the file was added to, because a FLAC entry is never found by searching the LAME
        /// panel.
        /// </summary>
        public UCProgress FindUCProgress(FileProcessEntity file, FlowLayoutPanel flowPanel)
        {
            try
            {
                foreach (Control c in flowPanel.Controls)
                {
                    try
                    {
                        // The designer-placed UCStorageSize in each panel is skipped by name
                        // before the cast, so it never throws there.
                        if (c.Name.Contains("ucStorageSize"))
                            continue;
                        // Any other child that is not a UCProgress makes this cast throw. The
                        // inner catch logs the path, and the loop moves on to the next child.
                        UCProgress ucProcess = (UCProgress)c;
                        if (ucProcess.File.Path == file.Path)
                        {
                            return ucProcess;
                        }
                    }
                    catch (Exception)
                    {
                        ((FLAC2MP3Main)this.Owner).DebugForm.WriteLine("FindUCProgress error file: " + file.Path);
                    }
                }
                // Returns null instead of throwing. The VisualStart and VisualStop methods then
                // fail on the null control, and their own catch logs it.
                return null;
            }
            catch (Exception ex)
            {
                // Failures outside the per-child try, such as a null panel, are rethrown as a new
                // exception whose message carries the original text.
                throw new Exception("Find Progress Control Error:\r\n" + ex.ToString());
            }
        }

        /// <summary>
        /// Ignores values outside 0 to 100, which is the bar's default range since the designer
        /// sets no Minimum or Maximum. For example, 150 leaves the bar as it was, but the drive
        /// controls are still refreshed, so every progress report also triggers UpdateDriveSize on
        /// each valid drive.
        /// </summary>
        public void SetProgressBarTotal(int percentage)
        {
            try
            {
                if (percentage >= 0 && percentage <= 100)
                {
                    toolStripProgressBarTotal.Value = percentage;
                }

                // The designer sets DriveValid to false, so a drive control is updated only after
                // other code has marked it valid.
                if (ucStorageSizeTarget.DriveValid)
                {
                    ucStorageSizeTarget.UpdateDriveSize();
                    ucStorageSizeTarget.Refresh();
                }

                if (ucStorageSizeTemp.DriveValid)
                {
                    ucStorageSizeTemp.UpdateDriveSize();
                    ucStorageSizeTemp.Refresh();
                }


            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Puts the text unchanged into the count label after "FLAC Files:"; the caller formats it.
        /// </summary>
        public void SetFLACFilesProgress(string files)
        {
            try
            {
                toolStripStatusLblFLACFilesLeft.Text = files;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same as SetFLACFilesProgress, for the label after "LAME Files:".
        /// </summary>
        public void SetLAMEFilesProgress(string files)
        {
            try
            {
                toolStripStatusLblLAMEFilesLeft.Text = files;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Finds the file's control by path and, unlike the LAME variant, replaces the control's
        /// stored entity with the instance passed in before marking it started. If no control
        /// matches, the null result throws and the error is logged.
        /// </summary>
        public void VisualStartFLAC(FileProcessEntity file)
        {
            try
            {
                UCProgress cProgress = this.FindUCProgress(file, flowLayoutPanelFLAC);
                cProgress.File = file;
                cProgress.SetVisualStart();
            }
            catch (Exception ex)
            {
                ((FLAC2MP3Main)this.Owner).DebugForm.WriteLine("VisualStartFLAC Error:\r\n" + ex.ToString());
            }
        }

        /// <summary>
        /// Marks the LAME control as started but keeps the entity it was created with.
        /// </summary>
        public void VisualStartLAME(FileProcessEntity file)
        {
            try
            {
                UCProgress cProgress = this.FindUCProgress(file, flowLayoutPanelLAME);
                cProgress.SetVisualStart();
            }
            catch (Exception ex)
            {
                ((FLAC2MP3Main)this.Owner).DebugForm.WriteLine("VisualStartLAME Error:\r\n" + ex.ToString());
            }
        }

        /// <summary>
        /// Marks the control as stopped. The control stays in the panel until RemoveFLAC takes it
        /// out.
        /// </summary>
        public void VisualStopFLAC(FileProcessEntity file)
        {
            try
            {
                UCProgress cProgress = this.FindUCProgress(file, flowLayoutPanelFLAC);
                cProgress.SetVisualStop();
                 

            }
            catch (Exception ex)
            {
                ((FLAC2MP3Main)this.Owner).DebugForm.WriteLine("VisualStopFLAC Error:\r\n" + ex.ToString());
            }
        }

        /// <summary>
        /// Same as VisualStopFLAC, but searches the LAME panel.
        /// </summary>
        public void VisualStopLAME(FileProcessEntity file)
        {
            try
            {
                UCProgress cProgress = this.FindUCProgress(file, flowLayoutPanelLAME);
                cProgress.SetVisualStop();
                 
            }
            catch (Exception ex)
            {
                ((FLAC2MP3Main)this.Owner).DebugForm.WriteLine("VisualStopLAME Error:\r\n" + ex.ToString());
            }
        }

        #endregion

        /// <summary>
        /// The first close request blocks the UI thread here, polling every 20 ms until the owner
        /// reports that all background workers have been stopped. Only then is the owner's progress
        /// state cleared. IsClosing is set before each poll, so a nested close request raised
        /// during this wait is cancelled. Pause All is released first, so paused workers can stop.
        /// </summary>
        private void ProgressForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                ((FLAC2MP3Main)this.Owner).PauseAllProcesses(false);
                // A close request that arrives while IsClosing is already true is cancelled, but
                // this call still runs the wait loop below and clears the owner's progress state
                // again.
                if (IsClosing)
                    e.Cancel = true;
                while (true)
                {
                    IsClosing = true;
                    if (((FLAC2MP3Main)this.Owner).KillAllBackgroundWorkers())
                    {
                        break;
                    }
                    Thread.Sleep(20);
                }

                ((FLAC2MP3Main)this.Owner).SetControlProgressState(false);
            }
            catch (Exception ex)
            {
                ((FLAC2MP3Main)this.Owner).DebugForm.WriteLine("ProgressForm_FormClosing Error:\r\n" + ex.ToString());
            }
        }

        /// <summary>
        /// Owner must be set before the form loads, because the prompt captions are read from its
        /// check boxes. Resume All starts green, the same color the Resume All handler uses after a
        /// successful resume.
        /// </summary>
        private void ProgressForm_Load(object sender, EventArgs e)
        {
            try
            {
                SetPrompt(((FLAC2MP3Main)Owner).checkBxShowFLACPrompt.Checked,
                    ((FLAC2MP3Main)Owner).checkBxShowLAMEPrompt.Checked);
                toolStripButtonResumeAll.BackColor = Color.Green;
            }
            catch (Exception ex)
            {
                MessageBox.Show("ProgressForm Load Error:\r\n" + ex.ToString(), "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Flips the owner's FLAC check box, then UpdatePromptState makes the caption match the new
        /// value.
        /// </summary>
        private void toolStripBtnShowFLACPrompt_Click(object sender, EventArgs e)
        {
            try
            {
                ((FLAC2MP3Main)Owner).checkBxShowFLACPrompt.Checked = !((FLAC2MP3Main)Owner).checkBxShowFLACPrompt.Checked;
                UpdatePromptState();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error:\r\n" + ex.ToString(), "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same toggle as the FLAC button, applied to the owner's LAME check box.
        /// </summary>
        private void toolStripBtnShowLAMEPrompt_Click(object sender, EventArgs e)
        {
            try
            {
                ((FLAC2MP3Main)Owner).checkBxShowLAMEPrompt.Checked = !((FLAC2MP3Main)Owner).checkBxShowLAMEPrompt.Checked;
                UpdatePromptState();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error:\r\n" + ex.ToString(), "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Minimizing hides the form and asks the owner to show its notify icon. Any other resize,
        /// including a restore, asks the owner to hide the icon. Only this handler checks Owner for
        /// null, so a resize without an owner does nothing to the icon.
        /// </summary>
        private void ProgressForm_Resize(object sender, EventArgs e)
        {
            try
            {
                if (this.WindowState == FormWindowState.Minimized)
                {
                    if (this.Owner != null)
                    {
                        ((FLAC2MP3Main)Owner).ShowNotifyIcon(true);
                    }
                    this.Hide();
                }
                else
                {
                    if (this.Owner != null)
                    {
                        ((FLAC2MP3Main)Owner).ShowNotifyIcon(false);
                    }
                }
            }
            catch (Exception ex)
            {
                if (this.Owner != null)
                {
                    ((FLAC2MP3Main)Owner).DebugForm.WriteLine("ProgressForm_Resize Error:\r\n" + ex.ToString());
                }
            }
        }

        /// <summary>
        /// Changes the colors only when the owner's PauseAllProcesses returns true. Red on Pause
        /// All, with the default color on Resume All, marks the paused state.
        /// </summary>
        private void toolStripButtonPauseAll_Click(object sender, EventArgs e)
        {
            try
            {
                if (((FLAC2MP3Main)this.Owner).PauseAllProcesses(true))
                {
                    toolStripButtonPauseAll.BackColor = Color.Red;
                    toolStripButtonResumeAll.BackColor = SystemColors.Control;
                }
            }
            catch (Exception ex)
            {
                ((FLAC2MP3Main)this.Owner).DebugForm.WriteLine("toolStripButtonPauseAll_Click Error:\r\n" + ex.ToString());
            }
        }

        /// <summary>
        /// The reverse of Pause All: on success, Pause All goes back to the default color and
        /// Resume All turns green.
        /// </summary>
        private void toolStripButtonResumeAll_Click(object sender, EventArgs e)
        {
            try
            {
                if (((FLAC2MP3Main)this.Owner).PauseAllProcesses(false))
                {
                    toolStripButtonPauseAll.BackColor = SystemColors.Control;
                    toolStripButtonResumeAll.BackColor = Color.Green;
                }

            }
            catch (Exception ex)
            {
                ((FLAC2MP3Main)this.Owner).DebugForm.WriteLine("toolStripButtonResumeAll_Click Error:\r\n" + ex.ToString());
            }
        }

        /// <summary>
        /// Disposes the component container when it exists, then lets the base form release its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components = null;

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgressForm));
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.flowLayoutPanelFLAC = new System.Windows.Forms.FlowLayoutPanel();
            this.ucStorageSizeTemp = new FLAC2MP3.UCStorageSize();
            this.flowLayoutPanelLAME = new System.Windows.Forms.FlowLayoutPanel();
            this.ucStorageSizeTarget = new FLAC2MP3.UCStorageSize();
            this.toolStripTop = new System.Windows.Forms.ToolStrip();
            this.toolStripBtnShowFLACPrompt = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripBtnShowLAMEPrompt = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonPauseAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonResumeAll = new System.Windows.Forms.ToolStripButton();
            this.statusStripButtom = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLblFLACFiles = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLblFLACFilesLeft = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLblLAMEFiles = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLblLAMEFilesLeft = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBarTotal = new System.Windows.Forms.ToolStripProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.flowLayoutPanelFLAC.SuspendLayout();
            this.flowLayoutPanelLAME.SuspendLayout();
            this.toolStripTop.SuspendLayout();
            this.statusStripButtom.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.IsSplitterFixed = true;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 39);
            this.splitContainerMain.Name = "splitContainerMain";
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.flowLayoutPanelFLAC);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.flowLayoutPanelLAME);
            this.splitContainerMain.Size = new System.Drawing.Size(730, 442);
            this.splitContainerMain.SplitterDistance = 363;
            this.splitContainerMain.TabIndex = 2;
            // 
            // flowLayoutPanelFLAC
            // 
            this.flowLayoutPanelFLAC.AutoScroll = true;
            this.flowLayoutPanelFLAC.AutoSize = true;
            this.flowLayoutPanelFLAC.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.flowLayoutPanelFLAC.Controls.Add(this.ucStorageSizeTemp);
            this.flowLayoutPanelFLAC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelFLAC.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanelFLAC.Name = "flowLayoutPanelFLAC";
            this.flowLayoutPanelFLAC.Size = new System.Drawing.Size(359, 438);
            this.flowLayoutPanelFLAC.TabIndex = 1;
            // 
            // ucStorageSizeTemp
            // 
            this.ucStorageSizeTemp.AutoSize = true;
            this.ucStorageSizeTemp.BackColor = System.Drawing.Color.Transparent;
            this.ucStorageSizeTemp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ucStorageSizeTemp.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucStorageSizeTemp.Drive = null;
            this.ucStorageSizeTemp.DriveLetter = '\0';
            this.ucStorageSizeTemp.DriveValid = false;
            this.ucStorageSizeTemp.Location = new System.Drawing.Point(3, 3);
            this.ucStorageSizeTemp.Name = "ucStorageSizeTemp";
            this.ucStorageSizeTemp.Size = new System.Drawing.Size(332, 30);
            this.ucStorageSizeTemp.TabIndex = 0;
            // 
            // flowLayoutPanelLAME
            // 
            this.flowLayoutPanelLAME.AutoScroll = true;
            this.flowLayoutPanelLAME.AutoSize = true;
            this.flowLayoutPanelLAME.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.flowLayoutPanelLAME.Controls.Add(this.ucStorageSizeTarget);
            this.flowLayoutPanelLAME.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelLAME.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanelLAME.Name = "flowLayoutPanelLAME";
            this.flowLayoutPanelLAME.Size = new System.Drawing.Size(359, 438);
            this.flowLayoutPanelLAME.TabIndex = 0;
            // 
            // ucStorageSizeTarget
            // 
            this.ucStorageSizeTarget.AutoSize = true;
            this.ucStorageSizeTarget.BackColor = System.Drawing.Color.Transparent;
            this.ucStorageSizeTarget.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ucStorageSizeTarget.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucStorageSizeTarget.Drive = null;
            this.ucStorageSizeTarget.DriveLetter = '\0';
            this.ucStorageSizeTarget.DriveValid = false;
            this.ucStorageSizeTarget.Location = new System.Drawing.Point(3, 3);
            this.ucStorageSizeTarget.Name = "ucStorageSizeTarget";
            this.ucStorageSizeTarget.Size = new System.Drawing.Size(332, 30);
            this.ucStorageSizeTarget.TabIndex = 0;
            // 
            // toolStripTop
            // 
            this.toolStripTop.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripTop.BackgroundImage = global::FLAC2MP3.Properties.Resources.TopBar;
            this.toolStripTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStripTop.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStripTop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtnShowFLACPrompt,
            this.toolStripSeparator1,
            this.toolStripBtnShowLAMEPrompt,
            this.toolStripSeparator2,
            this.toolStripButtonPauseAll,
            this.toolStripButtonResumeAll});
            this.toolStripTop.Location = new System.Drawing.Point(0, 0);
            this.toolStripTop.Name = "toolStripTop";
            this.toolStripTop.Size = new System.Drawing.Size(730, 39);
            this.toolStripTop.TabIndex = 1;
            this.toolStripTop.Text = "toolStripTop";
            // 
            // toolStripBtnShowFLACPrompt
            // 
            this.toolStripBtnShowFLACPrompt.ForeColor = System.Drawing.Color.Gainsboro;
            this.toolStripBtnShowFLACPrompt.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnShowFLACPrompt.Image")));
            this.toolStripBtnShowFLACPrompt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnShowFLACPrompt.Name = "toolStripBtnShowFLACPrompt";
            this.toolStripBtnShowFLACPrompt.Size = new System.Drawing.Size(146, 36);
            this.toolStripBtnShowFLACPrompt.Text = "Show FLAC Prompt";
            this.toolStripBtnShowFLACPrompt.Click += new System.EventHandler(this.toolStripBtnShowFLACPrompt_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // toolStripBtnShowLAMEPrompt
            // 
            this.toolStripBtnShowLAMEPrompt.ForeColor = System.Drawing.Color.Gainsboro;
            this.toolStripBtnShowLAMEPrompt.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnShowLAMEPrompt.Image")));
            this.toolStripBtnShowLAMEPrompt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnShowLAMEPrompt.Name = "toolStripBtnShowLAMEPrompt";
            this.toolStripBtnShowLAMEPrompt.Size = new System.Drawing.Size(149, 36);
            this.toolStripBtnShowLAMEPrompt.Text = "Show LAME Prompt";
            this.toolStripBtnShowLAMEPrompt.Click += new System.EventHandler(this.toolStripBtnShowLAMEPrompt_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // toolStripButtonPauseAll
            // 
            this.toolStripButtonPauseAll.ForeColor = System.Drawing.Color.Gainsboro;
            this.toolStripButtonPauseAll.Image = global::FLAC2MP3.Properties.Resources.pause;
            this.toolStripButtonPauseAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPauseAll.Name = "toolStripButtonPauseAll";
            this.toolStripButtonPauseAll.Size = new System.Drawing.Size(91, 36);
            this.toolStripButtonPauseAll.Text = "Pause All";
            this.toolStripButtonPauseAll.Click += new System.EventHandler(this.toolStripButtonPauseAll_Click);
            // 
            // toolStripButtonResumeAll
            // 
            this.toolStripButtonResumeAll.ForeColor = System.Drawing.Color.Gainsboro;
            this.toolStripButtonResumeAll.Image = global::FLAC2MP3.Properties.Resources.play;
            this.toolStripButtonResumeAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonResumeAll.Name = "toolStripButtonResumeAll";
            this.toolStripButtonResumeAll.Size = new System.Drawing.Size(102, 36);
            this.toolStripButtonResumeAll.Text = "Resume All";
            this.toolStripButtonResumeAll.Click += new System.EventHandler(this.toolStripButtonResumeAll_Click);
            // 
            // statusStripButtom
            // 
            this.statusStripButtom.BackgroundImage = global::FLAC2MP3.Properties.Resources.TopBar;
            this.statusStripButtom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.statusStripButtom.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLblFLACFiles,
            this.toolStripStatusLblFLACFilesLeft,
            this.toolStripStatusLblLAMEFiles,
            this.toolStripStatusLblLAMEFilesLeft,
            this.toolStripProgressBarTotal});
            this.statusStripButtom.Location = new System.Drawing.Point(0, 481);
            this.statusStripButtom.Name = "statusStripButtom";
            this.statusStripButtom.Size = new System.Drawing.Size(730, 22);
            this.statusStripButtom.SizingGrip = false;
            this.statusStripButtom.TabIndex = 0;
            this.statusStripButtom.Text = "statusStrip";
            // 
            // toolStripStatusLblFLACFiles
            // 
            this.toolStripStatusLblFLACFiles.ForeColor = System.Drawing.Color.Gainsboro;
            this.toolStripStatusLblFLACFiles.Name = "toolStripStatusLblFLACFiles";
            this.toolStripStatusLblFLACFiles.Size = new System.Drawing.Size(64, 17);
            this.toolStripStatusLblFLACFiles.Text = "FLAC Files:";
            // 
            // toolStripStatusLblFLACFilesLeft
            // 
            this.toolStripStatusLblFLACFilesLeft.ForeColor = System.Drawing.Color.Gainsboro;
            this.toolStripStatusLblFLACFilesLeft.Name = "toolStripStatusLblFLACFilesLeft";
            this.toolStripStatusLblFLACFilesLeft.Size = new System.Drawing.Size(13, 17);
            this.toolStripStatusLblFLACFilesLeft.Text = "0";
            // 
            // toolStripStatusLblLAMEFiles
            // 
            this.toolStripStatusLblLAMEFiles.ForeColor = System.Drawing.Color.Gainsboro;
            this.toolStripStatusLblLAMEFiles.Name = "toolStripStatusLblLAMEFiles";
            this.toolStripStatusLblLAMEFiles.Size = new System.Drawing.Size(67, 17);
            this.toolStripStatusLblLAMEFiles.Text = "LAME Files:";
            // 
            // toolStripStatusLblLAMEFilesLeft
            // 
            this.toolStripStatusLblLAMEFilesLeft.ForeColor = System.Drawing.Color.Gainsboro;
            this.toolStripStatusLblLAMEFilesLeft.Name = "toolStripStatusLblLAMEFilesLeft";
            this.toolStripStatusLblLAMEFilesLeft.Size = new System.Drawing.Size(13, 17);
            this.toolStripStatusLblLAMEFilesLeft.Text = "0";
            // 
            // toolStripProgressBarTotal
            // 
            this.toolStripProgressBarTotal.Name = "toolStripProgressBarTotal";
            this.toolStripProgressBarTotal.Size = new System.Drawing.Size(400, 16);
            this.toolStripProgressBarTotal.Step = 1;
            // 
            // ProgressForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(730, 503);
            this.Controls.Add(this.splitContainerMain);
            this.Controls.Add(this.toolStripTop);
            this.Controls.Add(this.statusStripButtom);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(740, 533);
            this.Name = "ProgressForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FLAC 2 MP3 Progress";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProgressForm_FormClosing);
            this.Load += new System.EventHandler(this.ProgressForm_Load);
            this.Resize += new System.EventHandler(this.ProgressForm_Resize);
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel1.PerformLayout();
            this.splitContainerMain.Panel2.ResumeLayout(false);
            this.splitContainerMain.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.flowLayoutPanelFLAC.ResumeLayout(false);
            this.flowLayoutPanelFLAC.PerformLayout();
            this.flowLayoutPanelLAME.ResumeLayout(false);
            this.flowLayoutPanelLAME.PerformLayout();
            this.toolStripTop.ResumeLayout(false);
            this.toolStripTop.PerformLayout();
            this.statusStripButtom.ResumeLayout(false);
            this.statusStripButtom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
