namespace FLAC2MP3
{
    partial class UCStorageSize
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.progressBarFreeSpace = new System.Windows.Forms.ProgressBar();
            this.lblName = new System.Windows.Forms.Label();
            this.lblNameTxt = new System.Windows.Forms.Label();
            this.lblTotalTxt = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.lblFreeTxt = new System.Windows.Forms.Label();
            this.lblFree = new System.Windows.Forms.Label();
            this.lblFreeSpacePercentageTxt = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressBarFreeSpace
            // 
            this.progressBarFreeSpace.Location = new System.Drawing.Point(3, 3);
            this.progressBarFreeSpace.Name = "progressBarFreeSpace";
            this.progressBarFreeSpace.Size = new System.Drawing.Size(326, 12);
            this.progressBarFreeSpace.Step = 1;
            this.progressBarFreeSpace.TabIndex = 0;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblName.Location = new System.Drawing.Point(3, 18);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(36, 12);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "Drive:";
            // 
            // lblNameTxt
            // 
            this.lblNameTxt.AutoSize = true;
            this.lblNameTxt.BackColor = System.Drawing.Color.Transparent;
            this.lblNameTxt.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNameTxt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblNameTxt.Location = new System.Drawing.Point(35, 18);
            this.lblNameTxt.Name = "lblNameTxt";
            this.lblNameTxt.Size = new System.Drawing.Size(25, 12);
            this.lblNameTxt.TabIndex = 2;
            this.lblNameTxt.Text = "N/A";
            // 
            // lblTotalTxt
            // 
            this.lblTotalTxt.AutoSize = true;
            this.lblTotalTxt.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalTxt.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalTxt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTotalTxt.Location = new System.Drawing.Point(99, 18);
            this.lblTotalTxt.Name = "lblTotalTxt";
            this.lblTotalTxt.Size = new System.Drawing.Size(25, 12);
            this.lblTotalTxt.TabIndex = 4;
            this.lblTotalTxt.Text = "N/A";
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.BackColor = System.Drawing.Color.Transparent;
            this.lblTotal.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotal.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTotal.Location = new System.Drawing.Point(68, 18);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(35, 12);
            this.lblTotal.TabIndex = 3;
            this.lblTotal.Text = "Total:";
            // 
            // lblFreeTxt
            // 
            this.lblFreeTxt.AutoSize = true;
            this.lblFreeTxt.BackColor = System.Drawing.Color.Transparent;
            this.lblFreeTxt.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFreeTxt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFreeTxt.Location = new System.Drawing.Point(222, 18);
            this.lblFreeTxt.Name = "lblFreeTxt";
            this.lblFreeTxt.Size = new System.Drawing.Size(25, 12);
            this.lblFreeTxt.TabIndex = 6;
            this.lblFreeTxt.Text = "N/A";
            // 
            // lblFree
            // 
            this.lblFree.AutoSize = true;
            this.lblFree.BackColor = System.Drawing.Color.Transparent;
            this.lblFree.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFree.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFree.Location = new System.Drawing.Point(195, 18);
            this.lblFree.Name = "lblFree";
            this.lblFree.Size = new System.Drawing.Size(31, 12);
            this.lblFree.TabIndex = 5;
            this.lblFree.Text = "Free:";
            // 
            // lblFreeSpacePercentageTxt
            // 
            this.lblFreeSpacePercentageTxt.AutoSize = true;
            this.lblFreeSpacePercentageTxt.BackColor = System.Drawing.Color.Transparent;
            this.lblFreeSpacePercentageTxt.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFreeSpacePercentageTxt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFreeSpacePercentageTxt.Location = new System.Drawing.Point(299, 18);
            this.lblFreeSpacePercentageTxt.Name = "lblFreeSpacePercentageTxt";
            this.lblFreeSpacePercentageTxt.Size = new System.Drawing.Size(25, 12);
            this.lblFreeSpacePercentageTxt.TabIndex = 7;
            this.lblFreeSpacePercentageTxt.Text = "N/A";
            // 
            // UCStorageSize
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.lblFreeSpacePercentageTxt);
            this.Controls.Add(this.lblFreeTxt);
            this.Controls.Add(this.lblFree);
            this.Controls.Add(this.lblTotalTxt);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.lblNameTxt);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.progressBarFreeSpace);
            this.Name = "UCStorageSize";
            this.Size = new System.Drawing.Size(332, 33);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ProgressBar progressBarFreeSpace;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblNameTxt;
        private System.Windows.Forms.Label lblTotalTxt;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label lblFreeTxt;
        private System.Windows.Forms.Label lblFree;
        private System.Windows.Forms.Label lblFreeSpacePercentageTxt;
    }
}
