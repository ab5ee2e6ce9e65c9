// Opens the plug-in's screens as the program does: logs employee 1 in to the host stand-in (DMExample.Program.LogIn)
// and registers framework forms on it. A timer closes any modal dialog (message boxes, wizards) so a test never blocks.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using VALNEVIK.CSS;
using VALNEVIK.CSSInterface;

namespace VALNEVIK.KM.DM.Tests.Support
{
    internal sealed class Screens : IDisposable
    {
        // Mono does not run a timer's Tick inside its own Tick: the second closes a dialog opened while the first answers one.
        private readonly System.Windows.Forms.Timer[] _dialogClosers = { new System.Windows.Forms.Timer { Interval = 200 }, new System.Windows.Forms.Timer { Interval = 200 } };

        public Screens()
        {
            // A user profile of the tests' own (Mono reads XDG_CONFIG_HOME), so home page views saved on this machine
            // do not change what the home pages show.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), "dm-tests", "profile"));
            Host = DMExample.Program.LogIn(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dm.settings"));
            ClosedDialogs = new List<string>();
            Exceptions = new List<Exception>();
            // Without a handler, Mono answers an exception thrown in an event handler by closing every form of the process.
            Application.ThreadException += OnThreadException;
            foreach (System.Windows.Forms.Timer closer in _dialogClosers)
            {
                closer.Tick += delegate { CloseDialogs(); };
                closer.Start();
            }
        }

        public CentralHost Host { get; private set; }

        /// <summary>The title and text of each modal dialog the timer closed.</summary>
        public List<string> ClosedDialogs { get; private set; }

        /// <summary>The exceptions that event handlers of the screens let out.</summary>
        public List<Exception> Exceptions { get; private set; }

        /// <summary>Called with each modal dialog just before it is closed, to read what it shows.</summary>
        public Action<Form> BeforeClosingDialog { get; set; }

        /// <summary>Registers the framework form on the host and returns the screen of type T it opened, or null.</summary>
        public T Open<T>(FrameworkForm frameworkForm) where T : Control
        {
            Host.Register(frameworkForm);
            Settle();
            return Host.Screens.OfType<T>().LastOrDefault();
        }

        /// <summary>Clicks the host's sidebar task of the screen in front, as the user does.</summary>
        public void ClickTask(string text)
        {
            LinkLabel task = Find<LinkLabel>(Host.Window).First(l => l.Text == text);
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(task, new object[] { new LinkLabelLinkClickedEventArgs(task.Links[0]) });
            Settle();
        }

        /// <summary>Lets WinForms process what is waiting (loads, layout, timers).</summary>
        public static void Settle()
        {
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>Clicks the middle of the area of the control with the mouse as a user does: the click goes through the X display (xdotool).</summary>
        public static void Click(Control control, Rectangle area)
        {
            Point screen = control.PointToScreen(new Point(area.X + area.Width / 2, area.Y + area.Height / 2));
            Process.Start("xdotool", string.Format("mousemove {0} {1} click 1", screen.X, screen.Y)).WaitForExit();
            Settle();
        }

        /// <summary>Presses the keys (xdotool's key names) as a user does, through the X display, in the control that has the focus.</summary>
        public static void Press(string keys)
        {
            Process.Start("xdotool", "key " + keys).WaitForExit();
            Settle();
        }

        /// <summary>Every text the control and its children show: control texts, grid cells, list and combo items.</summary>
        public static List<string> Shown(Control root)
        {
            List<string> texts = new List<string> { root.Text };
            DataGridView grid = root as DataGridView;
            if (grid != null)
            {
                foreach (DataGridViewRow row in grid.Rows)
                {
                    texts.AddRange(row.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)));
                }
            }
            ListControl list = root as ListControl;
            if (list is ListBox)
            {
                texts.AddRange(((ListBox)list).Items.Cast<object>().Select(list.GetItemText));
            }
            else if (list is ComboBox)
            {
                texts.AddRange(((ComboBox)list).Items.Cast<object>().Select(list.GetItemText));
            }
            foreach (Control child in root.Controls)
            {
                texts.AddRange(Shown(child));
            }
            return texts;
        }

        public static IEnumerable<T> Find<T>(Control root) where T : Control
        {
            foreach (Control child in root.Controls)
            {
                if (child is T) yield return (T)child;
                foreach (T found in Find<T>(child)) yield return found;
            }
        }

        /// <summary>What the screens said or threw, for an assertion's message.</summary>
        public string Dialogs
        {
            get
            {
                return (ClosedDialogs.Count == 0 ? "no dialog" : "dialogs: " + string.Join(" | ", ClosedDialogs))
                       + (Exceptions.Count == 0 ? string.Empty : "; exceptions: " + string.Join(" | ", Exceptions.Select(e => e.GetType().Name + ": " + e.Message)));
            }
        }

        private void OnThreadException(object sender, ThreadExceptionEventArgs e)
        {
            Exceptions.Add(e.Exception);
        }

        private void CloseDialogs()
        {
            // Only the innermost modal loop runs: close the dialog opened last, the one under it on a later tick.
            Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f != Host.Window);
            if (form != null)
            {
                // A message box draws its text itself: read it from the form's own string fields.
                IEnumerable<string> message = form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(form));
                ClosedDialogs.Add(form.Text + ": " + string.Join(" ", message.Concat(Shown(form).Skip(1)).Where(t => !string.IsNullOrEmpty(t)).Take(6)));
                if (BeforeClosingDialog != null)
                {
                    BeforeClosingDialog(form);
                }
                form.Close();
            }
        }

        public void Dispose()
        {
            Array.ForEach(_dialogClosers, closer => closer.Dispose());
            Application.ThreadException -= OnThreadException;
            Host.Window.Dispose();
        }
    }
}
