// $Id: ClassMutex.cs $
// Placeholder until the "Only one program window" issue fills it.

using System;
using System.Collections.Generic;

namespace Dictionary
{
	public class ClassMutex
	{
		public void CreateMutex(string sExecutablePath, string sAppDir) { }
		public void EnableMutex(bool bEnable) { }
		public bool IsMutexEnabled() { return false; }
		public void FreeMutex() { }
		public void RefreshMutex(bool bReset) { }
		public bool GetWindowMustBeShown(bool bReset) { return false; }
		public List<String> GetFilesToLoad(bool bClear) { return new List<String>(); }
	}
}
