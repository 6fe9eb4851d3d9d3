/*
 * Drives the main window's music-folder tree as a user would, through the reflection helpers:
 * checking nodes with Space, clicking context-menu handlers and dropping paths. After each step
 * the tests assert each node's checked state, the selected-file count in the status bar and
 * whether Process is enabled. Each test writes its FLAC files first, then starts the window and
 * opens or drops, because the tree shows what exists at that moment. The refresh test depends on
 * that order by adding a file after opening.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FLAC2MP3.Tests
{
    public class TreeTests : ConverterTest
    {
        static TreeView Tree(FLAC2MP3Main main)
        {
            // Reads the field by name through reflection, so renaming the control breaks every
            // test here.
            return Ui.Get<TreeView>(main, "treeViewMusicFolder");
        }

        static string SelectedFiles(FLAC2MP3Main main)
        {
            // The label holds the count as bare text, e.g. "3" for three checked files, so the
            // tests compare strings.
            return Ui.Get<ToolStripStatusLabel>(main, "toolStripStatusLblSelectedFilesTxt").Text;
        }

        /// <summary>Selects the node and presses Space, which checks or unchecks it.</summary>
        static void ToggleCheck(TreeView tree, TreeNode node)
        {
            tree.SelectedNode = node;
            // OnKeyDown is protected on TreeView and is reached through reflection. Space acts on
            // SelectedNode, so the node must be selected first.
            Ui.Call(tree, "OnKeyDown", new KeyEventArgs(Keys.Space));
        }

        [Fact]
        public void CheckingTheRootChecksEveryFileAndTheSelectedCountFollows()
        {
            Flac(@"A/One.flac", "One", "Band", "A", "2001");
            Flac(@"A/Two.flac", "Two", "Band", "A", "2001");
            Flac(@"B/Three.flac", "Three", "Band", "B", "2002");
            FLAC2MP3Main main = Ready();
            Open(main, false);
            TreeView tree = Tree(main);
            Assert.False(main.btnProcess.Enabled);

            // Checking the root reaches every descendant: two files under A plus one under B give
            // "3".
            ToggleCheck(tree, tree.Nodes[0]);
            Assert.True(Node(Node(Node(tree.Nodes[0], "music"), "B"), "Three.flac").Checked);
            Assert.Equal("3", SelectedFiles(main));
            Assert.True(main.btnProcess.Enabled);

            // Unchecking album A takes away its two files: 3 - 2 = 1.
            ToggleCheck(tree, Node(Node(tree.Nodes[0], "music"), "A"));
            Assert.Equal("1", SelectedFiles(main));
            // Toggling the root again unchecks B's remaining file as well. That leaves 0, an
            // error-coloured tree and a disabled Process button.
            ToggleCheck(tree, tree.Nodes[0]);
            Assert.Equal("0", SelectedFiles(main));
            Assert.Equal(main.ErrorColor, tree.BackColor);
            Assert.False(main.btnProcess.Enabled);
        }

        [Fact]
        public void SelectAllUnSelectAllRemoveAndSort()
        {
            Flac(@"B/Two.flac", "Two", "Band", "B", "2001");
            Flac(@"A/One.flac", "One", "Band", "A", "2001");
            FLAC2MP3Main main = Ready();
            Open(main, false);
            TreeView tree = Tree(main);
            TreeNode music = Node(tree.Nodes[0], "music");

            Ui.Click(main, "selectAllToolStripMenuItem_Click");
            Assert.Equal("2", SelectedFiles(main));
            Ui.Click(main, "unSelectAllToolStripMenuItem_Click");
            Assert.Equal("0", SelectedFiles(main));

            Ui.Click(main, "toolStripMenuItemSortAlphabeticAsc_Click");
            // The ascending sort must put A before B.
            Assert.Equal(new[] { "A", "B" }, music.Nodes.Cast<TreeNode>().Select(n => n.Text));

            tree.SelectedNode = Node(music, "A");
            // Remove acts on SelectedNode. Select-all then counts only B's file, so the removed
            // folder no longer contributes.
            Ui.Click(main, "removeToolStripMenuItem_Click");
            Assert.Equal(new[] { "B" }, music.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Ui.Click(main, "selectAllToolStripMenuItem_Click");
            Assert.Equal("1", SelectedFiles(main));
        }

        [Fact]
        public void RefreshSelectedOnAFolderPicksUpANewFlac()
        {
            Flac(@"A/One.flac", "One", "Band", "A", "2001");
            FLAC2MP3Main main = Ready();
            Open(main, false);
            TreeView tree = Tree(main);
            TreeNode album = Node(Node(tree.Nodes[0], "music"), "A");
            // The second FLAC is written after Open, so only the refresh can bring it into the
            // tree.
            Flac(@"A/Two.flac", "Two", "Band", "A", "2001");

            tree.SelectedNode = album;
            Ui.Click(main, "refreshToolStripMenuItem_Click");

            // OrderBy keeps the check independent of the order in which refresh inserts nodes.
            Assert.Equal(new[] { "One.flac", "Two.flac" }, album.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t));
        }

        [Fact]
        public void DroppedFolderAndFlacAreAddedCheckedAndOtherFilesIgnored()
        {
            Flac(@"Album/One.flac", "One", "Band", "Album", "2001");
            string single = Flac(@"Loose/Single.flac", "Single", "Band", "Loose", "2001");
            string text = Path.Combine(Music, "Loose", "notes.txt");
            File.WriteAllText(text, "notes");
            // No folder is opened, so the dropped items become the root's only children.
            FLAC2MP3Main main = Start();
            TreeView tree = Tree(main);

            // The text file must be skipped. That leaves two children (Album and Single.flac) and
            // two selected files.
            Drop(main, tree, "treeViewMusicFolder", Path.Combine(Music, "Album"), single, text);

            TreeNode album = Node(tree.Nodes[0], "Album");
            Assert.True(Node(album, "One.flac").Checked);
            Assert.True(Node(tree.Nodes[0], "Single.flac").Checked);
            Assert.Equal(2, tree.Nodes[0].Nodes.Count);
            Assert.Equal("2", SelectedFiles(main));
        }

        [Fact]
        public void AFlacDroppedAfterOpenWithTagsIsConvertedIntoItsTagFolders()
        {
            Flac(@"Album/One.flac", "One", "Band", "Album", "2001");
            FLAC2MP3Main main = Ready();
            // Tag structure is chosen before Open. The paths asserted below are built as artist
            // folder, then album folder, taken from the third and fourth Flac arguments.
            Ui.Get<RadioButton>(main, "radioBtnstuctureTag").Checked = true;
            Open(main, true);
            // The loose file's tags differ from the album's, so its output path shows its own tags
            // were read.
            string single = Flac(@"Loose/Single.flac", "Single", "Solo", "Loose", "2005");
            Drop(main, Tree(main), "treeViewMusicFolder", single);

            Process(main);

            Assert.True(File.Exists(Path.Combine(Output, "Solo", "Loose", "Single.mp3")));
            Assert.True(File.Exists(Path.Combine(Output, "Band", "Album", "One.mp3")));
        }

        [Fact]
        public void ProcessAfterAFolderDropConvertsOnlyTheFilesStillChecked()
        {
            Flac(@"Album/One.flac", "One", "Band", "Album", "2001");
            Flac(@"Album/Two.flac", "Two", "Band", "Album", "2001");
            FLAC2MP3Main main = Ready();
            TreeView tree = Tree(main);
            // Without an Open, the drop alone fills the tree and comes in checked. Unchecking
            // Two.flac therefore leaves 1.
            Drop(main, tree, "treeViewMusicFolder", Path.Combine(Music, "Album"));
            ToggleCheck(tree, Node(Node(tree.Nodes[0], "Album"), "Two.flac"));
            Assert.Equal("1", SelectedFiles(main));

            Process(main, false);

            // The recursive search finds only One.mp3 anywhere under Output.
            Assert.Equal(new[] { "One.mp3" }, Directory.GetFiles(Output, "*.mp3", SearchOption.AllDirectories).Select(Path.GetFileName));
        }
    }
}
