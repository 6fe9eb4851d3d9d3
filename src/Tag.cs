/*
 * Holds one track's text tags and cover picture as a plain data holder: each value is stored and
 * returned exactly as given, with no parsing, trimming or checking. The ten-argument constructor
 * fills all ten members through their setters, and the parameterless one passes "" for every text
 * tag and null for the art. Nothing in the class compares, copies or disposes what it holds.
 */
using System.Drawing;

namespace FLAC2MP3
{
    /// <summary>
    /// The tags of one track as metaflac reads them, with its cover art.
    /// </summary>
    public class Tag
    {
        /// <summary>
        /// Every text tag is a string, so values such as year and track number may be "" or not
        /// numeric at all, and any code that needs a number must parse them itself.
        /// </summary>
        private string _title;
        private string _artist;
        private string _album;
        private string _albumArtist;
        private string _genre;
        private string _year;
        private string _comment;
        private string _trackNo;
        private string _label;
        /// <summary>
        /// Held by reference: Tag never disposes this bitmap, so its lifetime belongs to whoever
        /// created it.
        /// </summary>
        private Bitmap _albumArt;

        public string Title
        {
            get
            {
                return this._title;
            }
            set
            {
                this._title = value;
            }
        }

        public string Artist
        {
            get
            {
                return this._artist;
            }
            set
            {
                this._artist = value;
            }
        }

        public string Album
        {
            get
            {
                return this._album;
            }
            set
            {
                this._album = value;
            }
        }

        public string AlbumArtist
        {
            get
            {
                return this._albumArtist;
            }
            set
            {
                this._albumArtist = value;
            }
        }

        public string Genre
        {
            get
            {
                return this._genre;
            }
            set
            {
                this._genre = value;
            }
        }

        public string Year
        {
            get
            {
                return this._year;
            }
            set
            {
                this._year = value;
            }
        }

        public string Comment
        {
            get
            {
                return this._comment;
            }
            set
            {
                this._comment = value;
            }
        }

        public string TrackNo
        {
            get
            {
                return this._trackNo;
            }
            set
            {
                this._trackNo = value;
            }
        }

        public string Label
        {
            get
            {
                return this._label;
            }
            set
            {
                this._label = value;
            }
        }

        /// <summary>
        /// The setter keeps the caller's own Bitmap object, so changes made to it elsewhere show
        /// through here; null stands for no cover.
        /// </summary>
        public Bitmap AlbumArt
        {
            get
            {
                return this._albumArt;
            }
            set
            {
                this._albumArt = value;
            }
        }

        /// <summary>
        /// Every tag is "" and there is no cover art.
        /// </summary>
        public Tag()
            : this("", "", "", "", "", "", "", "", "", null)
        {
        }

        /// <summary>
        /// Nine of the parameters are strings in the same order as the fields, so swapping two of
        /// them, say album and albumArtist, still compiles and stores each under the other name.
        /// </summary>
        public Tag(string title, string artist, string album, string albumArtist, string genre,
            string year, string comment, string trackNo, string label, Bitmap albumArt)
        {
            Title = title;
            Artist = artist;
            Album = album;
            AlbumArtist = albumArtist;
            Genre = genre;
            Year = year;
            Comment = comment;
            TrackNo = trackNo;
            Label = label;
            AlbumArt = albumArt;
        }
    }
}
