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

			ClassMutex tMutex = new ClassMutex();
			Application.Run(new FrmDictionary(tMutex));
		}
	}
}
