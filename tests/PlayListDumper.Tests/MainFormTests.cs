using System;
using System.Configuration;
using System.IO;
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

		[Fact]
		public void StartShowsTheWindowWithDumpDisabled()
		{
			ShowForm("");
			Assert.Equal("Playlist Dumper for iTunes", form.Text);
			Assert.Equal("", form.Controls["txtDumpToFolder"].Text);
			Assert.False(form.Controls["btnDump"].Enabled);
		}
	}
}
