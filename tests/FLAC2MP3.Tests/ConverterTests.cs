/*
 * Runs the converter end to end on FLAC albums the base class builds: each test makes tracks under
 * the music folder, readies the main window, opens the folder and checks the tree, the status
 * labels or the MP3 files written under the output folder. Processing goes through the real
 * Process handler and the programs in the stubs folder, and Process returns only once the window
 * is enabled again, so the files can be read right after it.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FLAC2MP3.Tests
{
    public class ConverterTests : ConverterTest
    {
        [Fact]
        public void SetFolderButtonsFindTheProgramsAndAWrongPathIsNotFound()
        {
            Flac(@"Album/Track01.flac", "One", "Band", "Album", "2001");
            FLAC2MP3Main main = Ready();
            Open(main, false);
            // Process is asserted enabled only after the files are checked and both programs are
            // found through the folder buttons.
            Ui.Click(main, "selectAllToolStripMenuItem_Click");
            Label flacVersion = Ui.Get<Label>(main, "lblFLACVersionTxt");
            Label lameVersion = Ui.Get<Label>(main, "lblLAMEVersionTxt");
            // The flac label carries the version the program printed followed by the metaflac
            // result, while the lame label only reports that it was found.
            Assert.Matches(@"^flac \d+\.\d+\.\d+, Metaflac Found!$", flacVersion.Text);
            Assert.Equal("Lame Found", lameVersion.Text);
            Assert.True(main.btnProcess.Enabled);

            // Files named here do not exist in the output folder; setting Text alone, with no
            // button press, flips both labels and disables Process.
            Ui.Get<TextBox>(main, "textBxFLACFolderPath").Text = Path.Combine(Output, "flac.exe");
            Ui.Get<TextBox>(main, "textBxLameFolderPath").Text = Path.Combine(Output, "lame.exe");
            Assert.Equal("FLAC NOT Found, Metaflac NOT Found!", flacVersion.Text);
            Assert.Equal("LAME NOT Found", lameVersion.Text);
            Assert.False(main.btnProcess.Enabled);
        }

        [Fact]
        public void ATypedFlacPathAlsoGivesOpenWithTagsItsMetaflac()
        {
            Flac(@"Album/Track01.flac", "Typed", "Band", "Album", "2001");
            FLAC2MP3Main main = Start();
            // Only the flac path is typed and no folder button is used, yet the titles below show
            // that Open with Tags still reached metaflac.
            Ui.Get<TextBox>(main, "textBxFLACFolderPath").Text = Path.Combine(Stubs, "flac.exe");
            main.FLACMusicFolderPath = Music;

            Open(main, true);

            TreeNode album = Node(Node(Ui.Get<TreeView>(main, "treeViewMusicFolder").Nodes[0], "music"), "Album");
            // With tags the node shows the TITLE tag instead of the file name.
            Assert.Equal("Typed", album.Nodes[0].Text);
        }

        [Fact]
        public void OpenShowsOnlyTheFoldersHoldingFlacFiles()
        {
            Flac(@"Album One/Track01.flac", "One", "Band", "First", "2001");
            Flac(@"Album One/Track02.flac", "Two", "Band", "First", "2001");
            Flac(@"Album Two/Other.flac", "Other", "Solo", "Second", "2005");
            NewFolder(@"music/Empty");
            FLAC2MP3Main main = Ready();

            Open(main, false);

            TreeNode music = Node(Ui.Get<TreeView>(main, "treeViewMusicFolder").Nodes[0], "music");
            // Sorted first, since only which folders appear is checked, not their order.
            Assert.Equal(new[] { "Album One", "Album Two" }, music.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t));
            Assert.Equal(new[] { "Track01.flac", "Track02.flac" }, Node(music, "Album One").Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t));
            // Only a lower bound is asserted: the count covers at least the three FLAC files.
            Assert.True(int.Parse(Ui.Get<ToolStripStatusLabel>(main, "toolStripStatusLblTotalFilesTxt").Text) >= 3);
        }

        [Fact]
        public void OpenWithTagsTitlesTheNodesAndKeepsAFileWithACover()
        {
            Flac(@"Album/Track01.flac", "With Cover", "Band", "Album", "2001", cover: true);
            // A title with non-ASCII letters checks that metaflac's output is read without
            // mangling them.
            Flac(@"Album/Track02.flac", "Café Ölweg", "Band", "Album", "2001");
            FLAC2MP3Main main = Ready();

            Open(main, true);

            TreeNode album = Node(Node(Ui.Get<TreeView>(main, "treeViewMusicFolder").Nodes[0], "music"), "Album");
            Assert.Equal(new[] { "Café Ölweg", "With Cover" }, album.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t));
            Assert.Contains("Artist: Band", Node(album, "With Cover").ToolTipText);
        }

        [Fact]
        public void ProcessBuildsTheSourceStructureUnderTheTopFolderWithTagsAndCover()
        {
            Flac(@"Album One/Track01.flac", "One", "Band", "First", "2001", cover: true);
            Flac(@"Album One/Track02.flac", "Two", "Band", "First", "2001");
            Flac(@"Album Two/Other.flac", "Other", "Solo", "Second", "2005");
            // Not a real image; the exact text read back below shows the file is copied byte for
            // byte.
            File.WriteAllText(Path.Combine(Music, "Album One", "folder.jpg"), "cover");
            FLAC2MP3Main main = Ready();
            // With the top folder included, output paths start with the music folder's own name.
            Ui.Get<CheckBox>(main, "checkBxIncludeTopFolder").Checked = true;
            Open(main, false);

            Process(main);

            string albumOne = Path.Combine(Output, "music", "Album One");
            Assert.True(File.Exists(Path.Combine(albumOne, "Track02.mp3")));
            Assert.True(File.Exists(Path.Combine(Output, "music", "Album Two", "Other.mp3")));
            Assert.Equal("cover", File.ReadAllText(Path.Combine(albumOne, "folder.jpg")));
            using (TagLib.File mp3 = TagLib.File.Create(Path.Combine(albumOne, "Track01.mp3")))
            {
                Assert.Equal("One", mp3.Tag.Title);
                Assert.Equal("Band", mp3.Tag.FirstPerformer);
                Assert.Equal("First", mp3.Tag.Album);
                Assert.Single(mp3.Tag.Pictures);
            }
            // The temp folder must be empty afterwards, so every decoded WAV was removed.
            Assert.Empty(Directory.GetFiles(Temp));
            Assert.True(main.Enabled);
            Assert.Equal("Processed Files: 3", Ui.Get<ToolStripStatusLabel>(main, "toolStripStatusLblFilesProcessed").Text);
        }

        [Fact]
        public void ProcessBuildsArtistYearAlbumFoldersFromTags()
        {
            Flac(@"Mixed/Track01.flac", "One", "Band", "First", "2001");
            Flac(@"Mixed/Other.flac", "Other", "Solo", "Second", "2005");
            FLAC2MP3Main main = Ready();
            // With tag structure and year, Band, 2001 and First give Band/[2001]
            // First/Track01.mp3.
            Ui.Get<RadioButton>(main, "radioBtnstuctureTag").Checked = true;
            Ui.Get<CheckBox>(main, "checkBxAddYearOnAlbum").Checked = true;
            Open(main, false);

            Process(main);

            Assert.True(File.Exists(Path.Combine(Output, "Band", "[2001] First", "Track01.mp3")));
            Assert.True(File.Exists(Path.Combine(Output, "Solo", "[2005] Second", "Other.mp3")));
        }

        [Fact]
        public void TempLimitHoldsBackADecodeThatWouldOverflowIt()
        {
            string path = Flac(@"Album/Track01.flac", "One", "Band", "Album", "2001");
            FLAC2MP3Main main = Ready();
            FileProcessEntity file = new FileProcessEntity(path);
            // One second of 44.1 kHz 16-bit stereo is 44100 × 4 = 176,400 bytes of samples, about
            // 0.176 million, which falls in the range asserted.
            Assert.InRange(main.CalculateWaveSize(file), 0.17, 0.18);

            TextBox limit = Ui.Get<TextBox>(main, "textBxTempSizeMax");
            Ui.Get<CheckBox>(main, "checkBxUseTempMaxLimit").Checked = true;
            Ui.Click(main, "btnCalculateFromTempDrive_Click");
            // Other programs write to the drive meanwhile, so the free space read now may differ by a few MB.
            long free = Ui.Get<UCStorageSize>(main, "ucStorageSizeTemp").FreeSpace;
            Assert.InRange(long.Parse(limit.Text), free - 100, free + 100);
            Assert.Equal(new[] { "Not a Valid Number" }, Ui.Dialogs(() => limit.Text = "many"));

            // 0.1 is below the 0.17 to 0.18 wave size, so the pop returns null and leaves the file
            // queued; at 1 it fits and is handed out.
            limit.Text = "0.1";
            main.SelectedFLACFiles.Add(file);
            Assert.Null(main.PopSelectedFLACFile());
            Assert.Same(file, main.SelectedFLACFiles.Single());

            limit.Text = "1";
            Assert.Same(file, main.PopSelectedFLACFile());
        }
    }
}
