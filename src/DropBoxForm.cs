/*
 * A small, borderless, always-on-top window serves as a drop target that can also be dragged with
 * the left mouse button. The three mouse handlers share a drag flag and a grab offset to move the
 * window. Dropped folders and .flac files are passed to the owning FLAC2MP3Main form, which adds
 * them to its tree view and, if its process button is enabled, starts processing. The drop handler
 * then waits until the owner is enabled again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO;

namespace FLAC2MP3
{
    public partial class DropBoxForm : Form
    {
        /// <summary>
        /// Set on left-button press and cleared on release; MouseMove moves the window only while
        /// this is true.
        /// </summary>
        private bool _mouseDownClick = false;
        /// <summary>
        /// Holds the press point negated: a press at (10, 20) inside the window stores (-10, -20).
        /// </summary>
        private Point _mouseOffset = Point.Empty;
        
        public DropBoxForm()
        {
            InitializeComponent();            
        }

        public bool MouseDownClick
        {
            get
            {
                return _mouseDownClick;
            }
            set
            {
                _mouseDownClick = value;
            }
        }

        public Point MouseOffset
        {
            get
            {
                return _mouseOffset;
            }
            set
            {
                _mouseOffset = value;
            }
        }

        private void DropBoxForm_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.MouseDownClick)
            {
                // Worked example: with offset (-10, -20) and the cursor at screen position (500,
                // 300), the window's top-left corner goes to (490, 280), which keeps the grabbed
                // point under the cursor.
                Point mousePos = Control.MousePosition;
                mousePos.Offset(this.MouseOffset.X, this.MouseOffset.Y);
                Location = mousePos;                
            }
        }

        private void DropBoxForm_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.MouseDownClick = false;
            }
        }

        private void DropBoxForm_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.MouseOffset = new Point(-e.X, -e.Y);
                this.MouseDownClick = true;
            }
        }                

        private void DropBoxForm_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // An effect is set only for file-drop data; other data formats are left untouched
                // here.
                if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
                {
                    e.Effect = DragDropEffects.All;
                }
            }
            catch (Exception)
            {
                //Do nothing
            }
        }

        /// <summary>
        /// Processes dropped flac files and folders.
        /// </summary>
        /// <param name="sender">Non used object</param>
        /// <param name="e">Event caught by method</param>
        private void DropBoxForm_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                List<FileProcessEntity> processList = new List<FileProcessEntity>();
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                foreach (string file in files)
                {
                    // For a folder, the owner is pointed at it and loads it, and whatever the
                    // owner then reports in SelectedTreeViewFiles is queued. The folder's contents
                    // therefore come from the owner's scan, not from this method.
                    if (Directory.Exists(file))
                    {
                        ((FLAC2MP3Main)this.Owner).FLACMusicFolderPath = file;
                        ((FLAC2MP3Main)this.Owner).GetFLACMusicFolder(true, false);
                        foreach (FileProcessEntity processFile in ((FLAC2MP3Main)this.Owner).SelectedTreeViewFiles)
                        {
                            processList.Add(processFile);
                        }
                    }
                    // The suffix test is case-sensitive, so a file ending in .FLAC is not picked
                    // up. Each accepted file is both queued and added to the owner.
                    if (file.EndsWith(".flac"))
                    {
                        FileProcessEntity singleProcessEntity = new FileProcessEntity(file);
                        processList.Add(singleProcessEntity);
                        ((FLAC2MP3Main)this.Owner).AddFile(singleProcessEntity);
                    }
                }
                // If nothing usable was dropped, the owner's tree view is left alone and no
                // processing starts.
                if (processList.Count > 0)
                {
                    ((FLAC2MP3Main)this.Owner).UpdateTreeViewSelection();

                    // When the owner's process button is disabled, processing is skipped, although
                    // the files have already been added to the owner.
                    if (((FLAC2MP3Main)this.Owner).btnProcess.Enabled)
                    {
                        ((FLAC2MP3Main)this.Owner).Process(processList);
                        // Keeps this drop handler from returning until the owner re-enables
                        // itself.
                        WaitProcess();
                    }
                }
            }
            catch (Exception)
            {
                //Do nothing
            }
        }

        /// <summary>
        /// Waits until processing is over
        /// </summary>
        private void WaitProcess()
        {
            // Polls every 200 ms, and Application.DoEvents keeps pumping messages so the owner can
            // finish its work and re-enable itself on this same UI thread. The loop ends only when
            // the owner becomes enabled.
            while (!((FLAC2MP3Main)this.Owner).Enabled)
            {
                Thread.Sleep(200);
                Application.DoEvents();
            }
        }
    }
}
