// Shared by the tests: a private settings folder, access to the forms' controls, and answers for
// the modal dialogs that a job opens.
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dictionary.Tests
{
    public static class TestHelpers
    {
        public static string NewTempFolder()
        {
            string sFolder = Path.Combine(Path.GetTempPath(), "dictionary-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sFolder);
            return sFolder;
        }

        /// <summary>
        /// Gives this process a new, empty settings folder (ClassOptions puts it under the user's
        /// application data folder, which Mono takes from XDG_CONFIG_HOME).
        /// </summary>
        public static string UseNewSettingsFolder()
        {
            string sFolder = NewTempFolder();
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", sFolder);
            return sFolder;
        }

        /// <summary>
        /// Starts the main window as Program.Main does and waits until its first dictionary
        /// window is open.
        /// </summary>
        public static FrmDictionary StartMainWindow()
        {
            FrmDictionary tMain = new FrmDictionary(new ClassMutex());
            tMain.Show();
            for (int i = 0; i < 50 && tMain.ActiveMdiChild == null; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            return tMain;
        }

        public static T Get<T>(object tObject, string sName)
        {
            return (T)FindField(tObject.GetType(), sName).GetValue(tObject);
        }

        public static object Call(object tObject, string sName, params object[] aArgs)
        {
            for (Type t = tObject.GetType(); t != null; t = t.BaseType)
            {
                foreach (MethodInfo tMethod in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (tMethod.Name == sName && tMethod.GetParameters().Length == aArgs.Length)
                        return tMethod.Invoke(tObject, aArgs);
                }
            }
            throw new MissingMethodException(tObject.GetType().Name, sName);
        }

        private static FieldInfo FindField(Type tType, string sName)
        {
            for (Type t = tType; t != null; t = t.BaseType)
            {
                FieldInfo tField = t.GetField(sName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (tField != null)
                    return tField;
            }
            throw new MissingFieldException(tType.Name, sName);
        }

        /// <summary>
        /// Runs tAction (which opens a modal dialog); each time a dialog of type T is shown,
        /// tAnswer acts on it (e.g. sets fields and clicks a button). Returns how many were answered.
        /// </summary>
        public static int WithDialog<T>(Action tAction, Action<T> tAnswer) where T : Form
        {
            int iAnswered = 0;
            Timer tTimer = new Timer();
            tTimer.Interval = 50;
            tTimer.Tick += delegate
            {
                foreach (Form tForm in Application.OpenForms)
                {
                    T tDialog = tForm as T;
                    if (tDialog != null && tDialog.Visible && tDialog.Modal)
                    {
                        tTimer.Enabled = false;
                        iAnswered++;
                        tAnswer(tDialog);
                        tTimer.Enabled = true;
                        return;
                    }
                }
            };
            tTimer.Start();
            try
            {
                tAction();
            }
            finally
            {
                tTimer.Stop();
                tTimer.Dispose();
            }
            return iAnswered;
        }

        /// <summary>Clicks the named button of a dialog.</summary>
        public static void Click(Form tForm, string sButton)
        {
            Get<Button>(tForm, sButton).PerformClick();
        }
    }
}
