/*
 * Starts the application by running MainForm's message loop until that form closes.
 */
using System;
using System.Windows.Forms;

namespace PlayListDumper
{
	static class Program
	{
		/// <summary>
		/// Windows Forms dialogs and COM calls need a single-threaded apartment.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.Run(new MainForm());
		}
	}
}
