// $Id: ClassMutex.cs $
// The "Only one program window" lock and hand-off between processes. A named Mutex is not shared
// between Mono processes, so both live as files in the settings folder: <program>.lock holds the
// process id of the instance that owns the lock (a lock whose process no longer runs counts as
// free), and a later start appends its files to <program>.handoff, whose presence asks the owner
// to show its window.

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace Dictionary
{
	public class ClassMutex
	{
		private string			m_sExecutablePath;
		private string			m_sAppDir;
		private bool			m_bOwner;
		private bool			m_bEnabled;
		private bool			m_bWindowMustBeShown;
		private List<String>	m_slFilesToLoad;

		public ClassMutex()
		{
			m_sExecutablePath	= "";
			m_sAppDir			= "";
			m_bOwner			= false;
			m_bEnabled			= false;
			m_bWindowMustBeShown= false;
			m_slFilesToLoad		= new List<String>();
		}

		private static string GetLockFile(string sExecutablePath, string sAppDir)
		{
			return Path.Combine(sAppDir, Path.GetFileNameWithoutExtension(sExecutablePath) + ".lock");
		}

		private static string GetHandOffFile(string sExecutablePath, string sAppDir)
		{
			return Path.Combine(sAppDir, Path.GetFileNameWithoutExtension(sExecutablePath) + ".handoff");
		}

		/// <summary>
		/// True when the lock file names a process that still runs; a missing, unreadable or
		/// stale lock (left by a killed instance) is free.
		/// </summary>
		public static bool IsMutexInUse(string sExecutablePath, string sAppDir)
		{
			try
			{
				int iProcessId = Int32.Parse(File.ReadAllText(GetLockFile(sExecutablePath, sAppDir)).Trim());
				using (Process tProcess = Process.GetProcessById(iProcessId))
					return !tProcess.HasExited;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Used by a later start: when an instance holds the lock, the arguments after the
		/// program name (files with full paths) are left for it together with the request to show
		/// itself, and true is returned; otherwise nothing is written.
		/// </summary>
		public static bool HandOverToRunningInstance(string sExecutablePath, string sAppDir, string[] saArgs)
		{
			if (!IsMutexInUse(sExecutablePath, sAppDir))
				return false;

			String sText = "";
			for (int i=1; i<saArgs.Length; i++)
				sText += (File.Exists(saArgs[i]) ? Path.GetFullPath(saArgs[i]) : saArgs[i]) + "\n";
			File.AppendAllText(GetHandOffFile(sExecutablePath, sAppDir), sText);
			return true;
		}

		/// <summary>
		/// Claims the lock for this process unless another running instance holds it.
		/// </summary>
		public void CreateMutex(string sExecutablePath, string sAppDir)
		{
			m_sExecutablePath	= sExecutablePath;
			m_sAppDir			= sAppDir;
			if (m_bOwner || IsMutexInUse(sExecutablePath, sAppDir))
				return;
			try
			{
				File.WriteAllText(GetLockFile(sExecutablePath, sAppDir), Process.GetCurrentProcess().Id.ToString());
				m_bOwner = true;
			}
			catch (Exception) { }
		}

		public void EnableMutex(bool bEnable)
		{
			m_bEnabled = bEnable;
		}

		public bool IsMutexEnabled()
		{
			return m_bEnabled;
		}

		/// <summary>
		/// Releases the lock when this instance holds it; does nothing otherwise.
		/// </summary>
		public void FreeMutex()
		{
			if (!m_bOwner)
				return;
			m_bOwner = false;
			try
			{
				File.Delete(GetLockFile(m_sExecutablePath, m_sAppDir));
			}
			catch (Exception) { }
		}

		/// <summary>
		/// Reads what later starts left for the lock owner (bReset forgets what was read before).
		/// An instance whose lock was taken by another one claims it once that one has ended.
		/// </summary>
		public void RefreshMutex(bool bReset)
		{
			if (bReset)
			{
				m_bWindowMustBeShown = false;
				m_slFilesToLoad.Clear();
			}
			if (!m_bOwner)
				CreateMutex(m_sExecutablePath, m_sAppDir);
			String sHandOffFile = GetHandOffFile(m_sExecutablePath, m_sAppDir);
			if (!m_bOwner || !File.Exists(sHandOffFile))
				return;
			try
			{
				String[] saLines = File.ReadAllLines(sHandOffFile);
				File.Delete(sHandOffFile);
				m_bWindowMustBeShown = true;
				foreach (String sLine in saLines)
					if (sLine != "")
						m_slFilesToLoad.Add(sLine);
			}
			catch (Exception) { }
		}

		public bool GetWindowMustBeShown(bool bReset)
		{
			bool bShow = m_bWindowMustBeShown;
			if (bReset)
				m_bWindowMustBeShown = false;
			return bShow;
		}

		public List<String> GetFilesToLoad(bool bClear)
		{
			List<String> sl = new List<String>(m_slFilesToLoad);
			if (bClear)
				m_slFilesToLoad.Clear();
			return sl;
		}
	}
}
