using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace FLAC2MP3.Tests
{
    /// <summary>
    /// Makes small FLAC albums at run time and sets the main window up as a user does, pointing
    /// at the flac, metaflac and lame stand-ins in stubs/.
    /// </summary>
    public abstract class ConverterTest : WorkingFolderTest
    {
        protected static readonly string Stubs = FindStubs();
        protected readonly string Music, Output, Temp;

        protected ConverterTest()
        {
            Music = NewFolder("music");
            Output = NewFolder("out");
            Temp = NewFolder("temp");
        }

        static string FindStubs()
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "stubs"))) dir = dir.Parent;
            return Path.Combine(dir.FullName, "stubs");
        }

        static void Run(string program, string arguments)
        {
            ProcessStartInfo start = new ProcessStartInfo(program, arguments) { UseShellExecute = false };
            using (System.Diagnostics.Process process = System.Diagnostics.Process.Start(start))
            {
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
            }
        }

        /// <summary>
        /// Writes seconds (one unless told) of 44.1 kHz 16-bit stereo sound as a FLAC under the music
        /// folder, with its tags and, when asked, a cover picture.
        /// </summary>
        protected string Flac(string relativePath, string title, string artist, string album, string year, bool cover = false, int seconds = 1)
        {
            string path = Path.Combine(Music, relativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            string wav = Path.Combine(Folder, "tone.wav");
            using (BinaryWriter w = new BinaryWriter(File.Create(wav)))
            {
                int bytes = 44100 * 4 * seconds;
                w.Write("RIFF".ToCharArray()); w.Write(36 + bytes); w.Write("WAVEfmt ".ToCharArray());
                w.Write(16); w.Write((short)1); w.Write((short)2); w.Write(44100); w.Write(44100 * 4);
                w.Write((short)4); w.Write((short)16); w.Write("data".ToCharArray()); w.Write(bytes);
                for (int i = 0; i < 44100 * 2 * seconds; i++) w.Write((short)(8000 * Math.Sin(i * 0.03)));
            }
            Run("flac", "-s -f -o \"" + path + "\" \"" + wav + "\"");
            Run("metaflac", "--set-tag=TITLE=\"" + title + "\" --set-tag=ARTIST=\"" + artist + "\" --set-tag=ALBUM=\"" + album +
                "\" --set-tag=DATE=" + year + " \"" + path + "\"");
            if (cover)
            {
                string jpeg = Path.Combine(Folder, "cover.jpg");
                using (Bitmap picture = new Bitmap(8, 8))
                using (FileStream stream = File.Create(jpeg))
                {
                    picture.Save(stream, ImageFormat.Jpeg);
                }
                Run("metaflac", "--import-picture-from=\"" + jpeg + "\" \"" + path + "\"");
            }
            return path;
        }

        /// <summary>Answers the folder dialog that the handler opens with OK on the path set.</summary>
        protected static void ChooseFolder(FLAC2MP3Main main, string handler, string folder)
        {
            FolderBrowserDialog dialog = Ui.Get<FolderBrowserDialog>(main, "folderBrowserDialog");
            Assert.Empty(Ui.Dialogs(() => Ui.Click(main, handler), form =>
            {
                dialog.SelectedPath = folder;
                form.DialogResult = DialogResult.OK;
            }));
        }

        /// <summary>The main window with flac, metaflac, lame, output and temp set.</summary>
        protected FLAC2MP3Main Ready()
        {
            FLAC2MP3Main main = Start();
            main.Show();
            ChooseFolder(main, "btnFLACFolder_Click", Stubs);
            ChooseFolder(main, "btnLameFolder_Click", Stubs);
            Ui.Get<TextBox>(main, "textBxOutputFolderPath").Text = Output;
            Ui.Get<TextBox>(main, "textBxTempFolderPath").Text = Temp;
            main.FLACMusicFolderPath = Music;
            return main;
        }

        /// <summary>Open or Open with Tags on the music folder.</summary>
        protected static void Open(FLAC2MP3Main main, bool tags)
        {
            ChooseFolder(main, tags ? "toolStripBtnOpenTags_Click" : "toolStripBtnOpen_Click", main.FLACMusicFolderPath);
        }

        /// <summary>Checks every file (unless told not to), presses Process and waits until the main window is enabled again.</summary>
        protected static void Process(FLAC2MP3Main main, bool selectAll = true)
        {
            if (selectAll) Ui.Click(main, "selectAllToolStripMenuItem_Click");
            Assert.True(main.btnProcess.Enabled);
            Assert.Empty(Ui.Dialogs(() =>
            {
                Ui.Click(main, "btnProcess_Click");
                Ui.WaitFor(() => main.Enabled);
            }));
        }

        /// <summary>Drags the paths over the target and drops them on its owner's handlers, as the desktop does.</summary>
        protected static void Drop(Control owner, Control target, string handlers, params string[] paths)
        {
            DragEventArgs drag = new DragEventArgs(new DataObject(DataFormats.FileDrop, paths), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
            Ui.Call(owner, handlers + "_DragEnter", target, drag);
            Assert.Equal(DragDropEffects.All, drag.Effect);
            Ui.Call(owner, handlers + "_DragDrop", target, drag);
        }

        protected static TreeNode Node(TreeNode parent, string text)
        {
            foreach (TreeNode node in parent.Nodes)
            {
                if (node.Text == text) return node;
            }
            return null;
        }
    }
}
