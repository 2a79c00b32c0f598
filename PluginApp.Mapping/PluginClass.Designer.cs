namespace PluginApp
{
    partial class PluginClass
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel pnWebBrowser;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.TextBox tbMapping;
        private System.Windows.Forms.Label lblInfos;
        private System.Windows.Forms.DataGridView dgMappings;
        private System.Windows.Forms.DataGridView dgEnvironnement;
        private System.Windows.Forms.Button btnOpen;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnWebBrowser = new System.Windows.Forms.Panel();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.tbMapping = new System.Windows.Forms.TextBox();
            this.lblInfos = new System.Windows.Forms.Label();
            this.dgMappings = new System.Windows.Forms.DataGridView();
            this.dgEnvironnement = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMappings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgEnvironnement)).BeginInit();
            this.SuspendLayout();
            // 
            // pnWebBrowser
            // 
            this.pnWebBrowser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnWebBrowser.Location = new System.Drawing.Point(0, 0);
            this.pnWebBrowser.Name = "pnWebBrowser";
            this.pnWebBrowser.Size = new System.Drawing.Size(860, 490);
            this.pnWebBrowser.TabIndex = 4;
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.btnOpen);
            this.splitContainer.Panel1.Controls.Add(this.btnLoad);
            this.splitContainer.Panel1.Controls.Add(this.tbMapping);
            this.splitContainer.Panel1.Controls.Add(this.lblInfos);
            this.splitContainer.Panel1.Controls.Add(this.dgMappings);
            this.splitContainer.Panel1.Controls.Add(this.dgEnvironnement);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.pnWebBrowser);
            this.splitContainer.Size = new System.Drawing.Size(860, 675);
            this.splitContainer.SplitterDistance = 181;
            this.splitContainer.TabIndex = 1;
            // 
            // btnOpen
            // 
            this.btnOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOpen.Enabled = false;
            this.btnOpen.Location = new System.Drawing.Point(309, 152);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(75, 23);
            this.btnOpen.TabIndex = 17;
            this.btnOpen.Text = "Open";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLoad.Enabled = false;
            this.btnLoad.Location = new System.Drawing.Point(228, 152);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(75, 23);
            this.btnLoad.TabIndex = 16;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // tbMapping
            // 
            this.tbMapping.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbMapping.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.tbMapping.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tbMapping.Location = new System.Drawing.Point(8, 153);
            this.tbMapping.Name = "tbMapping";
            this.tbMapping.Size = new System.Drawing.Size(213, 20);
            this.tbMapping.TabIndex = 15;
            this.tbMapping.TextChanged += new System.EventHandler(this.tbMapping_TextChanged);
            this.tbMapping.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbMapping_KeyUp);
            // 
            // lblInfos
            // 
            this.lblInfos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblInfos.AutoSize = true;
            this.lblInfos.Location = new System.Drawing.Point(390, 157);
            this.lblInfos.Name = "lblInfos";
            this.lblInfos.Size = new System.Drawing.Size(70, 13);
            this.lblInfos.TabIndex = 14;
            this.lblInfos.Text = "[Informations]";
            // 
            // dgMappings
            // 
            this.dgMappings.AllowUserToAddRows = false;
            this.dgMappings.AllowUserToDeleteRows = false;
            this.dgMappings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgMappings.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgMappings.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgMappings.Location = new System.Drawing.Point(8, 83);
            this.dgMappings.Name = "dgMappings";
            this.dgMappings.ReadOnly = true;
            this.dgMappings.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgMappings.Size = new System.Drawing.Size(847, 64);
            this.dgMappings.TabIndex = 10;
            this.dgMappings.SelectionChanged += new System.EventHandler(this.dgMappings_SelectionChanged);
            // 
            // dgEnvironnement
            // 
            this.dgEnvironnement.AllowUserToAddRows = false;
            this.dgEnvironnement.AllowUserToDeleteRows = false;
            this.dgEnvironnement.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgEnvironnement.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgEnvironnement.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgEnvironnement.Location = new System.Drawing.Point(8, 8);
            this.dgEnvironnement.Name = "dgEnvironnement";
            this.dgEnvironnement.ReadOnly = true;
            this.dgEnvironnement.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgEnvironnement.Size = new System.Drawing.Size(847, 69);
            this.dgEnvironnement.TabIndex = 4;
            this.dgEnvironnement.SelectionChanged += new System.EventHandler(this.dgEnvironnement_SelectionChanged);
            // 
            // PluginClass
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Name = "PluginClass";
            this.Size = new System.Drawing.Size(860, 675);
            this.Load += new System.EventHandler(this.PluginClass_Load);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgMappings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgEnvironnement)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
