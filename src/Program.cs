// $Id: Program.cs $

using System;
using System.Windows.Forms;

namespace Dictionary
{
	static class Program
	{
		/// <summary>
		/// Starts the main window; the arguments (dictionary files to open or terms to search)
		/// reach it through ClassOptions.m_saArgs.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			// When a running instance holds the "Only one program window" lock, it gets the
			// arguments and the request to show itself, and this start ends without a window.
			ClassOptions tOptions = new ClassOptions();
			tOptions.InitHomeFolders(false);
			if (ClassMutex.HandOverToRunningInstance(Application.ExecutablePath, tOptions.m_sAppDir, tOptions.m_saArgs))
				return;

			ClassMutex tMutex = new ClassMutex();
			Application.Run(new FrmDictionary(tMutex));
		}
	}
}
