/*
 * Exercises the main window and its companions end to end: the drop box, the progress window's
 * pause, resume and close, the temp-space limit, the output-prompt toggles, tray minimising and
 * saved settings. Most tests begin with StartRun, which writes four FLACs, sets the worker
 * options, opens and checks the files and presses Process. That leaves the main window disabled
 * until the run ends or is cancelled. Runs are wrapped in Ui.Dialogs, so any message box fails the
 * test. Pump and WaitFor keep the message loop turning so background workers can report back on
 * the test thread.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FLAC2MP3.Tests
{
    public class WindowTests : ConverterTest
    {
        int Mp3s()
        {
            // Counts MP3s in every subfolder, so any output structure counts. The pause and cancel
            // tests use it as their measure of progress.
            return Directory.GetFiles(Output, "*.mp3", SearchOption.AllDirectories).Length;
        }

        /// <summary>An album of four FLACs of the given seconds, opened and checked, with Process pressed.</summary>
        FLAC2MP3Main StartRun(int seconds = 1, string tempSizeMax = null, int flacProcesses = 1)
        {
            // Files are named Track01 to Track04. The seconds argument sets their length, so long
            // files leave time to act mid-run.
            for (int i = 1; i <= 4; i++) Flac(@"Album/Track0" + i + ".flac", "Song " + i, "Band", "Album", "2001", seconds: seconds);
            FLAC2MP3Main main = Ready();
            // These options must be set before Process, which StartRun presses last.
            Ui.Get<NumericUpDown>(main, "numericUpDownFLACProcesses").Value = flacProcesses;
            if (tempSizeMax != null)
            {
                Ui.Get<CheckBox>(main, "checkBxUseTempMaxLimit").Checked = true;
                // The limit is typed as text, in megabytes.
                Ui.Get<TextBox>(main, "textBxTempSizeMax").Text = tempSizeMax;
            }
            Open(main, false);
            Ui.Click(main, "selectAllToolStripMenuItem_Click");
            Ui.Click(main, "btnProcess_Click");
            // A disabled main window marks a run in progress. The tests wait for it to be enabled
            // again as the run's end.
            Assert.False(main.Enabled);
            return main;
        }

        [Fact]
        public void DropBoxConvertsADroppedFileAndADroppedFolderAndItsPlaceIsSavedOnExit()
        {
            string single = Flac(@"Loose/Single.flac", "Single", "Band", "Loose", "2001");
            Flac(@"Album/One.flac", "One", "Band", "Album", "2001");
            FLAC2MP3Main main = Ready();
            Ui.Get<CheckBox>(main, "checkBxShowDropBox").Checked = true;
            DropBoxForm box = main.DropBox;
            Assert.True(box.Visible);

            // A drop on the box converts at once, with no Process press. An empty dialog list and
            // an enabled main window show the run finished quietly, with the MP3 written straight
            // into Output.
            Assert.Empty(Ui.Dialogs(() => Drop(box, box, "DropBoxForm", single)));
            Assert.True(main.Enabled);
            Assert.True(File.Exists(Path.Combine(Output, "Single.mp3")));
            Assert.Empty(Ui.Dialogs(() => Drop(box, box, "DropBoxForm", Path.Combine(Music, "Album"))));
            Assert.True(main.Enabled);
            Assert.True(File.Exists(Path.Combine(Output, "One.mp3")));

            // Press at (10,20) inside the box, move, release. The box is expected to sit so that
            // the pressed point lies under the cursor, hence cursor minus (10,20).
            Ui.Call(box, "DropBoxForm_MouseDown", box, new MouseEventArgs(MouseButtons.Left, 1, 10, 20, 0));
            Ui.Call(box, "DropBoxForm_MouseMove", box, new MouseEventArgs(MouseButtons.Left, 0, 10, 20, 0));
            Ui.Call(box, "DropBoxForm_MouseUp", box, new MouseEventArgs(MouseButtons.Left, 1, 10, 20, 0));
            Point moved = Control.MousePosition;
            moved.Offset(-10, -20);
            Assert.Equal(moved, box.Location);
            // A known location is set, the window closed and disposed, and a fresh Start must read
            // the same point back.
            box.Location = new Point(123, 45);
            main.Close();
            main.Dispose();
            Assert.Equal(new Point(123, 45), Start().DropBox.Location);
        }

        [Fact]
        public void PauseAllHoldsTheWorkersAndResumeAllLetsThemFinish()
        {
            FLAC2MP3Main main = StartRun();
            Assert.Empty(Ui.Dialogs(() =>
            {
                Ui.Click(main.ProgressForm, "toolStripButtonPauseAll_Click");
                // After two pumped seconds the count must hold still for two more and stay below
                // four.
                Ui.Pump(2000);
                int held = Mp3s();
                Ui.Pump(2000);
                Assert.Equal(held, Mp3s());
                Assert.True(held < 4);
                ProgressForm progress = main.ProgressForm;
                int waiting = Ui.Get<FlowLayoutPanel>(progress, "flowLayoutPanelFLAC").Controls.OfType<UCProgress>().Count();
                // Each file is either still shown as a FLAC progress control or already counted as
                // processed, so the two add up to four.
                Assert.Equal(4, waiting + main.FLACFilesProcessed);

                Ui.Click(main.ProgressForm, "toolStripButtonResumeAll_Click");
                // Resuming must let all four finish; the window becoming enabled marks the end.
                Ui.WaitFor(() => main.Enabled);
                Assert.Equal(4, Mp3s());
            }));
        }

        [Fact]
        public void ClosingTheProgressWindowCancelsTheRunAndTheNextRunConvertsEveryFile()
        {
            // Four FLAC processes decode at once for the one LAME process, so decoded files still wait for it at the close.
            FLAC2MP3Main main = StartRun(60, flacProcesses: 4);
            Assert.Empty(Ui.Dialogs(() =>
            {
                // Waits until more than one decoded file is queued for LAME, so the close
                // interrupts queued work.
                Ui.WaitFor(() => main.SelectedLAMEFiles.Count > 1);
                main.ProgressForm.Close();
                Assert.True(main.Enabled);
                // The close cancels before it returns: the window is enabled and no worker is
                // busy.
                Assert.All(main.BackgroundWorkers, worker => Assert.False(worker.BackgroundWorker.IsBusy));
                // Pumping for 1.5 s shows nothing keeps converting after the close.
                Ui.Pump(1500);
                Assert.True(Mp3s() < 4);
            }));

            // The second run must reach four files, and its labels must show 4/4 and 4. Neither
            // counter may carry over the cancelled run's progress.
            Process(main);

            Assert.Equal(4, Mp3s());
            Assert.Equal("4/4", Ui.Get<ToolStripStatusLabel>(main.ProgressForm, "toolStripStatusLblLAMEFilesLeft").Text);
            Assert.Equal("Processed Files: 4", Ui.Get<ToolStripStatusLabel>(main, "toolStripStatusLblFilesProcessed").Text);
        }

        [Fact]
        public void ClosingTheProgressWindowWhilePausedCancelsTheRunAndTheNextRunConvertsEveryFile()
        {
            FLAC2MP3Main main = StartRun();
            // Set by the timer callback only if the close has not returned within 15 s.
            bool stuck = false;
            Assert.Empty(Ui.Dialogs(() =>
            {
                Ui.Click(main.ProgressForm, "toolStripButtonPauseAll_Click");
                Ui.Pump(3000);
                Assert.True(Mp3s() < 4);
                // A close that waits for the paused workers is ended after 15 s, so the test fails rather than hangs.
                using (new System.Threading.Timer(_ => { stuck = true; main.PauseAll = false; }, null, 15000, System.Threading.Timeout.Infinite))
                    main.ProgressForm.Close();
                Assert.False(stuck);
                Assert.True(main.Enabled);
            }));

            Process(main);

            Assert.Equal(4, Mp3s());
        }

        [Fact]
        public void WithTheTempLimitOnARunAfterAClosedRunStartsWithNoTempSpaceReserved()
        {
            // A 60 s WAV is about 10.6 MB, so 25 MB holds two of them.
            FLAC2MP3Main main = StartRun(60, "25");
            Assert.Empty(Ui.Dialogs(() =>
            {
                // Above 20 MB means two WAVs, about 21 MB, are reserved when the window is closed.
                Ui.WaitFor(() => main.TempSpaceUsed > 20);
                main.ProgressForm.Close();
                Assert.True(main.Enabled);
            }));

            // All four files converting shows the new run is not held back by space reserved in
            // the closed run.
            Process(main);

            Assert.Equal(4, Mp3s());
            Assert.Equal("Processed Files: 4", Ui.Get<ToolStripStatusLabel>(main, "toolStripStatusLblFilesProcessed").Text);
        }

        [Fact]
        public void ProgressWindowOutputButtonsToggleTheMainWindowsPromptCheckboxes()
        {
            FLAC2MP3Main main = Start();
            main.Show();
            // Puts the window into its running state so its ProgressForm can be reached without a
            // conversion.
            main.SetControlProgressState(true);
            ProgressForm progress = main.ProgressForm;
            ToolStripButton flac = Ui.Get<ToolStripButton>(progress, "toolStripBtnShowFLACPrompt");
            Assert.Equal("Show FLAC Output Windows", flac.Text);

            // Each click flips the matching main-window checkbox and swaps the button text between
            // Show and Hide. The second FLAC click flips it back.
            Ui.Click(progress, "toolStripBtnShowFLACPrompt_Click");
            Assert.True(main.checkBxShowFLACPrompt.Checked);
            Assert.Equal("Hide FLAC Output Windows", flac.Text);
            Ui.Click(progress, "toolStripBtnShowLAMEPrompt_Click");
            Assert.True(main.checkBxShowLAMEPrompt.Checked);
            Assert.Equal("Hide LAME Output Windows", Ui.Get<ToolStripButton>(progress, "toolStripBtnShowLAMEPrompt").Text);
            Ui.Click(progress, "toolStripBtnShowFLACPrompt_Click");
            Assert.False(main.checkBxShowFLACPrompt.Checked);
        }

        [Fact]
        public void MinimizeToTrayHidesTheWindowAndTheTrayShowMenuBringsItBack()
        {
            FLAC2MP3Main main = Start();
            main.checkBxMinimizeToTray.Checked = true;
            main.Show();
            // Lets the window finish showing before it is minimised.
            Ui.Pump(1000);

            main.WindowState = FormWindowState.Minimized;
            // Waits up to 10 s for the program to handle the minimise.
            Ui.WaitFor(() => main.Minimized, 10);
            Ui.Pump(500);
            Assert.False(main.Visible);
            Assert.True(main.notifyIconSystemTray.Visible);

            // The tray menu's handler must bring the window back visible and no longer minimised.
            Ui.Click(main, "toolStripMenuItemShowProgress_Click");
            Ui.Pump(500);
            Assert.True(main.Visible);
            Assert.False(main.Minimized);
        }

        [Fact]
        public void IncludeTopFolderSurvivesApplyConfigAndARestart()
        {
            FLAC2MP3Main main = Start();
            Ui.Get<CheckBox>(main, "checkBxIncludeTopFolder").Checked = true;
            // Apply stores the setting. A fresh Start after disposal must read it back from the
            // working folder.
            Ui.Click(main, "btnApply_Click");
            main.Dispose();

            Assert.True(Ui.Get<CheckBox>(Start(), "checkBxIncludeTopFolder").Checked);
        }
    }
}
