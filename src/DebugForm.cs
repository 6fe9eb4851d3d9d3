/*
 * Keeps a running debug log in a read-only text box that any thread can append to. WriteLine drops
 * the text while the form is hidden and marshals to the UI thread when needed. WriteLineInvoke
 * appends a timestamped entry. Both methods report success as a bool instead of throwing.
 */
using System;
using System.Windows.Forms;

namespace FLAC2MP3
{
    public partial class DebugForm : Form
    {
        /// <summary>
        /// Has the same signature as WriteLineInvoke, so Control.Invoke can call it with one string
        /// argument and return its bool.
        /// </summary>
        private delegate bool writeLineDelegate(string textLine);
        
        public DebugForm()
        {
            InitializeComponent();
        }

        public bool WriteLine(string textLine)
        {
            try
            {
                // While the form is hidden, the text is discarded and true is still returned, so
                // nothing is queued for later display.
                if (this.Visible)
                {
                    if (this.InvokeRequired)
                    {
                        writeLineDelegate method = new writeLineDelegate(WriteLineInvoke);
                        object[] args = { textLine };
                        // Invoke blocks the calling thread until the UI thread has run
                        // WriteLineInvoke, then unboxes its bool result.
                        return (bool)textBoxDebug.Invoke(method, args);
                    }
                    else
                    {
                        return WriteLineInvoke(textLine);
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private bool WriteLineInvoke(string textLine)
        {
            try
            {
                if (textLine != null)
                {
                    // A separator is added only between entries, so the first entry starts at the
                    // top without a blank line.
                    if (textBoxDebug.Text != "")
                    {
                        textBoxDebug.Text += Environment.NewLine;
                    }
                    textBoxDebug.Text += DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + " " + textLine;
                    return true;
                }
                else
                {
                    textBoxDebug.Text += Environment.NewLine + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() +
                        " debug text is null!!!";
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
