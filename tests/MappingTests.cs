/*
 * Runs the Mapping plug-in in the host over a mapping folder tree rebuilt under /tmp for every
 * test. It checks how environments are listed, how mappings are listed, rendered and opened, and
 * how the plug-in resets. The constructor deletes the folders and the session file before opening
 * the host, so each test starts as a first run. Open disposes any earlier host, so a test can
 * reopen and see what the plug-in saved. Every mapping file holds the same small stylesheet.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Xsl;
using EDIVisualizer;
using EDIVisualizer.Interfaces;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The Mapping plug-in in the host, on the mapping folders that App.config names.
    /// </summary>
    public class MappingTests : IDisposable
    {
        const string Folders = "/tmp/edivisualizer-tests";
        /// <summary>
        /// Maps /MSG/BGM/E1004 to /Invoice/Number and /MSG/NAD/E3039 to the id attribute of Buyer;
        /// the bundled-transform test expects both pairs listed.
        /// </summary>
        const string Mapping = "<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\"><xsl:template match=\"/\">" +
            "<Invoice><Number><xsl:value-of select=\"/MSG/BGM/E1004\"/></Number><xsl:element name=\"Buyer\"><xsl:attribute name=\"id\">" +
            "<xsl:value-of select=\"/MSG/NAD/E3039\"/></xsl:attribute></xsl:element></Invoice></xsl:template></xsl:stylesheet>";

        readonly string sessionFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
            Application.ProductName, "PluginSession.Environment.xml");
        MainForm host;
        Control plugin;

        public MappingTests()
        {
            if (Directory.Exists(Folders))
                Directory.Delete(Folders, true);
            // Only INVOIC and ORDERS are expected in the HUTCDVL list. The underscore-prefixed
            // file, the _BKP and OLD copies and the .txt file are all left out by the listing.
            foreach (string file in new[] { "HUTCDVL/mapsxml/ORDERS.xsl", "HUTCDVL/mapsxml/INVOIC.xsl", "HUTCDVL/mapsxml/_DRAFT.xsl",
                "HUTCDVL/mapsxml/INVOIC_BKP.xsl", "HUTCDVL/mapsxml/DESADVOLD.xsl", "HUTCDVL/mapsxml/notes.txt", "HUTCCHA/mapsxml/RECADV.xsl" })
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(Folders, file)));
                File.WriteAllText(Path.Combine(Folders, file), Mapping);
            }
            // With no session file, the plug-in takes its environments from the defaults on the
            // first Open and writes them out.
            File.Delete(sessionFile);
            Open();
        }

        void Open()
        {
            host?.Dispose();
            host = Ui.Host("Mapping", out plugin);
        }

        public void Dispose() => host.Dispose();

        string[] Rows(string grid, int cell) =>
            Ui.Find<DataGridView>(plugin, grid).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[cell].Value.ToString()).ToArray();

        TextBox Name => Ui.Find<TextBox>(plugin, "tbMapping");

        [Fact]
        public void EnvironmentsComeFromTheDefaultsOnFirstRunThenFromTheFile()
        {
            Assert.Equal(new[] { "HUTCDVL", "HUTCCHA" }, Rows("dgEnvironnement", 0));
            Assert.Contains("HUTCCHA/savmsg", File.ReadAllText(sessionFile));

            // Renaming an environment in the saved file and reopening shows the list is read back
            // from that file rather than from the defaults.
            File.WriteAllText(sessionFile, File.ReadAllText(sessionFile).Replace("HUTCDVL", "LOCAL"));
            Open();
            Assert.Equal(new[] { "LOCAL", "HUTCCHA" }, Rows("dgEnvironnement", 0));
        }

        [Fact]
        public void TheMappingListFollowsTheChosenEnvironmentByTheRules()
        {
            // Names are sorted and shown without extension. The label gives the folder and the
            // count, and the first name fills the text box and its autocomplete source.
            Assert.Equal(new[] { "INVOIC", "ORDERS" }, Rows("dgMappings", 0));
            Assert.Equal(Folders + "/HUTCDVL/mapsxml (2 mappings)", Ui.Find<Label>(plugin, "lblInfos").Text);
            Assert.Equal(new[] { "INVOIC", "ORDERS" }, Name.AutoCompleteCustomSource.Cast<string>());
            Assert.Equal("INVOIC", Name.Text);

            DataGridView environments = Ui.Find<DataGridView>(plugin, "dgEnvironnement");
            // Moving the current cell to the HUTCCHA row switches the list and the text box to
            // that environment's folder.
            environments.CurrentCell = environments.Rows[1].Cells[0];
            Assert.Equal(new[] { "RECADV" }, Rows("dgMappings", 0));
            Assert.Equal("RECADV", Name.Text);
        }

        [Fact]
        public void LoadRendersAKnownMappingAndRefusesAnUnknownOne()
        {
            Panel pane = Ui.Find<Panel>(plugin, "pnWebBrowser");
            Control browser = pane.Controls[0];
            // Pasting "ORDERS.xsl" still loads ORDERS, because the extension is stripped. The pane
            // then holds a single new WebBrowser in place of its previous control.
            Clipboard.SetText("ORDERS.xsl");
            Name.Text = string.Empty;
            Ui.Press(Name, "^v");
            Assert.Null(Ui.Message(() => Ui.Click(plugin, "btnLoad")));
            Assert.Equal("ORDERS", Name.Text);
            Assert.IsType<WebBrowser>(pane.Controls.Cast<Control>().Single());
            Assert.NotSame(browser, pane.Controls[0]);

            Name.Text = "UNKNOWN";
            // Pressing Enter on a name with no file behind it gives the same refusal as the
            // button.
            Assert.Equal("Mapping don't exist", Ui.Message(() => Ui.KeyUp(Name, Keys.Enter)));
        }

        [Fact]
        public void TheBundledTransformListsEachTargetWithItsSource()
        {
            var xslt = new XslCompiledTransform();
            // Loads the XSLT shipped in the Plugins folder and runs it on INVOIC.xsl with
            // mappingName set. The output should show each target path beside its source, with
            // attributes written as @id.
            xslt.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plugins", "afficheliensV7.md.xslt"));
            var args = new XsltArgumentList();
            args.AddParam("mappingName", string.Empty, "INVOIC");
            var html = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(html))
                xslt.Transform(Folders + "/HUTCDVL/mapsxml/INVOIC.xsl", args, writer);

            Assert.Contains("<h1>INVOIC</h1>", html.ToString());
            Assert.Contains("<td>/Invoice/Number</td><td>/MSG/BGM/E1004</td>", html.ToString());
            Assert.Contains("<td>/Invoice/Buyer/@id</td><td>/MSG/NAD/E3039</td>", html.ToString());
        }

        [Fact]
        public void OpenCopiesTheMappingToTheTempFolder()
        {
            string copy = Path.Combine(Path.GetTempPath(), "ORDERS.xsl");
            File.Delete(copy);
            // The copy is checked after the catch, so it must be written to the temp folder before
            // the program launch that may throw.
            Name.Text = "ORDERS";
            try
            {
                Ui.Click(plugin, "btnOpen");
            }
            catch (Win32Exception)
            {
                // No program is associated with .xsl files on this machine.
            }
            Assert.Equal(Mapping, File.ReadAllText(copy));

            Name.Text = "UNKNOWN";
            Assert.Equal("Mapping don't exist", Ui.Message(() => Ui.Click(plugin, "btnOpen")));
        }

        [Fact]
        public void TheHostLoadsAFileIntoThePluginAndResetsIt()
        {
            // The host shows the plug-ins as tabs, Mapping first and Ediopemon second.
            Assert.Equal(new[] { "Mapping", "Ediopemon" }, host.Controls.OfType<TabControl>().Single().TabPages.Cast<TabPage>().Select(p => p.Text));

            Name.Text = string.Empty;
            // Loading a mapping file through the host selects it in the plug-in by its name
            // without extension.
            Assert.Null(Ui.Message(() => host.LoadFile(Folders + "/HUTCCHA/mapsxml/RECADV.xsl")));
            Assert.Equal("RECADV", Name.Text);

            ((IPlugin)plugin).reset();
            // reset clears both the mapping name and the info label.
            Assert.Equal(string.Empty, Name.Text);
            Assert.Equal(string.Empty, Ui.Find<Label>(plugin, "lblInfos").Text);
        }
    }
}
