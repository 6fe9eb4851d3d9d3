using System;
using System.Reflection;
using System.Windows.Forms;

namespace FLAC2MP3
{
    public partial class AboutBox : Form
    {
        /// <summary>
        /// Name and version come from the assembly; the lines below them name the external
        /// programs that the main window's tooltips send the user here for.
        /// </summary>
        public AboutBox()
        {
            InitializeComponent();
            AssemblyName assembly = Assembly.GetExecutingAssembly().GetName();
            this.Text = "About " + assembly.Name;
            this.lblProductName.Text = assembly.Name;
            this.lblVersion.Text = "Version " + assembly.Version.ToString();
            this.textBoxDescription.Text = "Converts FLAC files to MP3 files with their tags and album art." + Environment.NewLine +
                Environment.NewLine +
                "FLAC: flac decodes the FLAC files, and metaflac reads their tags and album art." + Environment.NewLine +
                Environment.NewLine +
                "LAME: lame is an open source mp3 encoder and writes the MP3 files.";
        }
    }
}
