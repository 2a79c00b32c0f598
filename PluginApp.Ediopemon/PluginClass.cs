/*
 * Queries the EDIDAT.EDIOPEMON table on one of two configured DB2 connections and shows the rows
 * in a read-only grid. Load runs the date-limited query, which stores the result in the shared ds
 * field and binds it to the grid, then fills the filter combo with the sorted column names.
 * Filters needs ds to have been set, and reruns the query with a LIKE condition on the chosen
 * column plus the same date clause. The IPlugin members mostly return fixed values or throw
 * NotSupportedException, so only the buttons drive this control.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

using EDIVisualizer.Interfaces;

using IBM.Data.DB2.iSeries;

namespace PluginApp
{
    public partial class PluginClass : UserControl, IPlugin
    {
        public PluginClass()
        {
            InitializeComponent();
            Name = "Ediopemon";
            // QueryExecute switches on cbTime.SelectedItem.ToString(), so an item must be selected
            // before any query; the list style stops the user from clearing it.
            cbTime.SelectedIndex = 0;    
        }
        
        #region IPlugin Membres
        
        string IPlugin.Name => this.Name;
        
        public string Comment => string.Empty;
        
        /// <summary>
        /// Extension, ExtensionFilter, LoadFile and LoadSession throw NotSupportedException when
        /// called.
        /// </summary>
        public string Extension => throw new NotSupportedException();
        
        public string ExtensionFilter => throw new NotSupportedException();
        
        public EDIVisualizer.Interfaces.Type 
          PluginType => EDIVisualizer.Interfaces.Type.File;
        
        public int Index => 3;
        
        public bool SearchInParent => false;

        public void LoadFile(string fileName) =>
            throw new NotSupportedException();

        public void LoadSession(string sessionNumber, 
          string environnement) =>
            throw new NotSupportedException();
        
        
        public void reset()
        {
        }

        public bool Autodect(string fileName) => false;
        
        /// <summary>
        /// Always reports a match, whatever the search string.
        /// </summary>
        public bool Search(string searchString) => true;
        #endregion

        #region Window's event
        private void btnLoad_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                SuspendLayout();
                // The control stays disabled while the query runs and is re-enabled in finally,
                // even when the query throws.
                Enabled = false;
                
                string rootQuery = "SELECT * FROM EDIDAT.EDIOPEMON";
                
                // Passes "WHERE" because the root query has no condition yet.
                QueryExecute(rootQuery, "WHERE");
                
                ArrayList sortable = new ArrayList();

                foreach (DataColumn col in ds.Tables[0].Columns)
                    sortable.Add(col.ColumnName);

                sortable.Sort();

                cbFilters.Items.Clear();

                foreach (string item in sortable)
                    cbFilters.Items.Add(item);

                // Setting index 0 throws when the loaded table has no columns; the catch below
                // shows that message.
                cbFilters.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK,
                  MessageBoxIcon.Error);
            }
            finally
            {
                ResumeLayout();
                Enabled = true;
                Cursor.Current = Cursors.Default;
            }
        }
        
        private void QueryExecute(string query, string keyWord,
          string filterValue = null)
        {
            // HUTCDVL is the default; the HUTCCHA radio button switches to the second connection
            // string.
            string cnx = Properties.Settings.Default.cnxHutcdvl;
            
            if (rbHUTCCHA.Checked)
                cnx = Properties.Settings.Default.cnxHutccha;
            
            switch (cbTime.SelectedItem.ToString())
            {
                case "TODAY":
                    // keyWord joins the date clause to the caller's query. For example, "WHERE"
                    // gives "SELECT * FROM EDIDAT.EDIOPEMON WHERE DATE(INSTART)=CURRENT_DATE ORDER
                    // BY INSTART DESC", while the filter query passes "AND" after its own WHERE.
                    query +=
                      $" {keyWord} DATE(INSTART)=CURRENT_DATE ORDER BY INSTART DESC";
                    break;
                
                case "1 MONTH":
                    query +=
                      $" {keyWord} DATE(INSTART)> CURRENT_DATE - 1 MONTH ORDER BY INSTART DESC";
                    break;
                
                default:
                    query +=
                      $" {keyWord} DATE(INSTART)=CURRENT_DATE ORDER BY INSTART DESC";
                    break;
            }
            
            var db2Adapter = new iDB2DataAdapter(query, cnx);

            // Only the filter path binds @filter; the Load query has no parameter.
            if (filterValue != null)
                db2Adapter.SelectCommand.Parameters.AddWithValue("@filter",
                  filterValue);

            // Each call replaces ds, so the grid and row count show only the latest result.
            ds = new DataSet();
            
            db2Adapter.Fill(ds);
            dgSettings.DataSource = ds.Tables[0];
            
            if (cbAutoSize.Checked)
                foreach (DataGridViewColumn c in dgSettings.Columns)
                    c.AutoSizeMode =
                      DataGridViewAutoSizeColumnMode.DisplayedCells;
            
            lblInfos.Text =
              $"{ds.Tables[0].Rows.Count} rows";
        }

        private void btnFilters_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                SuspendLayout();
                Enabled = false;
                
                if (ds != null)
                {
                    // The column name comes from cbFilters, whose items are the loaded table's
                    // columns. The text is wrapped in % so LIKE matches it anywhere in the value,
                    // e.g. "ABC" becomes "%ABC%".
                    if (!string.IsNullOrWhiteSpace(txtFilters.Text))
                        QueryExecute(
                          $"SELECT * FROM EDIDAT.EDIOPEMON WHERE {cbFilters.SelectedItem} LIKE @filter",
                          "AND", $"%{txtFilters.Text}%");
                    else
                        MessageBox.Show($"Fill text to filters", Text,
                          MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                    MessageBox.Show($"Load datas before use filters", 
                      Text, MessageBoxButtons.OK,
                      MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK,
                  MessageBoxIcon.Error);
            }
            finally
            {
                ResumeLayout();
                Enabled = true;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Keeps Filters disabled while the box is empty or holds only whitespace.
        /// </summary>
        private void txtFilters_TextChanged(object sender, EventArgs e) =>
            btnFilters.Enabled = !string.IsNullOrWhiteSpace(txtFilters.Text);
        #endregion

        private void dgSettings_DataBindingComplete(object sender,
          DataGridViewBindingCompleteEventArgs e)
        {
            // Resizes the columns after each new binding; QueryExecute also sets DisplayedCells
            // mode on them when the box is checked.
            if (cbAutoSize.Checked)
                dgSettings.AutoResizeColumns();
        }

        private void dgSettings_DataError(object sender,
          DataGridViewDataErrorEventArgs e)
        {
            // Shows only errors raised while committing a cell; all other grid data errors are
            // handled here with no message.
            if (e.Exception != null && e.Context ==
              DataGridViewDataErrorContexts.Commit)
            {
                MessageBox.Show(e.Exception.Message,
                  Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            object value = dgSettings.CurrentCell?.Value;

            if (value != null)
            {
                var content = value.ToString().Trim();

                // Skips values that are empty after trimming, so the clipboard keeps its contents.
                if (content != string.Empty)
                {
                    try
                    {
                        // Clipboard.SetText throws when the clipboard cannot be opened, and that
                        // is silently ignored.
                        Clipboard.SetText(content);
                    }
                    catch (Exception)
                    {
                        //Ignore the exception.
                    }
                }
            }
        }

        private void txtFilters_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter runs Load, which reruns the date query without the filter.
            if (e.KeyValue == (int)Keys.Enter)
                btnLoad.PerformClick();

            copyPasteTextbox(sender, e);
        }
        
        static void copyPasteTextbox(object sender, KeyEventArgs e)
        {
            // The box pastes Ctrl+V itself on key down while its shortcuts are enabled, so KeyUp
            // pastes only for a box without them.
            if (e.KeyData == (Keys.V | Keys.Control) && !(sender as TextBox).ShortcutsEnabled)
                (sender as TextBox).Paste();
        }
    }
}
