// Stand-in for the EDIVisualizer host program, which is not part of this project: a window that
// loads the plug-ins from the Plugins folder beside it, one tab each, and hands the current one a
// file to load, or a reset.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EDIVisualizer.Interfaces;

namespace EDIVisualizer
{
    public class MainForm : Form, ILoadEDIFile
    {
        private readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };

        public string EDIMapping { get; private set; }

        public MainForm()
        {
            Text = "EDIVisualizer";
            ClientSize = new System.Drawing.Size(1100, 760);
            var file = new ToolStripMenuItem("&File");
            file.DropDownItems.Add("&Open...", null, (s, e) => Call(Open));
            file.DropDownItems.Add("&Reset", null, (s, e) => Call(p => p.reset()));
            var menu = new MenuStrip();
            menu.Items.Add(file);
            Controls.Add(tabs);
            Controls.Add(menu);
            MainMenuStrip = menu;

            var plugins = new List<IPlugin>();
            foreach (string dll in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plugins"), "*.dll"))
                foreach (System.Type type in Assembly.LoadFrom(dll).GetExportedTypes())
                    if (typeof(IPlugin).IsAssignableFrom(type))
                        plugins.Add((IPlugin)Activator.CreateInstance(type));

            foreach (IPlugin plugin in plugins.OrderBy(p => p.Index))
            {
                var page = new TabPage(plugin.Name);
                var control = (Control)plugin;
                control.Dock = DockStyle.Fill;
                page.Controls.Add(control);
                tabs.TabPages.Add(page);
            }
        }

        private IPlugin CurrentPlugin => tabs.SelectedTab?.Controls[0] as IPlugin;

        /// <summary>
        /// Hands a file to the current plug-in, as File > Open does once a file is chosen.
        /// </summary>
        public void LoadFile(string fileName) => Call(plugin =>
        {
            EDIMapping = Path.GetFileName(fileName);
            plugin.LoadFile(fileName);
        });

        private void Open(IPlugin plugin)
        {
            using (var dialog = new OpenFileDialog { Filter = plugin.ExtensionFilter })
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    LoadFile(dialog.FileName);
        }

        private void Call(Action<IPlugin> action)
        {
            try
            {
                if (CurrentPlugin != null)
                    action(CurrentPlugin);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }

    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new MainForm());
        }
    }
}
