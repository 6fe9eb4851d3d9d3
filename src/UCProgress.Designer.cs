namespace FLAC2MP3
{
    partial class UCProgress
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
            this.lblFileName = new System.Windows.Forms.Label();
            this.lblFileNameTxt = new System.Windows.Forms.Label();
            this.lblConvertToFileNameTxt = new System.Windows.Forms.Label();
            this.lblFutureFileName = new System.Windows.Forms.Label();
            this.lblAlbumTxt = new System.Windows.Forms.Label();
            this.lblAlbum = new System.Windows.Forms.Label();
            this.lblGenreTxt = new System.Windows.Forms.Label();
            this.lblGenre = new System.Windows.Forms.Label();
            this.lblYearTxt = new System.Windows.Forms.Label();
            this.lblYear = new System.Windows.Forms.Label();
            this.lblAlbumArtistTxt = new System.Windows.Forms.Label();
            this.lblAlbumArtist = new System.Windows.Forms.Label();
            this.groupBxMain = new System.Windows.Forms.GroupBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.pictureBxAlbumArt = new System.Windows.Forms.PictureBox();
            this.groupBxMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBxAlbumArt)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(6, 16);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(57, 13);
            this.lblFileName.TabIndex = 0;
            this.lblFileName.Text = "File Name:";
            // 
            // lblFileNameTxt
            // 
            this.lblFileNameTxt.AutoSize = true;
            this.lblFileNameTxt.Location = new System.Drawing.Point(69, 16);
            this.lblFileNameTxt.Name = "lblFileNameTxt";
            this.lblFileNameTxt.Size = new System.Drawing.Size(27, 13);
            this.lblFileNameTxt.TabIndex = 1;
            this.lblFileNameTxt.Text = "N/A";
            // 
            // lblConvertToFileNameTxt
            // 
            this.lblConvertToFileNameTxt.AutoSize = true;
            this.lblConvertToFileNameTxt.Location = new System.Drawing.Point(69, 29);
            this.lblConvertToFileNameTxt.Name = "lblConvertToFileNameTxt";
            this.lblConvertToFileNameTxt.Size = new System.Drawing.Size(27, 13);
            this.lblConvertToFileNameTxt.TabIndex = 5;
            this.lblConvertToFileNameTxt.Text = "N/A";
            // 
            // lblFutureFileName
            // 
            this.lblFutureFileName.AutoSize = true;
            this.lblFutureFileName.Location = new System.Drawing.Point(6, 29);
            this.lblFutureFileName.Name = "lblFutureFileName";
            this.lblFutureFileName.Size = new System.Drawing.Size(59, 13);
            this.lblFutureFileName.TabIndex = 4;
            this.lblFutureFileName.Text = "Convert to:";
            // 
            // lblAlbumTxt
            // 
            this.lblAlbumTxt.AutoSize = true;
            this.lblAlbumTxt.Location = new System.Drawing.Point(146, 45);
            this.lblAlbumTxt.Name = "lblAlbumTxt";
            this.lblAlbumTxt.Size = new System.Drawing.Size(27, 13);
            this.lblAlbumTxt.TabIndex = 7;
            this.lblAlbumTxt.Text = "N/A";
            // 
            // lblAlbum
            // 
            this.lblAlbum.AutoSize = true;
            this.lblAlbum.Location = new System.Drawing.Point(75, 45);
            this.lblAlbum.Name = "lblAlbum";
            this.lblAlbum.Size = new System.Drawing.Size(39, 13);
            this.lblAlbum.TabIndex = 6;
            this.lblAlbum.Text = "Album:";
            // 
            // lblGenreTxt
            // 
            this.lblGenreTxt.AutoSize = true;
            this.lblGenreTxt.Location = new System.Drawing.Point(146, 58);
            this.lblGenreTxt.Name = "lblGenreTxt";
            this.lblGenreTxt.Size = new System.Drawing.Size(27, 13);
            this.lblGenreTxt.TabIndex = 9;
            this.lblGenreTxt.Text = "N/A";
            // 
            // lblGenre
            // 
            this.lblGenre.AutoSize = true;
            this.lblGenre.Location = new System.Drawing.Point(75, 58);
            this.lblGenre.Name = "lblGenre";
            this.lblGenre.Size = new System.Drawing.Size(39, 13);
            this.lblGenre.TabIndex = 8;
            this.lblGenre.Text = "Genre:";
            // 
            // lblYearTxt
            // 
            this.lblYearTxt.AutoSize = true;
            this.lblYearTxt.Location = new System.Drawing.Point(146, 71);
            this.lblYearTxt.Name = "lblYearTxt";
            this.lblYearTxt.Size = new System.Drawing.Size(27, 13);
            this.lblYearTxt.TabIndex = 11;
            this.lblYearTxt.Text = "N/A";
            // 
            // lblYear
            // 
            this.lblYear.AutoSize = true;
            this.lblYear.Location = new System.Drawing.Point(75, 71);
            this.lblYear.Name = "lblYear";
            this.lblYear.Size = new System.Drawing.Size(32, 13);
            this.lblYear.TabIndex = 10;
            this.lblYear.Text = "Year:";
            // 
            // lblAlbumArtistTxt
            // 
            this.lblAlbumArtistTxt.AutoSize = true;
            this.lblAlbumArtistTxt.Location = new System.Drawing.Point(146, 84);
            this.lblAlbumArtistTxt.Name = "lblAlbumArtistTxt";
            this.lblAlbumArtistTxt.Size = new System.Drawing.Size(27, 13);
            this.lblAlbumArtistTxt.TabIndex = 13;
            this.lblAlbumArtistTxt.Text = "N/A";
            // 
            // lblAlbumArtist
            // 
            this.lblAlbumArtist.AutoSize = true;
            this.lblAlbumArtist.Location = new System.Drawing.Point(75, 84);
            this.lblAlbumArtist.Name = "lblAlbumArtist";
            this.lblAlbumArtist.Size = new System.Drawing.Size(65, 13);
            this.lblAlbumArtist.TabIndex = 12;
            this.lblAlbumArtist.Text = "Album Artist:";
            // 
            // groupBxMain
            // 
            this.groupBxMain.BackColor = System.Drawing.Color.Transparent;
            this.groupBxMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.groupBxMain.Controls.Add(this.progressBar);
            this.groupBxMain.Controls.Add(this.lblFileName);
            this.groupBxMain.Controls.Add(this.lblAlbumArtistTxt);
            this.groupBxMain.Controls.Add(this.lblFileNameTxt);
            this.groupBxMain.Controls.Add(this.lblAlbumArtist);
            this.groupBxMain.Controls.Add(this.pictureBxAlbumArt);
            this.groupBxMain.Controls.Add(this.lblYearTxt);
            this.groupBxMain.Controls.Add(this.lblFutureFileName);
            this.groupBxMain.Controls.Add(this.lblYear);
            this.groupBxMain.Controls.Add(this.lblConvertToFileNameTxt);
            this.groupBxMain.Controls.Add(this.lblGenreTxt);
            this.groupBxMain.Controls.Add(this.lblAlbum);
            this.groupBxMain.Controls.Add(this.lblGenre);
            this.groupBxMain.Controls.Add(this.lblAlbumTxt);
            this.groupBxMain.Location = new System.Drawing.Point(3, 3);
            this.groupBxMain.Name = "groupBxMain";
            this.groupBxMain.Size = new System.Drawing.Size(321, 111);
            this.groupBxMain.TabIndex = 14;
            this.groupBxMain.TabStop = false;
            this.groupBxMain.Text = "N/A";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(9, 100);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(306, 10);
            this.progressBar.Step = 1;
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar.TabIndex = 14;
            this.progressBar.Visible = false;
            // 
            // pictureBxAlbumArt
            // 
            this.pictureBxAlbumArt.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBxAlbumArt.Image = global::FLAC2MP3.Properties.Resources.pictureBxAlbumArt;
            this.pictureBxAlbumArt.InitialImage = null;
            this.pictureBxAlbumArt.Location = new System.Drawing.Point(9, 45);
            this.pictureBxAlbumArt.Name = "pictureBxAlbumArt";
            this.pictureBxAlbumArt.Size = new System.Drawing.Size(60, 50);
            this.pictureBxAlbumArt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBxAlbumArt.TabIndex = 3;
            this.pictureBxAlbumArt.TabStop = false;
            // 
            // UCProgress
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackgroundImage = global::FLAC2MP3.Properties.Resources.ProcessBackground;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.groupBxMain);
            this.DoubleBuffered = true;
            this.Name = "UCProgress";
            this.Size = new System.Drawing.Size(327, 117);
            this.groupBxMain.ResumeLayout(false);
            this.groupBxMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBxAlbumArt)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.Label lblFileNameTxt;
        private System.Windows.Forms.Label lblConvertToFileNameTxt;
        private System.Windows.Forms.Label lblFutureFileName;
        private System.Windows.Forms.PictureBox pictureBxAlbumArt;
        private System.Windows.Forms.Label lblAlbumTxt;
        private System.Windows.Forms.Label lblAlbum;
        private System.Windows.Forms.Label lblGenreTxt;
        private System.Windows.Forms.Label lblGenre;
        private System.Windows.Forms.Label lblYearTxt;
        private System.Windows.Forms.Label lblYear;
        private System.Windows.Forms.Label lblAlbumArtistTxt;
        private System.Windows.Forms.Label lblAlbumArtist;
        private System.Windows.Forms.GroupBox groupBxMain;
        private System.Windows.Forms.ProgressBar progressBar;
    }
}
