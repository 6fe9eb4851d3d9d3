using System.Windows.Forms;

namespace FLAC2MP3
{
    partial class DropBoxForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.panel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.AllowDrop = true;
            this.panel.BackColor = System.Drawing.Color.Transparent;
            this.panel.BackgroundImage = global::FLAC2MP3.Properties.Resources.flac2mp3;
            this.panel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(50, 50);
            this.panel.TabIndex = 0;
            this.panel.DragDrop += new System.Windows.Forms.DragEventHandler(this.DropBoxForm_DragDrop);
            this.panel.DragEnter += new System.Windows.Forms.DragEventHandler(this.DropBoxForm_DragEnter);
            this.panel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DropBoxForm_MouseDown);
            this.panel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DropBoxForm_MouseMove);
            this.panel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DropBoxForm_MouseUp);
            // 
            // DropBoxForm
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(50, 50);
            this.ControlBox = false;
            this.Controls.Add(this.panel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(50, 50);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(50, 50);
            this.Name = "DropBoxForm";
            this.Opacity = 0.5D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FLAC2MP3 Drop Box";
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.SystemColors.Control;
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.DropBoxForm_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.DropBoxForm_DragEnter);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DropBoxForm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DropBoxForm_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DropBoxForm_MouseUp);
            this.ResumeLayout(false);

        }

        #endregion

        private Panel panel;
    }
}
