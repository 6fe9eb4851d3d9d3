/*
 * Shows a fixed, read-only change log in a small dialog. The constructor fills the designer-made
 * text box with one long string built from literal lines. The Shown handler moves input focus to
 * the form once it appears.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FLAC2MP3
{
    public partial class ChangeLogForm : Form
    {
        /// <summary>
        /// InitializeComponent has to run first, because textBoxChangeLog is created there and
        /// would still be null if the text were assigned before it.
        /// </summary>
        public ChangeLogForm()
        {
            InitializeComponent();
            // The text is built once per form instance and never reloaded. Each entry is a version
            // header line followed by dash-prefixed items, and most entries are separated by an
            // empty line made of two NewLines in a row. Lines are joined with Environment.NewLine,
            // which on Windows is the carriage return and line feed pair that a multiline TextBox
            // needs to break lines. Backslashes inside the literal are escaped, so the source text
            // [\\\\folder\\subfolder] displays as [\\folder\subfolder], because each doubled
            // backslash yields one character.
            this.textBoxChangeLog.Text = "Version 1.3.15.65" + Environment.NewLine +
                "-New settings structure (fix save settings error in Windows Vista/7)" + Environment.NewLine +
                "-Settings persists on application updates and is user specific (does not import from Version 1.1.13.60 and down)" + Environment.NewLine +
                Environment.NewLine +
                "Version 1.2.13.60" + Environment.NewLine +
                "-New color style" + Environment.NewLine +
                "-New icons (www.iconeden.com)" + Environment.NewLine +
                "-DropBox now shaped as the icon" + Environment.NewLine +
                "-Minor bug fixes" + Environment.NewLine +
                Environment.NewLine +
                "Version 1.2.12.56" + Environment.NewLine +
                "-.NET 4.0 build" + Environment.NewLine +
                "-Icon changes (this is only temporally until new icons are designed)" + Environment.NewLine +
                "-New mp3 meta tag (ID3) code base" + Environment.NewLine +
                "-Donation support" + Environment.NewLine +
                "-Portable version available" + Environment.NewLine +
                Environment.NewLine +
                "Version 1.1.2.47" + Environment.NewLine +
                "-This Change Log is added" + Environment.NewLine +
                "-Pause/Resume function on processes. This will not affect already processing flac or lame processes" + Environment.NewLine +
                Environment.NewLine +
                "Version 1.2.2.48" + Environment.NewLine +
                "-FLAC/LAME threads could stop working, fixed" + Environment.NewLine +
                "-Changed exception handling to show then generating files from tree view" + Environment.NewLine +
                "Version 1.2.3.49" + Environment.NewLine +
                "-Debug log implemented" + Environment.NewLine +
                Environment.NewLine +
                "Version 1.2.4.50" + Environment.NewLine +
                "-Temp and Target path supports network path format [\\\\folder\\subfolder]" + Environment.NewLine +
                "-Better check on lame, flac and metaflac exe files" + Environment.NewLine +
                Environment.NewLine +
                "Version 1.2.5.51" + Environment.NewLine +
                "-Debug log enhanced" + Environment.NewLine +
                Environment.NewLine +
                "Version 1.2.6.52" + Environment.NewLine +
                "-Lame path bug fixed" + Environment.NewLine +
                Environment.NewLine +
                "Version 1.2.7.53" + Environment.NewLine +
                "-Stability and debug log enhanced" + Environment.NewLine +
                Environment.NewLine +
                "Version 1.2.8.54" + Environment.NewLine +
                "-Over all preformance boost" + Environment.NewLine +
                Environment.NewLine +
                "Version 1.2.9.55" + Environment.NewLine +
                "-Exception handling and scaling for different screen dpi values" + Environment.NewLine +
                "-Exception handling of albumart access error on processing" + Environment.NewLine +
                Environment.NewLine +
                "Version 1.2.10.56" + Environment.NewLine +
                "-More safe thread handling on LAME processes and files";
        }

        /// <summary>
        /// The designer file attaches this handler to the Shown event. Focus therefore runs once,
        /// after the form first becomes visible, when there is a displayed window to receive input.
        /// </summary>
        private void ChangeLogForm_Shown(object sender, EventArgs e)
        {
            this.Focus();
        }
    }
}
