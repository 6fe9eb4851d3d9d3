/*
 * Shows one file's conversion details in a group box: its title as the caption, the source and
 * target names, the album, genre, year and album artist, and the cover picture. Assigning `File`,
 * including through the constructor, refills every field. `SetVisualStart` and `SetVisualStop`
 * switch between the active and idle backgrounds and show or hide the marquee bar.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FLAC2MP3
{
    public partial class UCProgress : UserControl
    {
        #region properties & members

        private FileProcessEntity _file;

        public FileProcessEntity File
        {
            get { return _file; }
            set
            {
                _file = value;
                // Every assignment refreshes the labels, so setting the same entity again re-reads
                // its current tag values.
                InitFile(value);
            }        
        }

        #endregion

        #region ctor

        public UCProgress(FileProcessEntity file)
        {
            InitializeComponent();
            File = file;
        }

        #endregion

        #region methods

        private void InitFile(FileProcessEntity file)
        {
            // A null entity or tag throws here and is swallowed, so labels set before the failure
            // keep their new text and the rest keep their old text.
            try
            {
                this.groupBxMain.Text = file.MusicTag.Title;
                this.lblFileNameTxt.Text = file.FileName;
                this.lblConvertToFileNameTxt.Text = file.FutureFileName;

                this.lblAlbumTxt.Text = file.MusicTag.Album;
                this.lblGenreTxt.Text = file.MusicTag.Genre;
                this.lblAlbumArtistTxt.Text = file.MusicTag.AlbumArtist;
                this.lblYearTxt.Text = file.MusicTag.Year;

                // The picture is replaced only when art exists, so an entity without art leaves
                // the previous image or the default resource in place.
                if (file.MusicTag.AlbumArt != null)
                {
                    pictureBxAlbumArt.Image = file.MusicTag.AlbumArt;
                    pictureBxAlbumArt.Refresh();
                }
            }
            catch (Exception) { }
        }

        public void SetVisualStart()
        {
            // The marquee bar starts hidden; making it visible is what starts its animation.
            this.BackgroundImage = Properties.Resources.ProcessBackgroundActive;
            this.progressBar.Visible = true;
        }

        public void SetVisualStop()
        {
            this.BackgroundImage = Properties.Resources.ProcessBackground;
            this.progressBar.Visible = false;
        }

        #endregion
    }
}
