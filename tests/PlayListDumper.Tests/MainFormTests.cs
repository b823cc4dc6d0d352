using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: Xunit.v3.Parallelization(Mode = Xunit.Sdk.ParallelMode.None)]

namespace PlayListDumper.Tests
{
	public class MainFormTests : IDisposable
	{
		private readonly String temp = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		private MainForm form;

		// The xunit runner starts a Task.Delay as it exits; Mono aborts when its timer thread is first
		// started during that exit, so it is started here.
		static MainFormTests()
		{
			System.Threading.Tasks.Task.Delay(1).Wait();
		}

		public MainFormTests()
		{
			Directory.CreateDirectory(temp);
		}

		public void Dispose()
		{
			form.Dispose();
			Directory.Delete(temp, true);
		}

		// Puts the folder into the exe's .config, where a closed form leaves it, then shows a new form.
		private MainForm ShowForm(String dumpFolder)
		{
			Configuration config = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);
			config.AppSettings.Settings["dumpfolder"].Value = dumpFolder;
			config.Save();
			// Mono's RefreshSection does nothing; dropping its cached configuration makes
			// AppSettings read the file again.
			object system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
			system.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(system, null);
			form = new MainForm();
			form.Show();
			return form;
		}

		// Once a modal window is open, hands it to look and then accepts it.
		private static void AcceptModal(Action<Form> look)
		{
			Timer timer = new Timer();
			timer.Tick += delegate
			{
				Form modal = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
				if (modal == null)
					return;
				timer.Stop();
				look(modal);
				((Button)modal.AcceptButton).PerformClick();
			};
			timer.Start();
		}

		[Fact]
		public void StartShowsTheWindowWithDumpDisabled()
		{
			ShowForm("");
			Assert.Equal("Playlist Dumper for iTunes", form.Text);
			Assert.Equal("", form.Controls["txtDumpToFolder"].Text);
			Assert.False(form.Controls["btnDump"].Enabled);
		}

		[Fact]
		public void ChooseFolderEnablesDumpOnlyForAnExistingFolder()
		{
			Control box = ShowForm("").Controls["txtDumpToFolder"];
			Control dump = form.Controls["btnDump"];
			box.Text = temp;
			Assert.True(dump.Enabled);
			box.Text = Path.Combine(temp, "missing");
			Assert.False(dump.Enabled);
			box.Text = "";
			Assert.False(dump.Enabled);

			// The dialog opens at the typed folder; the box is emptied while it is open, so
			// the folder in the box afterwards is the one the dialog returned.
			box.Text = temp;
			AcceptModal(delegate { box.Text = ""; });
			((Button)form.Controls["btnSelectFollder"]).PerformClick();
			Assert.Equal(temp, box.Text);
			Assert.True(dump.Enabled);
		}

		[Fact]
		public void RememberFolderLoadsAndSavesTheConfig()
		{
			String other = Directory.CreateDirectory(Path.Combine(temp, "other")).FullName;
			Control box = ShowForm(temp).Controls["txtDumpToFolder"];
			Assert.Equal(temp, box.Text);
			box.Text = other;
			form.Close();
			Configuration config = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);
			Assert.Equal(other, config.AppSettings.Settings["dumpfolder"].Value);
		}

		[Fact]
		public void DumpWritesOneM3uAPlaylistAndCloses()
		{
			String dumpFolder = Path.Combine(temp, "dump");
			String inside = Path.Combine(dumpFolder, "music", "a.mp3");
			String outside = Path.Combine(temp, "b.mp3");
			Directory.CreateDirectory(Path.GetDirectoryName(inside));
			File.WriteAllText(inside, "");
			File.WriteAllText(outside, "");
			String library = Path.Combine(temp, "library.txt");
			File.WriteAllLines(library, new[] { "[Rock/Pop]", inside, "http://radio.test/live", outside, "", "[Gone]", Path.Combine(temp, "gone.mp3") });
			Environment.SetEnvironmentVariable("ITUNES_LIBRARY", library);
			String message = null;
			String label = null;
			int progress = 0;
			// Mono's message box keeps its text in this field.
			AcceptModal(delegate (Form modal)
			{
				message = (String)modal.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(modal);
				label = form.Controls["lblProcessing"].Text;
				progress = ((ProgressBar)form.Controls["progBar"]).Value;
			});
			((Button)ShowForm(dumpFolder).Controls["btnDump"]).PerformClick();

			Assert.Equal("Created 2 playlists in " + dumpFolder, message);
			Assert.Equal("Done.", label);
			Assert.Equal(4, progress);
			Assert.Equal(new[] { Path.Combine("music", "a.mp3"), outside }, File.ReadAllLines(Path.Combine(dumpFolder, "Rock_Pop.m3u")));
			Assert.Empty(File.ReadAllLines(Path.Combine(dumpFolder, "Gone.m3u")));
			Assert.True(form.IsDisposed);
		}
	}
}
