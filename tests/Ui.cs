using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EDIVisualizer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Drives the windows as a user would: finds controls by name, clicks, presses keys, and
    /// answers the message boxes that a step shows.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Opens the host window with its plug-ins, and shows the tab of the named plug-in.
        /// </summary>
        public static MainForm Host(string plugin, out Control control)
        {
            var host = new MainForm();
            host.Show();
            control = host.Controls.Find(plugin, true)[0];
            ((TabControl)control.Parent.Parent).SelectedTab = (TabPage)control.Parent;
            Application.DoEvents();
            return host;
        }

        public static T Find<T>(Control parent, string name) where T : Control =>
            (T)parent.Controls.Find(name, true)[0];

        public static void Click(Control parent, string button) =>
            Find<Button>(parent, button).PerformClick();

        public static void KeyUp(Control control, Keys keys) =>
            Invoke(control, "OnKeyUp", new KeyEventArgs(keys));

        /// <summary>
        /// Focuses the control through the X server and presses the keys on it, key down then key up,
        /// as a user's keyboard does.
        /// </summary>
        public static void Press(Control control, string keys)
        {
            using (Process focus = Process.Start("xdotool", "windowfocus --sync " + control.FindForm().Handle))
                focus.WaitForExit();
            control.Focus();
            SendKeys.SendWait(keys);
            Application.DoEvents();
        }

        public static object Invoke(Control control, string method, params object[] args) =>
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
              .Invoke(control, args);

        /// <summary>
        /// Runs the step and returns the text of the message box it shows, closing the box; null
        /// when it shows none.
        /// </summary>
        public static string Message(Action step)
        {
            string text = null;
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        text = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                        box.Close();
                    }
                };
                timer.Start();
                step();
            }
            return text;
        }
    }
}
