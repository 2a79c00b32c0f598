/*
 * Feeds frmEAVI small fixed-width message files and checks three things: the tree it builds, the
 * text its copy button puts on the clipboard, and how it closes. Each test writes the lines, sets
 * EAVIFile before showing the form, then looks up the tree view by name. The using block disposes
 * the form at the end.
 */
using System.IO;
using System.Windows.Forms;
using PluginApp;
using Xunit;

namespace Tests
{
    public class EAVITests
    {
        /// <summary>
        /// Every call overwrites the same temp file name, so a later Open replaces the lines an
        /// earlier form was given.
        /// </summary>
        static frmEAVI Open(params string[] lines)
        {
            string file = Path.Combine(Path.GetTempPath(), "eavi-test.txt");
            File.WriteAllLines(file, lines);
            return new frmEAVI { EAVIFile = file };
        }

        /// <summary>
        /// Each record is a three-character prefix, a three-letter code and a space, followed by
        /// fixed-width fields. In the NCO line, "000NCO " is 7 characters and the palette field is
        /// 16, so the type letter E lands at index 23 and the line is 24 long like the padded ones.
        /// CDT and CSG put a 35-wide address after a 20-wide name.
        /// </summary>
        static readonly string[] Message =
        {
            "000MID MSG0001".PadRight(24),
            "000ARD ART0001".PadRight(24),
            "000NCO " + "PAL0001".PadRight(16) + "E",
            "000PCD COL0001".PadRight(24),
            "000CDT " + "SENDER".PadRight(20) + "SENDER ADDRESS".PadRight(35),
            "000CSG " + "RECEIVER".PadRight(20) + "RECEIVER ADDRESS".PadRight(35),
        };

        /// <summary>
        /// The copy text lists every record one per line, each ending in a newline, in the
        /// depth-first order of a tree where COLIS sits under PALETTE under ARTICLE under the
        /// message.
        /// </summary>
        const string Resume = "MESSAGE : MSG0001\nARTICLE : ART0001\nPALETTE : PAL0001 (TYPE E)\nCOLIS : COL0001\n" +
            "EXPEDITEUR : SENDER (SENDER ADDRESS)\nDESTINATAIRE : RECEIVER (RECEIVER ADDRESS)\n";

        [Fact]
        public void ResumeNestsTheRecordsAndCopyTakesThemDepthFirst()
        {
            using (frmEAVI form = Open(Message))
            {
                Assert.Null(Ui.Message(form.Show));
                TreeView tv = Ui.Find<TreeView>(form, "tv");
                TreeNode message = tv.Nodes[0];

                Assert.EndsWith("eavi-test.txt", form.Text);
                Assert.Equal(new[] { "ARTICLE : ART0001", "EXPEDITEUR : SENDER (SENDER ADDRESS)", "DESTINATAIRE : RECEIVER (RECEIVER ADDRESS)" },
                    new[] { message.Nodes[0].Text, message.Nodes[1].Text, message.Nodes[2].Text });
                Assert.Equal("COLIS : COL0001", message.Nodes[0].Nodes[0].Nodes[0].Text);

                Ui.Click(form, "btnCopy");
                Assert.Equal(Resume, Clipboard.GetText());

                Ui.Click(form, "btnOk");
                Assert.False(form.Visible);
            }
        }

        [Fact]
        public void ALineTooShortShowsItsErrorAndKeepsTheNodesRead()
        {
            // The bare "000ARD" line stops the reading after the message node, so the valid ARD
            // line that follows is never added and the tree keeps only the message.
            using (frmEAVI form = Open(Message[0], "000ARD", Message[1]))
            {
                Assert.NotNull(Ui.Message(form.Show));
                TreeView tv = Ui.Find<TreeView>(form, "tv");

                Assert.Single(tv.Nodes);
                Assert.Empty(tv.Nodes[0].Nodes);

                // Escape is sent through ProcessCmdKey with an empty Message, because the key
                // handling is what hides the form.
                var escape = new Message();
                Ui.Invoke(form, "ProcessCmdKey", escape, Keys.Escape);
                Assert.False(form.Visible);
            }
        }

        [Fact]
        public void AMissingFileLeavesTheTreeEmpty()
        {
            // A path that cannot exist leaves the tree empty, and unlike the short-line case no
            // message is expected.
            using (var form = new frmEAVI { EAVIFile = "/nonexistent/eavi.txt" })
            {
                Assert.Null(Ui.Message(form.Show));
                Assert.Empty(Ui.Find<TreeView>(form, "tv").Nodes);
            }
        }
    }
}
