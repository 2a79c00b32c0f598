/*
 * Shows a fixed-width text file as a tree and can copy that tree to the clipboard as plain text.
 * On Load, the file at EAVIFile is read line by line. Each recognised record code becomes a node
 * under the most recent node of its parent level. The Copy button flattens the tree into the
 * shared sb builder through AppendChildTexts. EAVIFile must be set before the form is shown,
 * because it is only read during Load.
 */
namespace PluginApp
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    public class frmEAVI : Form
    {
        private IContainer components = null;
        private Panel pnBottom;
        private Button btnOk;
        private Panel pnMain;
        private TreeView tv;
        private Button btnCopy;
        /// <summary>
        /// Shared between btnCopy_Click and AppendChildTexts, and rebuilt on each click; it stays
        /// null until the first copy.
        /// </summary>
        private StringBuilder sb;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The bottom panel is docked at the bottom, 50 pixels high, with Copy and Ok anchored
        /// right. The tree is anchored on all sides inside the filling main panel, so it grows with
        /// the form. Ok is the AcceptButton, so Enter also closes the form. Load is wired here, so
        /// the file is read when the form first shows.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnBottom = new Panel();
            this.btnOk = new Button();
            this.pnMain = new Panel();
            this.tv = new TreeView();
            this.btnCopy = new Button();
            this.pnBottom.SuspendLayout();
            this.pnMain.SuspendLayout();
            base.SuspendLayout();
            this.pnBottom.Controls.Add(this.btnCopy);
            this.pnBottom.Controls.Add(this.btnOk);
            this.pnBottom.Dock = DockStyle.Bottom;
            this.pnBottom.Location = new System.Drawing.Point(0, 452);
            this.pnBottom.Name = "pnBottom";
            this.pnBottom.Size = new System.Drawing.Size(676, 50);
            this.pnBottom.TabIndex = 6;
            this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOk.Location = new System.Drawing.Point(589, 15);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.pnMain.Controls.Add(this.tv);
            this.pnMain.Dock = DockStyle.Fill;
            this.pnMain.Location = new System.Drawing.Point(0, 0);
            this.pnMain.Name = "pnMain";
            this.pnMain.Size = new System.Drawing.Size(676, 502);
            this.pnMain.TabIndex = 5;
            this.tv.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tv.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tv.Location = new System.Drawing.Point(3, 3);
            this.tv.Name = "tv";
            this.tv.Size = new System.Drawing.Size(670, 443);
            this.tv.TabIndex = 2;
            this.btnCopy.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCopy.Location = new System.Drawing.Point(508, 15);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(75, 23);
            this.btnCopy.TabIndex = 1;
            this.btnCopy.Text = "Copy";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new EventHandler(this.btnCopy_Click);
            base.AcceptButton = this.btnOk;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(676, 502);
            base.Controls.Add(this.pnBottom);
            base.Controls.Add(this.pnMain);
            base.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            base.MinimumSize = new System.Drawing.Size(356, 295);
            base.Name = "frmEAVI";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "EAVI Resume";
            base.Load += new EventHandler(this.frmEAVI_Load);
            this.pnBottom.ResumeLayout(false);
            this.pnMain.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Path of the file to display. A null or non-existent path makes File.Exists false, which
        /// leaves the tree empty.
        /// </summary>
        public string EAVIFile { get; set; }

        public frmEAVI()
        {
            this.InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Builds the tree by keeping the last node made at each level, so every child record
        /// attaches to the nearest earlier parent. For example, the lines MID, ARD, NCO, PCD, PCD,
        /// NCO give one message holding one article, which holds two pallets, the first with two
        /// parcels.
        /// </summary>
        private void frmEAVI_Load(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Disabling the form blocks input while the file is read; the finally block turns
                // it back on whether or not parsing failed.
                base.Enabled = false;
                // A missing file leaves the tree empty and shows no message.
                if (File.Exists(this.EAVIFile))
                {
                    // The path is added to the title only when the file exists.
                    this.Text = this.Text + " " + this.EAVIFile;
                    using (StreamReader reader = new StreamReader(this.EAVIFile))
                    {
                        string line;
                        TreeNode messageNode = null;
                        TreeNode articleNode = null;
                        TreeNode palletNode = null;
                        TreeNode parcelNode = null;
                        TreeNode recipientNode = null;
                        TreeNode senderNode = null;
                        while ((line = reader.ReadLine()) != null)
                        {
                            // Record code sits at columns 3 to 5. A line shorter than 6 characters
                            // throws here, which ends the whole read through the catch below;
                            // nodes already added stay in the tree.
                            string recordCode = line.Substring(3, 3);
                            if (recordCode != null)
                            {
                                // Lines whose code matches none of the six handled codes are
                                // skipped without notice.
                                if (!(recordCode == "MID"))
                                {
                                    if (recordCode == "ARD")
                                    {
                                        // The article text is 17 characters from column 7, so an
                                        // ARD, MID or PCD line needs at least 24 characters.
                                        articleNode = new TreeNode(string.Format("ARTICLE : {0}", line.Substring(7, 17).Trim()));
                                        // Articles, sender and recipient hang under the latest
                                        // MID, and pallets and parcels under the latest article
                                        // and pallet. If a record comes before its parent, that
                                        // parent is still null, and the throw stops the load.
                                        messageNode.Nodes.Add(articleNode);
                                    }
                                    else if (recordCode == "NCO")
                                    {
                                        // The pallet id is 16 characters from column 7, and the
                                        // type is the single character at column 23, so the line
                                        // needs at least 24 characters.
                                        palletNode = new TreeNode(string.Format("PALETTE : {0} (TYPE {1})", line.Substring(7, 16).Trim(), line.Substring(23, 1).Trim()));
                                        articleNode.Nodes.Add(palletNode);
                                    }
                                    else if (recordCode == "PCD")
                                    {
                                        // Any parcel goes under the latest pallet, even one that
                                        // belongs to an earlier article or message.
                                        parcelNode = new TreeNode(string.Format("COLIS : {0}", line.Substring(7, 17).Trim()));
                                        palletNode.Nodes.Add(parcelNode);
                                    }
                                    else if (recordCode == "CDT")
                                    {
                                        // The name is 20 characters from column 7, and the
                                        // bracketed part is 35 characters from column 27,
                                        // so the line needs at least 62 characters.
                                        senderNode = new TreeNode(string.Format("EXPEDITEUR : {0} ({1})", line.Substring(7, 20).Trim(), line.Substring(27, 35).Trim()));
                                        messageNode.Nodes.Add(senderNode);
                                    }
                                    else if (recordCode == "CSG")
                                    {
                                        // Uses the same column layout as the CDT record.
                                        recipientNode = new TreeNode(string.Format("DESTINATAIRE : {0} ({1})", line.Substring(7, 20).Trim(), line.Substring(27, 35).Trim()));
                                        messageNode.Nodes.Add(recipientNode);
                                    }
                                }
                                else
                                {
                                    // Starts a new root. articleNode and palletNode are not
                                    // cleared here, so an NCO or PCD that comes before the new
                                    // message's first ARD or NCO attaches to the previous
                                    // message's nodes.
                                    messageNode = new TreeNode(string.Format("MESSAGE : {0}", line.Substring(7, 17).Trim()));
                                    this.tv.Nodes.Add(messageNode);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // The inner exception's message is shown when there is one, else the outer one.
                MessageBox.Show((exception.InnerException != null ? exception.InnerException : exception).Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                base.Enabled = true;
                base.Focus();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Writes each root, then its descendants, one line per node with no indentation. For
        /// example, a message with one article and one pallet gives three lines: the message, the
        /// article, then the pallet.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                base.Enabled = false;
                // A fresh builder on each click keeps repeated copies from piling up.
                this.sb = new StringBuilder();
                foreach (TreeNode node in this.tv.Nodes)
                {
                    this.sb.AppendLine(node.Text);
                    this.AppendChildTexts(node);
                }
                try
                {
                    // A clipboard failure is swallowed on purpose, so the user sees no error.
                    Clipboard.SetText(this.sb.ToString());
                }
                catch (Exception)
                {
                }
            }
            catch (Exception exception)
            {
                // Only failures outside the clipboard call reach this point, such as a failure
                // while walking the tree.
                MessageBox.Show(exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                base.Enabled = true;
                base.Focus();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Escape is checked before normal key routing, so it closes the form even when the tree
        /// has focus.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form, and the key still goes on to the base handling.
            if (keyData == Keys.Escape)
            {
                base.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Appends each descendant's text depth-first, parent before children, into sb, which the
        /// caller must set first.
        /// </summary>
        private void AppendChildTexts(TreeNode treeNode)
        {
            // Recursion depth follows tree depth, which the load code limits to four levels:
            // message, article, pallet and parcel.
            foreach (TreeNode node in treeNode.Nodes)
            {
                this.sb.AppendLine(node.Text);
                this.AppendChildTexts(node);
            }
        }
    }
}
