namespace PluginApp
{
    partial class PluginClass
   {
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
            this.components = new System.ComponentModel.Container();
            this.cbAutoSize = new System.Windows.Forms.CheckBox();
            this.gbEnvironnement = new System.Windows.Forms.GroupBox();
            this.cbTime = new System.Windows.Forms.ComboBox();
            this.lblInfos = new System.Windows.Forms.Label();
            this.txtFilters = new System.Windows.Forms.TextBox();
            this.cbFilters = new System.Windows.Forms.ComboBox();
            this.btnFilters = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.rbHUTCCHA = new System.Windows.Forms.RadioButton();
            this.rbHUTCDVL = new System.Windows.Forms.RadioButton();
            this.gbSettings = new System.Windows.Forms.GroupBox();
            this.dgSettings = new System.Windows.Forms.DataGridView();
            this.cmDg = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gbEnvironnement.SuspendLayout();
            this.gbSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgSettings)).BeginInit();
            this.cmDg.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbAutoSize
            // 
            this.cbAutoSize.AutoSize = true;
            this.cbAutoSize.Location = new System.Drawing.Point(263, 20);
            this.cbAutoSize.Name = "cbAutoSize";
            this.cbAutoSize.Size = new System.Drawing.Size(108, 17);
            this.cbAutoSize.TabIndex = 6;
            this.cbAutoSize.Text = "Autosize columns";
            this.cbAutoSize.UseVisualStyleBackColor = true;
            // 
            // gbEnvironnement
            // 
            this.gbEnvironnement.Controls.Add(this.cbTime);
            this.gbEnvironnement.Controls.Add(this.cbAutoSize);
            this.gbEnvironnement.Controls.Add(this.lblInfos);
            this.gbEnvironnement.Controls.Add(this.txtFilters);
            this.gbEnvironnement.Controls.Add(this.cbFilters);
            this.gbEnvironnement.Controls.Add(this.btnFilters);
            this.gbEnvironnement.Controls.Add(this.btnLoad);
            this.gbEnvironnement.Controls.Add(this.rbHUTCCHA);
            this.gbEnvironnement.Controls.Add(this.rbHUTCDVL);
            this.gbEnvironnement.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbEnvironnement.Location = new System.Drawing.Point(0, 0);
            this.gbEnvironnement.Name = "gbEnvironnement";
            this.gbEnvironnement.Size = new System.Drawing.Size(965, 53);
            this.gbEnvironnement.TabIndex = 2;
            this.gbEnvironnement.TabStop = false;
            this.gbEnvironnement.Text = "Environnement";
            // 
            // cbTime
            // 
            this.cbTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTime.FormattingEnabled = true;
            this.cbTime.Items.AddRange(new object[] {
            "TODAY",
            "1 MONTH"});
            this.cbTime.Location = new System.Drawing.Point(392, 18);
            this.cbTime.Name = "cbTime";
            this.cbTime.Size = new System.Drawing.Size(98, 21);
            this.cbTime.TabIndex = 7;
            // 
            // lblInfos
            // 
            this.lblInfos.AutoSize = true;
            this.lblInfos.Location = new System.Drawing.Point(845, 22);
            this.lblInfos.Name = "lblInfos";
            this.lblInfos.Size = new System.Drawing.Size(0, 13);
            this.lblInfos.TabIndex = 5;
            // 
            // txtFilters
            // 
            this.txtFilters.Location = new System.Drawing.Point(623, 18);
            this.txtFilters.Name = "txtFilters";
            this.txtFilters.Size = new System.Drawing.Size(132, 20);
            this.txtFilters.TabIndex = 4;
            this.txtFilters.TextChanged += new System.EventHandler(this.txtFilters_TextChanged);
            this.txtFilters.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtFilters_KeyUp);
            // 
            // cbFilters
            // 
            this.cbFilters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFilters.FormattingEnabled = true;
            this.cbFilters.Location = new System.Drawing.Point(496, 18);
            this.cbFilters.Name = "cbFilters";
            this.cbFilters.Size = new System.Drawing.Size(121, 21);
            this.cbFilters.TabIndex = 3;
            // 
            // btnFilters
            // 
            this.btnFilters.Enabled = false;
            this.btnFilters.Location = new System.Drawing.Point(761, 17);
            this.btnFilters.Name = "btnFilters";
            this.btnFilters.Size = new System.Drawing.Size(75, 23);
            this.btnFilters.TabIndex = 5;
            this.btnFilters.Text = "Filters";
            this.btnFilters.UseVisualStyleBackColor = true;
            this.btnFilters.Click += new System.EventHandler(this.btnFilters_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(181, 17);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(75, 23);
            this.btnLoad.TabIndex = 2;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // rbHUTCCHA
            // 
            this.rbHUTCCHA.AutoSize = true;
            this.rbHUTCCHA.Location = new System.Drawing.Point(98, 20);
            this.rbHUTCCHA.Name = "rbHUTCCHA";
            this.rbHUTCCHA.Size = new System.Drawing.Size(77, 17);
            this.rbHUTCCHA.TabIndex = 1;
            this.rbHUTCCHA.Text = "HUTCCHA";
            this.rbHUTCCHA.UseVisualStyleBackColor = true;
            // 
            // rbHUTCDVL
            // 
            this.rbHUTCDVL.AutoSize = true;
            this.rbHUTCDVL.Checked = true;
            this.rbHUTCDVL.Location = new System.Drawing.Point(15, 20);
            this.rbHUTCDVL.Name = "rbHUTCDVL";
            this.rbHUTCDVL.Size = new System.Drawing.Size(76, 17);
            this.rbHUTCDVL.TabIndex = 0;
            this.rbHUTCDVL.TabStop = true;
            this.rbHUTCDVL.Text = "HUTCDVL";
            this.rbHUTCDVL.UseVisualStyleBackColor = true;
            // 
            // gbSettings
            // 
            this.gbSettings.Controls.Add(this.dgSettings);
            this.gbSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSettings.Location = new System.Drawing.Point(0, 0);
            this.gbSettings.Name = "gbSettings";
            this.gbSettings.Size = new System.Drawing.Size(965, 574);
            this.gbSettings.TabIndex = 3;
            this.gbSettings.TabStop = false;
            this.gbSettings.Text = "Settings";
            // 
            // dgSettings
            // 
            this.dgSettings.AllowUserToAddRows = false;
            this.dgSettings.AllowUserToDeleteRows = false;
            this.dgSettings.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom 
                | System.Windows.Forms.AnchorStyles.Left 
                | System.Windows.Forms.AnchorStyles.Right;
            this.dgSettings.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgSettings.ContextMenuStrip = this.cmDg;
            this.dgSettings.Location = new System.Drawing.Point(6, 59);
            this.dgSettings.Name = "dgSettings";
            this.dgSettings.ReadOnly = true;
            this.dgSettings.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgSettings.Size = new System.Drawing.Size(953, 509);
            this.dgSettings.TabIndex = 0;
            this.dgSettings.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgSettings_DataBindingComplete);
            this.dgSettings.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgSettings_DataError);
            // 
            // cmDg
            // 
            this.cmDg.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem});
            this.cmDg.Name = "cmDg";
            this.cmDg.Size = new System.Drawing.Size(100, 26);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(99, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // PluginClass
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbEnvironnement);
            this.Controls.Add(this.gbSettings);
            this.Name = "PluginClass";
            this.Size = new System.Drawing.Size(965, 574);
            this.gbEnvironnement.ResumeLayout(false);
            this.gbEnvironnement.PerformLayout();
            this.gbSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgSettings)).EndInit();
            this.cmDg.ResumeLayout(false);
            this.ResumeLayout(false);

      }
      #endregion

      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.CheckBox cbAutoSize;
      private System.Windows.Forms.GroupBox gbEnvironnement;
      private System.Windows.Forms.Label lblInfos;
      private System.Windows.Forms.TextBox txtFilters;
      private System.Windows.Forms.ComboBox cbFilters;
      private System.Windows.Forms.Button btnFilters;
      private System.Windows.Forms.Button btnLoad;
      private System.Windows.Forms.RadioButton rbHUTCCHA;
      private System.Windows.Forms.RadioButton rbHUTCDVL;
      private System.Windows.Forms.GroupBox gbSettings;
      private System.Windows.Forms.DataGridView dgSettings;
      private System.Windows.Forms.ComboBox cbTime;
      private System.Windows.Forms.ContextMenuStrip cmDg;
      private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
      private System.Data.DataSet ds;
   }
}
