namespace PlayListDumper
{
	partial class MainForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.lblDumpToFolder = new System.Windows.Forms.Label();
			this.txtDumpToFolder = new System.Windows.Forms.TextBox();
			this.btnSelectFollder = new System.Windows.Forms.Button();
			this.progBar = new System.Windows.Forms.ProgressBar();
			this.btnDump = new System.Windows.Forms.Button();
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.lblProcessing = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblDumpToFolder
			// 
			this.lblDumpToFolder.AutoSize = true;
			this.lblDumpToFolder.Location = new System.Drawing.Point(12, 24);
			this.lblDumpToFolder.Name = "lblDumpToFolder";
			this.lblDumpToFolder.Size = new System.Drawing.Size(47, 13);
			this.lblDumpToFolder.TabIndex = 0;
			this.lblDumpToFolder.Text = "Dump to";
			// 
			// txtDumpToFolder
			// 
			this.txtDumpToFolder.Location = new System.Drawing.Point(65, 21);
			this.txtDumpToFolder.Name = "txtDumpToFolder";
			this.txtDumpToFolder.Size = new System.Drawing.Size(401, 20);
			this.txtDumpToFolder.TabIndex = 1;
			this.txtDumpToFolder.TextChanged += new System.EventHandler(this.txtDumpToFolder_TextChanged);
			// 
			// btnSelectFollder
			// 
			this.btnSelectFollder.Location = new System.Drawing.Point(465, 19);
			this.btnSelectFollder.Name = "btnSelectFollder";
			this.btnSelectFollder.Size = new System.Drawing.Size(25, 23);
			this.btnSelectFollder.TabIndex = 2;
			this.btnSelectFollder.Text = "...";
			this.btnSelectFollder.UseVisualStyleBackColor = true;
			this.btnSelectFollder.Click += new System.EventHandler(this.btnSelectFollder_Click);
			// 
			// progBar
			// 
			this.progBar.Location = new System.Drawing.Point(15, 63);
			this.progBar.Name = "progBar";
			this.progBar.Size = new System.Drawing.Size(363, 23);
			this.progBar.TabIndex = 3;
			this.progBar.Visible = false;
			// 
			// btnDump
			// 
			this.btnDump.Enabled = false;
			this.btnDump.Location = new System.Drawing.Point(396, 63);
			this.btnDump.Name = "btnDump";
			this.btnDump.Size = new System.Drawing.Size(94, 23);
			this.btnDump.TabIndex = 4;
			this.btnDump.Text = "Dump playlists";
			this.btnDump.UseVisualStyleBackColor = true;
			this.btnDump.Click += new System.EventHandler(this.btnDump_Click);
			// 
			// lblProcessing
			// 
			this.lblProcessing.AutoSize = true;
			this.lblProcessing.Location = new System.Drawing.Point(12, 98);
			this.lblProcessing.Name = "lblProcessing";
			this.lblProcessing.Size = new System.Drawing.Size(68, 13);
			this.lblProcessing.TabIndex = 5;
			this.lblProcessing.Text = "Processing...";
			this.lblProcessing.Visible = false;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(508, 122);
			this.Controls.Add(this.lblProcessing);
			this.Controls.Add(this.btnDump);
			this.Controls.Add(this.progBar);
			this.Controls.Add(this.btnSelectFollder);
			this.Controls.Add(this.txtDumpToFolder);
			this.Controls.Add(this.lblDumpToFolder);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Playlist Dumper for iTunes";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lblDumpToFolder;
		private System.Windows.Forms.TextBox txtDumpToFolder;
		private System.Windows.Forms.Button btnSelectFollder;
		private System.Windows.Forms.ProgressBar progBar;
		private System.Windows.Forms.Button btnDump;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
		private System.Windows.Forms.Label lblProcessing;
	}
}
