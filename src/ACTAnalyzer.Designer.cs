namespace HP25LP
{
	partial class ACTAnalyzer
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.saveMetaDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openROMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.loadMetaDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.preferencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.analysisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.findSubroutinesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportASMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.importASMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportMetadataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.importMetadataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.findUnknownSubroutinesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.exploreBaseAddressesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.testAssemblerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.anyToAnyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.assemblerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// saveMetaDataToolStripMenuItem
			// 
			this.saveMetaDataToolStripMenuItem.Name = "saveMetaDataToolStripMenuItem";
			this.saveMetaDataToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.saveMetaDataToolStripMenuItem.Text = "Save Metadata";
			this.saveMetaDataToolStripMenuItem.Click += new System.EventHandler(this.saveMetaDataToolStripMenuItem_Click);
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.analysisToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(858, 24);
			this.menuStrip1.TabIndex = 1;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openROMToolStripMenuItem,
            this.SaveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.loadMetaDataToolStripMenuItem,
            this.saveMetaDataToolStripMenuItem,
            this.preferencesToolStripMenuItem,
            this.exitToolStripMenuItem1});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
			this.fileToolStripMenuItem.Text = "File";
			// 
			// openROMToolStripMenuItem
			// 
			this.openROMToolStripMenuItem.Name = "openROMToolStripMenuItem";
			this.openROMToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.openROMToolStripMenuItem.Text = "Open ROM";
			this.openROMToolStripMenuItem.Click += new System.EventHandler(this.openROMToolStripMenuItem_Click);
			// 
			// SaveToolStripMenuItem
			// 
			this.SaveToolStripMenuItem.Name = "SaveToolStripMenuItem";
			this.SaveToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.SaveToolStripMenuItem.Text = "Save";
			this.SaveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem2_Click);
			// 
			// saveAsToolStripMenuItem
			// 
			this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
			this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.saveAsToolStripMenuItem.Text = "SaveAs";
			this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
			// 
			// loadMetaDataToolStripMenuItem
			// 
			this.loadMetaDataToolStripMenuItem.Name = "loadMetaDataToolStripMenuItem";
			this.loadMetaDataToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.loadMetaDataToolStripMenuItem.Text = "Load Metadata";
			this.loadMetaDataToolStripMenuItem.Click += new System.EventHandler(this.loadMetaDataToolStripMenuItem_Click);
			// 
			// preferencesToolStripMenuItem
			// 
			this.preferencesToolStripMenuItem.Name = "preferencesToolStripMenuItem";
			this.preferencesToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.preferencesToolStripMenuItem.Text = "Preferences";
			this.preferencesToolStripMenuItem.Click += new System.EventHandler(this.preferencesToolStripMenuItem_Click);
			// 
			// exitToolStripMenuItem1
			// 
			this.exitToolStripMenuItem1.Name = "exitToolStripMenuItem1";
			this.exitToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
			this.exitToolStripMenuItem1.Text = "Exit";
			this.exitToolStripMenuItem1.Click += new System.EventHandler(this.exitToolStripMenuItem1_Click);
			// 
			// analysisToolStripMenuItem
			// 
			this.analysisToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.findSubroutinesToolStripMenuItem,
            this.exportASMToolStripMenuItem,
            this.importASMToolStripMenuItem,
            this.exportMetadataToolStripMenuItem,
            this.importMetadataToolStripMenuItem,
            this.findUnknownSubroutinesToolStripMenuItem1,
            this.exploreBaseAddressesToolStripMenuItem,
            this.testAssemblerToolStripMenuItem});
			this.analysisToolStripMenuItem.Name = "analysisToolStripMenuItem";
			this.analysisToolStripMenuItem.Size = new System.Drawing.Size(63, 20);
			this.analysisToolStripMenuItem.Text = "Analysis";
			// 
			// findSubroutinesToolStripMenuItem
			// 
			this.findSubroutinesToolStripMenuItem.Name = "findSubroutinesToolStripMenuItem";
			this.findSubroutinesToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
			this.findSubroutinesToolStripMenuItem.Text = "Find Subroutines";
			this.findSubroutinesToolStripMenuItem.Click += new System.EventHandler(this.findSubroutinesToolStripMenuItem_Click);
			// 
			// exportASMToolStripMenuItem
			// 
			this.exportASMToolStripMenuItem.Name = "exportASMToolStripMenuItem";
			this.exportASMToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
			this.exportASMToolStripMenuItem.Text = "Export ASM";
			this.exportASMToolStripMenuItem.Click += new System.EventHandler(this.exportASMToolStripMenuItem_Click);
			// 
			// importASMToolStripMenuItem
			// 
			this.importASMToolStripMenuItem.Name = "importASMToolStripMenuItem";
			this.importASMToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
			this.importASMToolStripMenuItem.Text = "Import ASM";
			this.importASMToolStripMenuItem.Click += new System.EventHandler(this.importASMToolStripMenuItem_Click);
			// 
			// exportMetadataToolStripMenuItem
			// 
			this.exportMetadataToolStripMenuItem.Name = "exportMetadataToolStripMenuItem";
			this.exportMetadataToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
			this.exportMetadataToolStripMenuItem.Text = "Export Metadata";
			this.exportMetadataToolStripMenuItem.Click += new System.EventHandler(this.exportMetadataToolStripMenuItem_Click);
			// 
			// importMetadataToolStripMenuItem
			// 
			this.importMetadataToolStripMenuItem.Name = "importMetadataToolStripMenuItem";
			this.importMetadataToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
			this.importMetadataToolStripMenuItem.Text = "Import Metadata";
			this.importMetadataToolStripMenuItem.Click += new System.EventHandler(this.importMetadataToolStripMenuItem_Click);
			// 
			// findUnknownSubroutinesToolStripMenuItem1
			// 
			this.findUnknownSubroutinesToolStripMenuItem1.Name = "findUnknownSubroutinesToolStripMenuItem1";
			this.findUnknownSubroutinesToolStripMenuItem1.Size = new System.Drawing.Size(219, 22);
			this.findUnknownSubroutinesToolStripMenuItem1.Text = "Find Unknown Subroutines";
			this.findUnknownSubroutinesToolStripMenuItem1.Click += new System.EventHandler(this.findUnknownSubroutinesToolStripMenuItem1_Click);
			// 
			// exploreBaseAddressesToolStripMenuItem
			// 
			this.exploreBaseAddressesToolStripMenuItem.Name = "exploreBaseAddressesToolStripMenuItem";
			this.exploreBaseAddressesToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
			this.exploreBaseAddressesToolStripMenuItem.Text = "Explore Base Addresses";
			this.exploreBaseAddressesToolStripMenuItem.Click += new System.EventHandler(this.exploreBaseAddressesToolStripMenuItem_Click);
			// 
			// testAssemblerToolStripMenuItem
			// 
			this.testAssemblerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.anyToAnyToolStripMenuItem,
            this.assemblerToolStripMenuItem});
			this.testAssemblerToolStripMenuItem.Name = "testAssemblerToolStripMenuItem";
			this.testAssemblerToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
			this.testAssemblerToolStripMenuItem.Text = "Test Assembler";
			// 
			// anyToAnyToolStripMenuItem
			// 
			this.anyToAnyToolStripMenuItem.Name = "anyToAnyToolStripMenuItem";
			this.anyToAnyToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
			this.anyToAnyToolStripMenuItem.Text = "AnyToAny";
			this.anyToAnyToolStripMenuItem.Click += new System.EventHandler(this.anyToAnyToolStripMenuItem_Click);
			// 
			// assemblerToolStripMenuItem
			// 
			this.assemblerToolStripMenuItem.Name = "assemblerToolStripMenuItem";
			this.assemblerToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
			this.assemblerToolStripMenuItem.Text = "Assembler";
			this.assemblerToolStripMenuItem.Click += new System.EventHandler(this.assemblerToolStripMenuItem_Click);
			// 
			// ACTAnalyzer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(858, 538);
			this.Controls.Add(this.menuStrip1);
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "ACTAnalyzer";
			this.Text = "ACTAnalyzer v2.0.0";
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		private System.Windows.Forms.ToolStripMenuItem saveMetaDataToolStripMenuItem;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem openROMToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem SaveToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem loadMetaDataToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem preferencesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem analysisToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem findSubroutinesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exportASMToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem importASMToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exportMetadataToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem importMetadataToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem findUnknownSubroutinesToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem exploreBaseAddressesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem testAssemblerToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem anyToAnyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem assemblerToolStripMenuItem;
	}
}
