// "Only one program window": a later start hands its files to the window that holds the lock in
// the settings folder, and a lock whose process has ended does not count.
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Dictionary.Tests
{
    public class MutexTests
    {
        [Fact]
        public void LaterStartHandsItsFileToTheRunningWindow()
        {
            TestHelpers.UseNewSettingsFolder();
            string sFile = Path.Combine(TestHelpers.NewTempFolder(), "animals.adc");
            File.WriteAllText(sFile, "house\tHaus\t2026-01-01 10:00:00\tnoun\n");
            FrmDictionary tMain = TestHelpers.StartMainWindow();
            string sAppDir = tMain.m_tOptions.m_sAppDir;
            try
            {
                // Window > Only one program window
                TestHelpers.Call(tMain, "MenOneInstance_Click", null, EventArgs.Empty);
                Assert.True(ClassMutex.HandOverToRunningInstance(Application.ExecutablePath, sAppDir, new string[] { "Dictionary.exe", sFile }));

                TestHelpers.Call(tMain, "TimMutex_Tick", null, EventArgs.Empty);
                TabControl tTabs = TestHelpers.Get<TabControl>(tMain, "TabFolders");
                Assert.Equal(2, tTabs.TabPages.Count);
                Assert.Equal("animals.adc", tTabs.TabPages[1].Text);

                // Turned off, the window no longer takes later starts
                TestHelpers.Call(tMain, "MenOneInstance_Click", null, EventArgs.Empty);
                Assert.False(ClassMutex.HandOverToRunningInstance(Application.ExecutablePath, sAppDir, new string[] { "Dictionary.exe" }));
                TestHelpers.Call(tMain, "MenOneInstance_Click", null, EventArgs.Empty);
            }
            finally
            {
                tMain.Close();
            }
            // Closing frees the lock
            Assert.False(ClassMutex.HandOverToRunningInstance(Application.ExecutablePath, sAppDir, new string[] { "Dictionary.exe" }));
        }

        [Fact]
        public void LockOfAnEndedProcessIsFreeAndTakenOver()
        {
            string sAppDir = TestHelpers.NewTempFolder();
            string sExe = "/opt/Dictionary.exe";
            string sLockFile = Path.Combine(sAppDir, "Dictionary.lock");
            ClassMutex tFirst = new ClassMutex();
            ClassMutex tSecond = new ClassMutex();
            tFirst.CreateMutex(sExe, sAppDir);
            tFirst.EnableMutex(true);

            // A second instance neither takes nor frees a lock that a running one holds
            tSecond.CreateMutex(sExe, sAppDir);
            tSecond.FreeMutex();
            Assert.True(File.Exists(sLockFile));
            Assert.True(ClassMutex.HandOverToRunningInstance(sExe, sAppDir, new string[] { sExe, "term" }));
            tSecond.RefreshMutex(false);
            Assert.False(tSecond.GetWindowMustBeShown(true));
            tFirst.RefreshMutex(false);
            Assert.True(tFirst.GetWindowMustBeShown(true));
            Assert.Equal(new[] { "term" }, tFirst.GetFilesToLoad(true).ToArray());
            Assert.False(tFirst.GetWindowMustBeShown(true));
            Assert.Empty(tFirst.GetFilesToLoad(true));

            // The holder was killed: the lock names a process that has ended
            Process tEnded = Process.Start("true");
            tEnded.WaitForExit();
            File.WriteAllText(sLockFile, tEnded.Id.ToString());
            Assert.False(ClassMutex.HandOverToRunningInstance(sExe, sAppDir, new string[] { sExe }));

            // An instance with the option on claims the free lock at its next poll
            tSecond.RefreshMutex(false);
            Assert.Equal(Process.GetCurrentProcess().Id.ToString(), File.ReadAllText(sLockFile));
            Assert.True(ClassMutex.HandOverToRunningInstance(sExe, sAppDir, new string[] { sExe }));
            tSecond.RefreshMutex(false);
            Assert.True(tSecond.GetWindowMustBeShown(true));
            tSecond.FreeMutex();
            Assert.False(File.Exists(sLockFile));
        }
    }
}
