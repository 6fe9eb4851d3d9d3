/*
 * A TreeView node that carries music data alongside its display text: a node kind, a path, the
 * root folder it was scanned from, a music name, a tag and a ContainsFLAC flag.
 * FileProcessEntity's node constructor reads Path, MusicName, RootFolderPath and MusicTag from it
 * to build a conversion job.
 */
using System.Windows;
using System.Windows.Forms;

namespace FLAC2MP3
{
    public class TreeNodeMusic : TreeNode
    {
        private TreeNodeMusicType _nodeTypeMusic;
        private string _path;
        private string _rootFolderPath;
        private string _musicName;
        private Tag _musicTag;
        /// <summary>
        /// Neither constructor sets this flag, so it starts false until a caller sets it.
        /// </summary>
        private bool _containsFLAC;

        public TreeNodeMusicType NodeTypeMusic
        {
            get
            {
                return this._nodeTypeMusic;
            }
            set
            {
                this._nodeTypeMusic = value;
            }
        }

        public string Path
        {
            get
            {
                return this._path;
            }
            set
            {
                this._path = value;
            }
        }

        public string RootFolderPath
        {
            get
            {
                return this._rootFolderPath;
            }
            set
            {
                this._rootFolderPath = value;
            }
        }

        public string MusicName
        {
            get
            {
                return this._musicName;
            }
            set
            {
                this._musicName = value;
            }
        }

        public Tag MusicTag
        {
            get
            {
                return this._musicTag;
            }
            set
            {
                this._musicTag = value;
            }
        }

        public bool ContainsFLAC
        {
            get
            {
                return this._containsFLAC;
            }
            set
            {
                this._containsFLAC = value;
            }
        }
    
        /// <summary>
        /// Takes a caller-supplied Tag; in this overload rootPath comes before musicName.
        /// </summary>
        public TreeNodeMusic(string title, TreeNodeMusicType type, string path, string rootPath, string musicName, 
                            Tag tag)          
        {            
            MusicTag = tag;
            this.Text = title;
            NodeTypeMusic = type;
            Path = path;
            RootFolderPath = rootPath;
            MusicName = musicName;
        }

        /// <summary>
        /// Creates a new empty Tag, and its last two string parameters are in the reverse order of
        /// the other constructor: musicName, then rootPath. Switching between the overloads without
        /// reordering the arguments swaps the two values.
        /// </summary>
        public TreeNodeMusic(string title, TreeNodeMusicType type, string path, string musicName, string rootPath)            
        {
            MusicTag = new Tag();
            this.Text = title;
            NodeTypeMusic = type;
            Path = path;
            MusicName = musicName;
            RootFolderPath = rootPath;
        }
    }
}
