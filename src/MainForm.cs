/*
 * Lets the user pick a destination folder, keeps it in the application's config between runs, and
 * writes every playlist of the iTunes library as an .m3u file there. Load fills the text box from
 * appSettings, TextChanged enables the dump button only while that folder exists, and FormClosing
 * saves the text back. The dump runs on the UI thread and then closes the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace PlayListDumper
{
	public partial class MainForm : Form
	{
		private const String DUMP_FOLDER_KEY = "dumpfolder";

		public MainForm()
		{
			InitializeComponent();
		}

		private void btnSelectFollder_Click(object sender, EventArgs e)
		{
			folderBrowserDialog.SelectedPath = txtDumpToFolder.Text;
			if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
				txtDumpToFolder.Text = folderBrowserDialog.SelectedPath;
		}

		private void txtDumpToFolder_TextChanged(object sender, EventArgs e)
		{
			btnDump.Enabled = Directory.Exists(txtDumpToFolder.Text);
		}

		private void MainForm_Load(object sender, EventArgs e)
		{
			txtDumpToFolder.Text = System.Configuration.ConfigurationManager.AppSettings[DUMP_FOLDER_KEY];
		}

		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			System.Configuration.Configuration config = System.Configuration.ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);
			// The text is saved even if it is not an existing folder, so the next Load restores it
			// as typed.
			config.AppSettings.Settings[DUMP_FOLDER_KEY].Value = txtDumpToFolder.Text;
			config.Save();
		}

		private void btnDump_Click(object sender, EventArgs e)
		{
			String destFolder = txtDumpToFolder.Text;
			// The trailing separator makes the prefix test below match whole folder names and
			// leaves relative paths without a leading separator, e.g. C:\Music\a.mp3 under
			// C:\Music is written as a.mp3.
			if (!destFolder.EndsWith(Path.DirectorySeparatorChar + ""))
				destFolder += Path.DirectorySeparatorChar;

			lblDumpToFolder.Enabled = false;
			txtDumpToFolder.Enabled = false;
			btnDump.Enabled = false;
			progBar.Visible = true;
			lblProcessing.Visible = true;

			iTunesLib.iTunesApp app = new iTunesLib.iTunesAppClass();
			iTunesLib.IITSource iitSrc = app.LibrarySource;

			// Counting all tracks first makes the bar's maximum equal the number of Increment
			// calls in the loop below.
			int trackCount = 0;
			foreach (iTunesLib.IITPlaylist playlist in iitSrc.Playlists)
				trackCount += playlist.Tracks.Count;

			progBar.Minimum = 0;
			progBar.Maximum = trackCount;
			progBar.Visible = true;

			// Playlist names need not be unique, so a name already written in this dump gets a number.
			HashSet<String> fileNames = new HashSet<String>(StringComparer.OrdinalIgnoreCase);
			foreach (iTunesLib.IITPlaylist playlist in iitSrc.Playlists)
			{
				lblProcessing.Text = "Processing playlist '" + playlist.Name + "'...";
				String fileName = fixUpName(playlist.Name);
				// Add fails for a name already used, ignoring case, so a third "Mix" becomes "Mix
				// (3)".
				for (int n = 2; !fileNames.Add(fileName); n++)
					fileName = fixUpName(playlist.Name) + " (" + n + ")";
				StreamWriter writer = File.CreateText(Path.Combine(destFolder, fileName) + ".m3u");
				foreach (iTunesLib.IITTrack track in playlist.Tracks)
				{
					// Only file tracks have a Location, but every track still advances the bar.
					if (track.Kind == iTunesLib.ITTrackKind.ITTrackKindFile)
					{
						String path = ((iTunesLib.IITFileOrCDTrack)track).Location;
						if (path != null)
						{
							if (path.StartsWith(destFolder, StringComparison.OrdinalIgnoreCase))
								writer.WriteLine(path.Substring(destFolder.Length));
							else
								writer.WriteLine(path);
						}
					}
					progBar.Increment(1);
				}
				writer.Close();
			}

			lblProcessing.Text = "Done.";
			MessageBox.Show("Created " + iitSrc.Playlists.Count + " playlists in " + txtDumpToFolder.Text);
			Close();
		}

		/// <summary>
		/// Each character invalid in a file name becomes an underscore, e.g. "a/b" becomes "a_b".
		/// </summary>
		private String fixUpName(String name)
		{
			foreach (char c in Path.GetInvalidFileNameChars())
				name = name.Replace(c, '_');
			return name;
		}
	}
}
