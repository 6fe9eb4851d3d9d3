using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FLAC2MP3.Tests
{
    /// <summary>
    /// Reaches the program's controls and handlers as a user's clicks would, and answers the
    /// dialogs that open meanwhile.
    /// </summary>
    public static class Ui
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, All).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            MethodInfo method = owner.GetType().GetMethods(All)
                .First(m => m.Name == name && m.GetParameters().Length == args.Length);
            return method.Invoke(owner, args);
        }

        /// <summary>Raises a handler as a click does.</summary>
        public static void Click(object owner, string handler)
        {
            Call(owner, handler, owner, EventArgs.Empty);
        }

        /// <summary>
        /// Runs the action; every dialog it opens is closed, a form after inspect has seen it.
        /// Returns the message boxes' messages.
        /// </summary>
        public static List<string> Dialogs(Action action, Action<Form> inspect = null)
        {
            List<string> seen = new List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (!form.Modal) continue;
                    FieldInfo text = form.GetType().GetField("msgbox_text", All);
                    if (text != null) seen.Add((string)text.GetValue(form));
                    else if (inspect != null) inspect(form);
                    form.Close();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        /// <summary>Pumps the message loop for the given time.</summary>
        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            WaitFor(() => DateTime.Now > end);
        }

        /// <summary>Pumps the message loop until the condition holds, or fails after the timeout.</summary>
        public static void WaitFor(Func<bool> condition, int seconds = 60)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }

    /// <summary>
    /// Each test starts in a new temp working folder, so FLAC2MP3.db starts empty.
    /// </summary>
    public abstract class WorkingFolderTest : IDisposable
    {
        protected readonly string Folder;
        readonly string _previous;

        protected WorkingFolderTest()
        {
            _previous = Environment.CurrentDirectory;
            Folder = Path.Combine(Path.GetTempPath(), "flac2mp3-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            Environment.CurrentDirectory = Folder;
            // As under Application.Run, the workers report back on this thread.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        /// <summary>Starts the main window as Program.Main does, failing on any dialog.</summary>
        protected static FLAC2MP3Main Start()
        {
            FLAC2MP3Main main = null;
            Assert.Empty(Ui.Dialogs(() => main = new FLAC2MP3Main()));
            return main;
        }

        protected string NewFolder(string name)
        {
            return Directory.CreateDirectory(Path.Combine(Folder, name)).FullName;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = _previous;
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }
}
