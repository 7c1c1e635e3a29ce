// ? > Help shows the usage text. The link-click job of a dictionary window: a web link goes to
// the desktop's opener (the stand-in stubs/xdg-open, which logs its target), an internal link
// searches its term, and without an opener the click fails quietly.
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Dictionary.Tests
{
    public class HelpTests
    {
        /// <summary>
        /// Walks upward from the test binaries' folder, trimming a trailing separator so that
        /// GetDirectoryName climbs one level each time, until a folder holds stubs/xdg-open. Past
        /// the root GetDirectoryName gives null, the loop ends, and the search throws.
        /// </summary>
        private static string StubsFolder()
        {
            for (string s = AppDomain.CurrentDomain.BaseDirectory; s != null; s = Path.GetDirectoryName(s.TrimEnd(Path.DirectorySeparatorChar)))
            {
                if (File.Exists(Path.Combine(Path.Combine(s, "stubs"), "xdg-open")))
                    return Path.Combine(s, "stubs");
            }
            throw new DirectoryNotFoundException("stubs/xdg-open");
        }

        /// <summary>
        /// Invokes the private link handler by name with a LinkClickedEventArgs, as a click in the
        /// explanation box would, without the control raising the event.
        /// </summary>
        private static void ClickLink(FrmChild tChild, string sLink)
        {
            TestHelpers.Call(tChild, "EdtExplanation_LinkClicked", tChild, new LinkClickedEventArgs(sLink));
        }

        [Fact]
        public void HelpShowsTheUsageText()
        {
            string sText = "";
            TestHelpers.UseNewSettingsFolder();
            FrmDictionary tMain = TestHelpers.StartMainWindow();
            try
            {
                // Usage is reached through its menu handler. Exactly one FrmHelp must open, and
                // its text is read before OK closes it.
                Assert.Equal(1, TestHelpers.WithDialog<FrmHelp>(() => TestHelpers.Call(tMain, "MenUsage_Click", null, EventArgs.Empty), tHelp =>
                {
                    sText = TestHelpers.Get<RichTextBox>(tHelp, "EdtHelp").Text;
                    TestHelpers.Click(tHelp, "BtnOK");
                }));
                // The usage text must contain an internal link: the internal-link prefix followed
                // by house.
                Assert.Contains(ClassOptions.DICTIONARY_INTERNAL_LINK + "house", sText);
            }
            finally
            {
                tMain.Close();
            }
        }

        [Fact]
        public void WebLinkGoesToTheOpenerAndInternalLinkSearchesItsTerm()
        {
            // The stubs folder goes first on PATH so its opener is found before any other, and
            // XDG_OPEN_LOG names the file where it writes its target. Both are restored in finally
            // so later tests see the old environment.
            string sOldPath = Environment.GetEnvironmentVariable("PATH");
            string sLog = Path.Combine(TestHelpers.NewTempFolder(), "xdg-open.log");
            Environment.SetEnvironmentVariable("PATH", StubsFolder() + Path.PathSeparator + sOldPath);
            Environment.SetEnvironmentVariable("XDG_OPEN_LOG", sLog);
            TestHelpers.UseNewSettingsFolder();
            FrmDictionary tMain = TestHelpers.StartMainWindow();
            try
            {
                FrmChild tChild = (FrmChild)tMain.ActiveMdiChild;
                ClickLink(tChild, "http://www.example.org/page");
                // The opener runs as a separate process, so the test polls for its log up to 100
                // times at 50 ms, about five seconds, before reading it.
                for (int i = 0; i < 100 && !File.Exists(sLog); i++)
                    Thread.Sleep(50);
                Assert.Equal("http://www.example.org/page", File.ReadAllText(sLog).Trim());

                tChild.PerformAction(FrmChild.ActionType.AddEntry, "house", "a building to live in");
                // Clearing the fields first means the explanation can hold the text only if the
                // link click searched for house.
                tChild.PerformAction(FrmChild.ActionType.ClearAll);
                ClickLink(tChild, ClassOptions.DICTIONARY_INTERNAL_LINK + "house");
                Assert.Contains("a building to live in", TestHelpers.Get<RichTextBox>(tChild, "EdtExplanation").Text);
            }
            finally
            {
                // The added entry leaves the dictionary modified, so closing brings up a
                // FrmMessageBox, which the test answers with No.
                TestHelpers.WithDialog<FrmMessageBox>(() => tMain.Close(), tBox => TestHelpers.Click(tBox, "BtnNo"));
                Environment.SetEnvironmentVariable("PATH", sOldPath);
                Environment.SetEnvironmentVariable("XDG_OPEN_LOG", null);
            }
        }

        [Fact]
        public void WithoutAnOpenerAWebLinkFailsQuietly()
        {
            string sOldPath = Environment.GetEnvironmentVariable("PATH");
            // PATH holds only an empty folder, so no opener can be found; the test passes as long
            // as the click throws nothing.
            Environment.SetEnvironmentVariable("PATH", TestHelpers.NewTempFolder());
            TestHelpers.UseNewSettingsFolder();
            FrmDictionary tMain = TestHelpers.StartMainWindow();
            try
            {
                ClickLink((FrmChild)tMain.ActiveMdiChild, "http://www.example.org/page");
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", sOldPath);
                tMain.Close();
            }
        }
    }
}
