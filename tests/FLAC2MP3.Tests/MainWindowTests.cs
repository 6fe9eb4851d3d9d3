/*
 * Checks the main window's settings and its secondary windows without converting anything. Each
 * test starts the window in the working folder, changes controls directly or through their click
 * and key handlers, and reads the result back from controls, public properties or the dialogs that
 * Ui.Dialogs captures. The restart test relies on Apply writing to the settings database created
 * at start, which the second Start reads.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace FLAC2MP3.Tests
{
    public class MainWindowTests : WorkingFolderTest
    {
        [Fact]
        public void StartsWithDefaultSettingsOnAnEmptyDatabase()
        {
            FLAC2MP3Main main = Start();

            // The settings database is created in the working folder by the first start, even with
            // nothing saved yet.
            Assert.True(File.Exists("FLAC2MP3.db"));
            Assert.Contains("1.3.15.65", main.Text);
            Assert.Equal("--abr 192 -m s", Ui.Get<TextBox>(main, "textBxLAMEParameters").Text);
            Assert.Equal(1, Ui.Get<NumericUpDown>(main, "numericUpDownFLACProcesses").Value);
            Assert.Equal(1, Ui.Get<NumericUpDown>(main, "numericUpDownLAMEProcesses").Value);
            Assert.True(Ui.Get<RadioButton>(main, "radioBtnStructureSource").Checked);
            Assert.True(main.checkBxHideThisWindow.Checked);
            Assert.Equal("700", Ui.Get<TextBox>(main, "textBxTempSizeMax").Text);
            // An empty database leaves the output path "", and Process starts disabled.
            Assert.Equal("", main.OutputFolderPath);
            Assert.False(main.btnProcess.Enabled);
        }

        [Fact]
        public void ApplyConfigIsShownAgainAfterARestart()
        {
            string output = NewFolder("out");
            string temp = NewFolder("temp");
            FLAC2MP3Main main = Start();
            Ui.Get<TextBox>(main, "textBxOutputFolderPath").Text = output;
            Ui.Get<TextBox>(main, "textBxTempFolderPath").Text = temp;
            Ui.Get<TextBox>(main, "textBxLAMEParameters").Text = "-V 2";
            Ui.Get<NumericUpDown>(main, "numericUpDownFLACProcesses").Value = 3;
            Ui.Get<NumericUpDown>(main, "numericUpDownLAMEProcesses").Value = 2;
            Ui.Get<RadioButton>(main, "radioBtnstuctureTag").Checked = true;
            Ui.Get<CheckBox>(main, "checkBxAddYearOnAlbum").Checked = true;
            main.checkBxHideThisWindow.Checked = false;
            Ui.Get<CheckBox>(main, "checkBxUseTempMaxLimit").Checked = true;
            Ui.Get<TextBox>(main, "textBxTempSizeMax").Text = "250.5";
            // Apply must raise no dialog with valid folders, and greys its own button once saved.
            Assert.Empty(Ui.Dialogs(() => Ui.Click(main, "btnApply_Click")));
            Assert.False(Ui.Get<Button>(main, "btnApply").Enabled);
            // Disposing the first window ensures the second Start sees only what Apply stored.
            main.Dispose();

            main = Start();
            Assert.Equal(output, Ui.Get<TextBox>(main, "textBxOutputFolderPath").Text);
            Assert.Equal(temp, main.TempFolderPath);
            Assert.Equal("-V 2", Ui.Get<TextBox>(main, "textBxLAMEParameters").Text);
            Assert.Equal(3, Ui.Get<NumericUpDown>(main, "numericUpDownFLACProcesses").Value);
            Assert.Equal(2, Ui.Get<NumericUpDown>(main, "numericUpDownLAMEProcesses").Value);
            Assert.True(Ui.Get<RadioButton>(main, "radioBtnstuctureTag").Checked);
            Assert.True(Ui.Get<CheckBox>(main, "checkBxAddYearOnAlbum").Checked);
            Assert.False(main.checkBxHideThisWindow.Checked);
            Assert.True(Ui.Get<CheckBox>(main, "checkBxUseTempMaxLimit").Checked);
            // The limit comes back as the same text, "250.5", not reformatted.
            Assert.Equal("250.5", Ui.Get<TextBox>(main, "textBxTempSizeMax").Text);
        }

        [Fact]
        public void OutputAndTempFoldersTakeAnExistingFolderAndRefuseAnInvalidDrive()
        {
            string output = NewFolder("out");
            FLAC2MP3Main main = Start();
            TextBox outputBox = Ui.Get<TextBox>(main, "textBxOutputFolderPath");
            // An empty output path is marked with the error color as soon as the window opens.
            Assert.Equal(main.ErrorColor, outputBox.BackColor);

            outputBox.Text = output;
            Assert.Equal(SystemColors.Window, outputBox.BackColor);
            Assert.True(Ui.Get<UCStorageSize>(main, "ucStorageSizeOutput").DriveValid);

            // A path on a drive letter that does not exist raises this message and leaves the
            // earlier value in place: the output keeps its folder and the temp path stays "".
            Assert.Equal(new[] { "Drive letter not valid" }, Ui.Dialogs(() => main.OutputFolderPath = @"Q:\Music"));
            Assert.Equal(output, main.OutputFolderPath);
            Assert.Equal(new[] { "Drive letter not valid" }, Ui.Dialogs(() => main.TempFolderPath = @"Q:\Temp"));
            Assert.Equal("", main.TempFolderPath);
        }

        [Fact]
        public void ChangeLogOpensWithTheNewestVersionFirst()
        {
            FLAC2MP3Main main = Start();
            string log = null;
            Ui.Dialogs(() => Ui.Click(main, "toolStripButtonChangeLog_Click"),
                form => log = Ui.Get<TextBox>(form, "textBoxChangeLog").Text);
            // The change log lists the newest version first, the same version the title bar shows.
            Assert.StartsWith("Version 1.3.15.65", log);
        }

        [Fact]
        public void AboutBoxShowsTheVersionAndTheExternalPrograms()
        {
            FLAC2MP3Main main = Start();
            string version = null, description = null;
            Ui.Dialogs(() => Ui.Click(main, "toolStripBtnAbout_Click"), form =>
            {
                version = Ui.Get<Label>(form, "lblVersion").Text;
                description = Ui.Get<TextBox>(form, "textBoxDescription").Text;
            });
            // The About box builds this label from the assembly version, so it matches the title
            // bar.
            Assert.Equal("Version 1.3.15.65", version);
            Assert.Contains("metaflac", description);
            Assert.Contains("lame", description);
        }

        [Fact]
        public void CtrlAltShiftDTogglesTheDebugWindowWhichShowsLinesWrittenWhileOpen()
        {
            FLAC2MP3Main main = Start();
            // The same combination, D with Ctrl, Alt and Shift, both opens and closes the debug
            // window.
            KeyEventArgs keys = new KeyEventArgs(Keys.D | Keys.Control | Keys.Alt | Keys.Shift);
            main.DebugForm.WriteLine("while hidden");

            Ui.Call(main, "FLAC2MP3Main_KeyDown", main, keys);
            Assert.True(main.DebugForm.Visible);
            main.DebugForm.WriteLine("while open");
            string text = Ui.Get<TextBox>(main.DebugForm, "textBoxDebug").Text;
            Assert.EndsWith("while open", text);
            // A line written while the window was hidden is not shown once it opens.
            Assert.DoesNotContain("while hidden", text);

            Ui.Call(main, "FLAC2MP3Main_KeyDown", main, keys);
            Assert.False(main.DebugForm.Visible);
        }
    }
}
