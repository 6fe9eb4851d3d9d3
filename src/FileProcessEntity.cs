/*
 * Holds everything one conversion job needs about a single audio file: its source path and
 * FileInfo, the music folder it was found under, a base name and tag, tool parameter strings,
 * output, temp and image paths, and its current and next file types. Instances are built in one of
 * three ways: from explicit values, from a TreeNodeMusic tree node, or from a bare path whose type
 * is inferred from the extension, with the rest filled in later. FileName and FutureFileName
 * rebuild a full name from the stored base name plus a FileType. Changing either type therefore
 * changes the names they return.
 */
using System;
using System.IO;

namespace FLAC2MP3
{
    public class FileProcessEntity
    {
        private string _path;
        private string _musicFolder;
        /// <summary>
        /// Stores the base name without an extension; the FileName and FutureFileName setters both
        /// write this one field.
        /// </summary>
        private string _fileName;
        private Tag _musicTag;
        private string _lameParameters;
        private string _flacParameters;
        private string _outputPath;
        private string _outputRootPath;
        private string _tempPath;
        private string _imageFilePath;
        private FileType _fileType;
        /// <summary>
        /// The type the file becomes after its next conversion step; GenerateFileType maps flac to
        /// wav and wav to mp3.
        /// </summary>
        private FileType _futureFileType;
        private FileInfo _fileInfo;
        private double _waveSize;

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

        public string MusicFolder
        {
            get
            {
                return this._musicFolder;
            }
            set
            {
                this._musicFolder = value;
            }
        }

        public string RelativeFolderPath
        {
            get
            {                
                // Strips MusicFolder out of the file's directory to give the subfolder path. For
                // example, directory C:\Music\Album\CD1 with MusicFolder C:\Music gives
                // \Album\CD1, and a file directly in MusicFolder gives an empty string.
                // MusicFolder must be set first, since string.Replace throws on a null search
                // value, and the first constructor does not assign it.
                return this.FileInfo.DirectoryName.Replace(MusicFolder, "");
            }
        }

        public string FileName
        {
            get
            {
                // The enum member's name becomes the extension, so base name Track01 with
                // FileType.flac reads Track01.flac, and with FileType.Unknown it reads
                // Track01.Unknown.
                return this._fileName + "." + this.FileType.ToString();
            }
            set
            {
                this._fileName = value;
            }
        }

        public string FutureFileName
        {
            get
            {
                return this._fileName + "." + this.FutureFileType.ToString();
            }
            set
            {
                // Writes the same field as the FileName setter, so setting either one changes both
                // names.
                this._fileName = value;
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

        public string LAMEParameters
        {
            get
            {
                return this._lameParameters;
            }
            set
            {
                this._lameParameters = value;
            }
        }

        public string FLACParameters
        {
            get
            {
                return this._flacParameters;
            }
            set
            {
                this._flacParameters = value;
            }
        }

        public string OutputPath
        {
            get
            {
                return this._outputPath;
            }
            set
            {
                this._outputPath = value;
            }
        }

        public string OutputRootPath
        {
            get
            {
                return this._outputRootPath;
            }
            set
            {
                this._outputRootPath = value;
            }
        }

        public string TempPath
        {
            get
            {
                return this._tempPath;
            }
            set
            {
                this._tempPath = value;
            }
        }

        public string ImageFilePath
        {
            get
            {
                return this._imageFilePath;
            }
            set
            {
                this._imageFilePath = value;
            }
        }

        public FileType FileType
        {
            get
            {
                return this._fileType;
            }
            set
            {
                this._fileType = value;
            }
        }

        public FileType FutureFileType
        {
            get
            {
                return this._futureFileType;
            }
            set
            {
                this._futureFileType = value;
            }
        }

        public FileInfo FileInfo
        {
            get
            {
                return this._fileInfo;
            }
            set
            {
                this._fileInfo = value;
            }
        }

        public double WaveSize
        {
            get
            {
                return _waveSize;
            }
            set
            {
                _waveSize = value;
            }
        }

        /// <summary>
        /// Creating FileInfo from path does not touch the disk, so the file need not exist yet.
        /// MusicFolder and FLACParameters are left unset.
        /// </summary>
        public FileProcessEntity(string path, string relativePath, string fileName,
            Tag tag, string lameParameters, string outputPath,
            string outputRootPath, FileType fileType, FileType futureFileType,
            string imageFilePath, string tempPath)
        {
            this.MusicTag = tag;
            this.Path = path;
            this.FileInfo = new FileInfo(path);
            this.FileName = fileName;
            this.LAMEParameters = lameParameters;
            this.OutputPath = outputPath;
            this.OutputRootPath = outputRootPath;
            this.FileType = fileType;
            this.FutureFileType = futureFileType;
            this.ImageFilePath = imageFilePath;
            this.TempPath = tempPath;
        }

        /// <summary>
        /// Copies the node's values but leaves FileType and FutureFileType at their default value,
        /// so FileName's extension depends on a caller setting them afterwards.
        /// </summary>
        public FileProcessEntity(TreeNodeMusic node)
        {
            MusicTag = node.MusicTag;
            FileInfo = new FileInfo(node.Path);
            Path = node.Path;
            FileName = node.MusicName;
            MusicFolder = node.RootFolderPath;
        }

        /// <summary>
        /// GenerateFileType must run first, because the FileName branch below reads FileType.
        /// </summary>
        public FileProcessEntity(string file)
        {
            GenerateFileType(file);
            FileInfo = new FileInfo(file);
            MusicFolder = FileInfo.Directory.FullName;
            MusicTag = new Tag();
            Path = file;            
            if (this.FileType != FileType.Unknown)
            {
                // Example: C:\Music\Song.flac gives FileType flac, MusicFolder C:\Music and base
                // name Song. Replace removes every occurrence, so My.flac.Song.flac becomes
                // My.Song.
                FileName = FileInfo.Name.Replace("." + FileType.ToString(), "");
            }
            else
            {
                // When FileType is Unknown, the whole file name, extension included, becomes the
                // base name.
                FileName = FileInfo.Name;
            }
        }
        
        /// <summary>
        /// The checks are independent, case-sensitive suffix tests; a path matching none leaves
        /// both types unchanged. An .mp3 path sets only FileType, so FutureFileType keeps whatever
        /// value it already had.
        /// </summary>
        public void GenerateFileType(string file)
        {
            if (file.EndsWith(".flac"))
            {
                this.FileType = FileType.flac;
                FutureFileType = FileType.wav;
            }
            if (file.EndsWith(".mp3"))
            {
                this.FileType = FileType.mp3;
            }
            if (file.EndsWith(".wav"))
            {
                this.FileType = FileType.wav;
                FutureFileType = FileType.mp3;
            }
        }
    }
}
