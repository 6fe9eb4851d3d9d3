namespace FLAC2MP3
{
    partial class ChangeLogForm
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
            this.textBoxChangeLog = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBoxChangeLog
            // 
            this.textBoxChangeLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxChangeLog.Location = new System.Drawing.Point(0, 0);
            this.textBoxChangeLog.Multiline = true;
            this.textBoxChangeLog.Name = "textBoxChangeLog";
            this.textBoxChangeLog.ReadOnly = true;
            this.textBoxChangeLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxChangeLog.Size = new System.Drawing.Size(571, 279);
            this.textBoxChangeLog.TabIndex = 0;
            // 
            // ChangeLogForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(571, 279);
            this.Controls.Add(this.textBoxChangeLog);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "ChangeLogForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Change Log";
            this.Shown += new System.EventHandler(this.ChangeLogForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxChangeLog;
    }
}
