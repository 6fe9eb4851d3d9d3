/*
 * A borderless, always-on-top progress popup with a marquee bar, two status labels and a
 * files-found counter, with its designer code kept in this same file. StatusText, CaptionText and
 * FilesCount read and write the label texts directly. Like any WinForms control access, they must
 * therefore be used from the UI thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FLAC2MP3
{
    public partial class WaitForm : Form
    {
        private System.Windows.Forms.ProgressBar progressBar;
        public System.Windows.Forms.Label lblStatusCaptionTxt;
        public System.Windows.Forms.Label lblStatusTxt;
        public Label lblFilesFound;
        public Label lblFilesFoundTxt;
        private PictureBox pictureBox1;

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
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lblStatusCaptionTxt = new System.Windows.Forms.Label();
            this.lblStatusTxt = new System.Windows.Forms.Label();
            this.lblFilesFound = new System.Windows.Forms.Label();
            this.lblFilesFoundTxt = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(2, 28);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(448, 23);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar.TabIndex = 0;
            this.progressBar.UseWaitCursor = true;
            // 
            // lblStatusCaptionTxt
            // 
            this.lblStatusCaptionTxt.AutoSize = true;
            this.lblStatusCaptionTxt.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatusCaptionTxt.Location = new System.Drawing.Point(0, 1);
            this.lblStatusCaptionTxt.Name = "lblStatusCaptionTxt";
            this.lblStatusCaptionTxt.Size = new System.Drawing.Size(25, 12);
            this.lblStatusCaptionTxt.TabIndex = 1;
            this.lblStatusCaptionTxt.Text = "N/A";
            this.lblStatusCaptionTxt.UseWaitCursor = true;
            // 
            // lblStatusTxt
            // 
            this.lblStatusTxt.AutoSize = true;
            this.lblStatusTxt.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatusTxt.Location = new System.Drawing.Point(0, 13);
            this.lblStatusTxt.Name = "lblStatusTxt";
            this.lblStatusTxt.Size = new System.Drawing.Size(25, 12);
            this.lblStatusTxt.TabIndex = 2;
            this.lblStatusTxt.Text = "N/A";
            this.lblStatusTxt.UseWaitCursor = true;
            // 
            // lblFilesFound
            // 
            this.lblFilesFound.AutoSize = true;
            this.lblFilesFound.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFilesFound.Location = new System.Drawing.Point(326, 1);
            this.lblFilesFound.Name = "lblFilesFound";
            this.lblFilesFound.Size = new System.Drawing.Size(66, 12);
            this.lblFilesFound.TabIndex = 3;
            this.lblFilesFound.Text = "Files Found:";
            this.lblFilesFound.UseWaitCursor = true;
            // 
            // lblFilesFoundTxt
            // 
            this.lblFilesFoundTxt.AutoSize = true;
            this.lblFilesFoundTxt.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFilesFoundTxt.Location = new System.Drawing.Point(425, 1);
            this.lblFilesFoundTxt.Name = "lblFilesFoundTxt";
            this.lblFilesFoundTxt.Size = new System.Drawing.Size(25, 12);
            this.lblFilesFoundTxt.TabIndex = 4;
            this.lblFilesFoundTxt.Text = "N/A";
            this.lblFilesFoundTxt.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblFilesFoundTxt.UseWaitCursor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::FLAC2MP3.Properties.Resources.search;
            this.pictureBox1.Location = new System.Drawing.Point(456, 1);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(59, 50);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // WaitForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(521, 55);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblFilesFoundTxt);
            this.Controls.Add(this.lblFilesFound);
            this.Controls.Add(this.lblStatusTxt);
            this.Controls.Add(this.lblStatusCaptionTxt);
            this.Controls.Add(this.progressBar);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WaitForm";
            this.Opacity = 0.9D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "WaitForm";
            this.TopMost = true;
            this.UseWaitCursor = true;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        public string StatusText
        {
            get
            {
                return this.lblStatusTxt.Text;
            }
            set
            {
                this.lblStatusTxt.Text = value;
            }
        }
        
        public string CaptionText
        {
            get
            {
                return this.lblStatusCaptionTxt.Text;
            }
            set
            {
                this.lblStatusCaptionTxt.Text = value;
            }
        }        
        
        /// <summary>
        /// The count exists only as label text: the setter writes value.ToString() and the getter
        /// parses it back. Before any set, the label shows N/A from the designer, which int.Parse
        /// rejects, so the getter returns 0. After FilesCount = 42, the getter returns 42.
        /// </summary>
        public int FilesCount
        {
            get
            {
                try
                {
                    return int.Parse(this.lblFilesFoundTxt.Text);
                }
                catch (Exception)
                {
                    return 0;
                }
            }
            set
            {
                this.lblFilesFoundTxt.Text = value.ToString();
            }
        }

        public WaitForm()
        {
            // The labels behind the properties are created here, so the properties work only after
            // construction.
            InitializeComponent();
        }
    }
}
