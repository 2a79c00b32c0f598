/*
 * Renders XSL mapping files as HTML inside a host that implements ILoadEDIFile. The environments
 * grid is bound to the config file's environments, and each selection change makes getFiles list
 * the filtered .xsl files of the selected path into the mappings grid. Picking a row or typing a
 * name enables Load and Open. Load runs the mapping through a fixed stylesheet and shows the
 * result in a newly created WebBrowser, and Open copies the file to the temp folder and starts it.
 * LoadFile does the same rendering for a path the host passes in.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Xsl;
using EDIVisualizer.Interfaces;
using PluginApp.Classes;

namespace PluginApp
{
    public partial class PluginClass : UserControl, IPlugin
    {
        #region Private property

        /// <summary>
        /// Binds cf.Environments to dgEnvironnement, so the environment getter reads its paths from
        /// those rows.
        /// </summary>
        private BindingSource source;

        private ConfigFile cf;

        /// <summary>
        /// Single "Nom" column holding mapping names without extension; getFiles refills it and
        /// Load reads it for autocomplete.
        /// </summary>
        private DataTable dtMappings;

        ILoadEDIFile parent = null;

        private WebBrowser WebBrowser;

        private string messageFile { get; set; }

        /// <summary>
        /// Starts from the first row's second cell and lets a selected row override it, then swaps
        /// "savmsg" for "mapsxml"; for example "X\savmsg" becomes "X\mapsxml".
        /// </summary>
        private string environment
        {
            get
            {
                string _place = dgEnvironnement.Rows[0].Cells[1].Value.ToString().Replace("savmsg", "mapsxml");

                if (dgEnvironnement.SelectedRows.Count > 0)
                {
                    _place = dgEnvironnement.SelectedRows[0].Cells[1].Value.ToString().Replace("savmsg", "mapsxml");
                }

                return _place;
            }
        }

        private StringBuilder errorLog { get; set; }

        #endregion

        public PluginClass()
        {
            SuspendLayout();
            InitializeComponent();
            Name = "Mapping";
            cf = new ConfigFile();

            source = new BindingSource();
            source.DataSource = cf.Environments;
            dgEnvironnement.DataSource = source;

            // If setting the grid's DataSource above raises SelectionChanged, dtMappings is still
            // null at that point, which is why getFiles checks it.
            dtMappings = new DataTable();
            dtMappings.TableName = "Mappings";
            dtMappings.Columns.Add("Nom", typeof(string));

            ResumeLayout();
        }

        private void PluginClass_Load(object sender, EventArgs e)
        {
            // Takes the control three parents up; the as-cast leaves parent null if that control
            // is not an ILoadEDIFile, and LoadFile dereferences it.
            parent = this.Parent.Parent.Parent as ILoadEDIFile;
            
            // The browser exists only after Load, so reset and XSLWriteMapping depend on this
            // having run first.
            CreateWebBrowser();
            
            // Autocomplete holds only the names already in dtMappings when Load runs; later
            // getFiles calls do not refresh it.
            AutoCompleteStringCollection mappingNames = new AutoCompleteStringCollection();
            foreach (DataRow dr in dtMappings.Rows )
            {
                mappingNames.Add(dr[0].ToString());
            }

            tbMapping.AutoCompleteCustomSource = mappingNames;
        }

        #region IPlugin Membres

        string IPlugin.Name
        {
            get { return this.Name; }
        }

        public string Comment
        {
            get { return string.Empty; }
        }

        public string Extension
        {
            get { return "xsl"; }
        }

        public string ExtensionFilter
        {
            get { return "Xsl files|*.xsl"; }
        }

        public EDIVisualizer.Interfaces.Type PluginType
        {
            get { return EDIVisualizer.Interfaces.Type.Text; }
        }

        public bool SearchInParent
        {
            get { return false; }
        }

        /// <summary>
        /// Renders the given path directly, bypassing GetMappingName, so the file need not be in
        /// the current environment folder.
        /// </summary>
        public void LoadFile(string fileName)
        {
            if (fileName != string.Empty && File.Exists(fileName))
            {
                errorLog = new StringBuilder();
                messageFile = fileName;
                XSLWriteMapping(fileName);

                // Drops the last four characters of the host's mapping name, so "ORDERS.xsl" shows
                // as "ORDERS".
                tbMapping.Text = parent.EDIMapping.Remove(parent.EDIMapping.Length - 4, 4);
            }
        }

        public void LoadSession(string sessionNumber, string environnement)
        {
        }

        public void reset()
        {
            tbMapping.Text = string.Empty;
            WebBrowser.DocumentText = string.Empty;
            lblInfos.Text = string.Empty;
        }

        /// <summary>
        /// Never claims a file by detection, so the host must load files into this plugin
        /// explicitly.
        /// </summary>
        public bool Autodect(string fileName)
        {
            return false;
        }

        public bool Search(string searchString)
        {
            return true;
        }

        public int Index
        {
            get { return 1; }
        }
        
        #endregion

        #region Event user

        private void dgEnvironnement_SelectionChanged(object sender, EventArgs e)
        {
            getFiles();
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            if (tbMapping.Text != string.Empty)
            {
                // GetMappingName returns empty when the file is missing, which XSLWriteMapping
                // reports with a message box.
                XSLWriteMapping(GetMappingName());
            }
        }

        private void tbMapping_TextChanged(object sender, EventArgs e)
        {
            btnLoad.Enabled = !string.IsNullOrWhiteSpace(tbMapping.Text);
            btnOpen.Enabled = !string.IsNullOrWhiteSpace(tbMapping.Text);
        }

        private void dgMappings_SelectionChanged(object sender, EventArgs e)
        {
            if (dgMappings.SelectedRows.Count > 0)
            {
                // Setting the text fires tbMapping_TextChanged, which enables Load and Open.
                tbMapping.Text = dgMappings.SelectedRows[0].Cells["Nom"].Value.ToString();
            }
        }

        private void tbMapping_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == (int)Keys.Enter)
            {
                btnLoad.PerformClick();
            }
            copyPasteTextbox(sender, e);
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            string _mapping = GetMappingName();

            if (_mapping != string.Empty)
            {
                // Keeps the mapping's file name but places the copy in the temp folder,
                // overwriting any earlier copy, so the started program works on the copy.
                string tempfile = Path.Combine( Path.GetTempPath(), new FileInfo( _mapping ).Name );

                File.Copy( _mapping, tempfile, true );

                Process.Start( tempfile );
            }
            else
            {
                MessageBox.Show("Mapping don't exist", "EDIVisualizer", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }   

        #endregion
        
        #region Function

        private void getFiles()
        {
            if (Directory.Exists(environment) && dtMappings != null)
            {
                // Clears before listing so switching environments never mixes names from two
                // folders.
                dtMappings.Rows.Clear();

                DataRowCollection _rows = dtMappings.Rows;

                String[] files = Directory.GetFiles(environment, "*.xsl");
                string _filename;

                foreach (String file in files)
                {
                    _filename = Path.GetFileNameWithoutExtension(file);
                    if (testValue(_filename))
                    {
                        _rows.Add(_filename);
                    }
                }

                // Sorting the default view and then copying it with ToTable hands the grid a
                // separate sorted table, not dtMappings itself.
                DataView dv = dtMappings.DefaultView;
                dv.Sort = "Nom asc";

                lblInfos.Text = string.Format("{0} ({1} mappings)", environment, dtMappings.Rows.Count);
                
                dgMappings.DataSource = dv.ToTable();
                dgMappings.Sort(dgMappings.Columns[0], ListSortDirection.Ascending);
            }
        }

        /// <summary>
        /// Rejects names that start with "_", contain "BKP" or end with "OLD", all case-sensitive:
        /// "_TMP" and "ORDERS_OLD" are dropped, "ORDERS" is kept.
        /// </summary>
        private bool testValue(string mapping)
        {
            bool Result = false;

            if (!mapping.StartsWith("_") && !mapping.Contains("BKP") && !mapping.EndsWith("OLD"))
            {
                Result = true;
            }

            return Result;

        }

        
        private void XSLWriteMapping(string mapping)
        {
            if (mapping != string.Empty)
            {
                XslCompiledTransform xslt = new XslCompiledTransform();
                // The stylesheet path is fixed relative to the executable's folder, and Load
                // throws if that file is absent.
                xslt.Load(Path.Combine(
                    Path.GetDirectoryName(Application.ExecutablePath), "Plugins\\afficheliensV7.md.xslt"));

                XsltArgumentList xslArg = new XsltArgumentList();

                // Passes the bare file name, e.g. "ORDERS" for "...\ORDERS.xsl", as the
                // stylesheet's mappingName parameter.
                xslArg.AddParam("mappingName", string.Empty, Path.GetFileNameWithoutExtension(mapping));

                StringBuilder strB = new StringBuilder();
                using (XmlWriter xmlw = XmlWriter.Create(strB))
                {
                    xslt.Transform(mapping, xslArg, xmlw);
                    xmlw.Flush();

                    // Disposes and replaces the browser before assigning the new HTML, so each
                    // render goes to a fresh control.
                    CreateWebBrowser();

                    WebBrowser.DocumentText = strB.ToString();
                }
            }
            else
            {
                MessageBox.Show("Mapping don't exist", "EDIVisualizer", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void CreateWebBrowser()
        {
            // Disposing the previous instance keeps only one browser alive in the panel across
            // repeated loads.
            if (WebBrowser != null)
            {
                WebBrowser.Dispose();
            }
            WebBrowser = new WebBrowser();
            WebBrowser.Dock = DockStyle.Fill;
            WebBrowser.Location = new Point(0, 0);
            WebBrowser.Margin = new Padding(5);
            WebBrowser.MinimumSize = new Size(20, 20);
            WebBrowser.Name = "WebBrowser";
            WebBrowser.Size = new Size(858, 488);
            WebBrowser.TabIndex = 1;

            pnWebBrowser.Controls.Add(WebBrowser);
            pnWebBrowser.ResumeLayout(false);
        }

        /// <summary>
        /// Runs from the key-up handler after the Enter check, and only acts when the box's
        /// shortcuts are disabled.
        /// </summary>
        private static void copyPasteTextbox(object sender, KeyEventArgs e)
        {
            // The box pastes Ctrl+V itself on key down while its shortcuts are enabled.
            if (e.KeyData == (Keys.V | Keys.Control) && !(sender as TextBox).ShortcutsEnabled)
            {
                (sender as TextBox).Paste();
            }
        }

        private string GetMappingName()
        {
            string _result = string.Empty;
            if (Directory.Exists(environment))
            {
                // Replace removes every ".xsl" in the text and writes back to the box, so "
                // ORDERS.xsl" becomes " ORDERS" before trimming.
                if (tbMapping.Text.Contains(".xsl"))
                {
                    tbMapping.Text = tbMapping.Text.Replace(".xsl", "");
                }

                // With environment "X\mapsxml" and text "ORDERS" this builds
                // "X\mapsxml\ORDERS.xsl"; an empty result means the folder or file does not exist.
                string _map = string.Format("{0}\\{1}.xsl", environment, tbMapping.Text.Trim());

                if (File.Exists(_map))
                {
                    _result = _map;
                }
            }

            return _result;
        }

        #endregion

    }
}
