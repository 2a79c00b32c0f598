/*
 * Runs the Ediopemon plug-in inside the host against a MySQL server on port 33306, whose
 * EDIDAT.EDIOPEMON table is refilled before every test. The rows are dated relative to
 * CURRENT_DATE: two later today, one ten days back and one two months back, so the period in
 * cbTime decides which of them load. Each test gets a fresh host from the constructor and disposes
 * it in Dispose. Values are read from the dgSettings grid.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MySqlConnector;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The Ediopemon plug-in in the host, against the stand-in database server (stubs/start-db.sh):
    /// HUTCDVL points at it, HUTCCHA at a closed port (App.config).
    /// </summary>
    public class EdiopemonTests : IDisposable
    {
        readonly Form host;
        readonly Control plugin;
        readonly DataGridView grid;

        public EdiopemonTests()
        {
            // Truncating first keeps the row counts exact whatever an earlier test left behind.
            // The ' ACME ' partner, with spaces on both sides, feeds the trimmed-copy test.
            using (var cnx = new MySqlConnection("Server=127.0.0.1;Port=33306;User ID=root"))
            {
                cnx.Open();
                new MySqlCommand("TRUNCATE EDIDAT.EDIOPEMON;" +
                    "INSERT INTO EDIDAT.EDIOPEMON (INSTART, PARTNER, MSGTYPE) VALUES" +
                    " (CURRENT_DATE + INTERVAL 1 HOUR, ' ACME ', 'INVOIC'), (CURRENT_DATE + INTERVAL 2 HOUR, 'GLOBEX', 'ORDERS')," +
                    " (CURRENT_DATE - INTERVAL 10 DAY, 'ACME', 'DESADV'), (CURRENT_DATE - INTERVAL 2 MONTH, 'ACME', 'ORDERS')", cnx).ExecuteNonQuery();
            }
            host = Ui.Host("Ediopemon", out plugin);
            grid = Ui.Find<DataGridView>(plugin, "dgSettings");
        }

        public void Dispose() => host.Dispose();

        /// <summary>
        /// Reads a named column as strings in grid order, so the assertions check the sort as well
        /// as the values.
        /// </summary>
        string[] Column(string name) => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[name].Value.ToString()).ToArray();

        void Period(string period) => Ui.Find<ComboBox>(plugin, "cbTime").SelectedItem = period;

        [Fact]
        public void LoadShowsThePeriodsRowsNewestFirst()
        {
            Ui.Find<CheckBox>(plugin, "cbAutoSize").Checked = true;
            Assert.Null(Ui.Message(() => Ui.Click(plugin, "btnLoad")));

            // With no period chosen, only today's two rows load. The one two hours after midnight,
            // ORDERS, comes first.
            Assert.Equal(new[] { "ORDERS", "INVOIC" }, Column("MSGTYPE"));
            Assert.Equal("2 rows", Ui.Find<Label>(plugin, "lblInfos").Text);
            // The filter combo offers the loaded column names in alphabetical order.
            Assert.Equal(new object[] { "FILENAME", "INSTART", "MSGTYPE", "PARTNER", "STATUS" }, Ui.Find<ComboBox>(plugin, "cbFilters").Items.Cast<object>());
            Assert.All(grid.Columns.Cast<DataGridViewColumn>(), c => Assert.Equal(DataGridViewAutoSizeColumnMode.DisplayedCells, c.AutoSizeMode));

            Period("1 MONTH");
            // Enter in the filter box reloads with the 1 MONTH period, which adds the ten-day-old
            // DESADV row but not the two-month-old one.
            Ui.KeyUp(Ui.Find<TextBox>(plugin, "txtFilters"), Keys.Enter);
            Assert.Equal(new[] { "ORDERS", "INVOIC", "DESADV" }, Column("MSGTYPE"));
        }

        [Fact]
        public void HutcchaQueriesThroughItsOwnSettingAndShowsTheFailure()
        {
            Ui.Find<RadioButton>(plugin, "rbHUTCCHA").Checked = true;

            // The failed connection surfaces as a message containing "Unable to connect", and the
            // plug-in is left enabled afterwards.
            Assert.Contains("Unable to connect", Ui.Message(() => Ui.Click(plugin, "btnLoad")));
            Assert.True(plugin.Enabled);
        }

        [Fact]
        public void FilterKeepsThePeriodsRowsWhoseColumnContainsTheText()
        {
            TextBox text = Ui.Find<TextBox>(plugin, "txtFilters");
            Button filters = Ui.Find<Button>(plugin, "btnFilters");
            text.Text = "ACM";
            // Filtering before anything has been loaded is refused with a message.
            Assert.Equal("Load datas before use filters", Ui.Message(filters.PerformClick));

            Period("1 MONTH");
            Ui.Click(plugin, "btnLoad");
            Ui.Find<ComboBox>(plugin, "cbFilters").SelectedItem = "PARTNER";
            Ui.Click(plugin, "btnFilters");
            // "ACM" is matched as a substring, so both ' ACME ' and 'ACME' are kept from the
            // month's rows while the GLOBEX row drops out.
            Assert.Equal(new[] { "INVOIC", "DESADV" }, Column("MSGTYPE"));
            Assert.Equal("2 rows", Ui.Find<Label>(plugin, "lblInfos").Text);

            // Whitespace-only text disables the button, and invoking OnClick directly still yields
            // the refusal message.
            text.Text = " ";
            Assert.False(filters.Enabled);
            Assert.Equal("Fill text to filters", Ui.Message(() => Ui.Invoke(filters, "OnClick", EventArgs.Empty)));
        }

        [Fact]
        public void CopyTakesTheCurrentCellTrimmedAndCtrlVPastes()
        {
            Ui.Click(plugin, "btnLoad");
            // Rows are newest first, so row 1 is the INVOIC row of ' ACME '. The clipboard
            // therefore receives the partner with its spaces trimmed.
            grid.CurrentCell = grid.Rows[1].Cells["PARTNER"];
            grid.ContextMenuStrip.Items[0].PerformClick();
            Assert.Equal("ACME", Clipboard.GetText());

            TextBox text = Ui.Find<TextBox>(plugin, "txtFilters");
            Ui.Press(text, "^v");
            Assert.Equal("ACME", text.Text);
        }
    }
}
