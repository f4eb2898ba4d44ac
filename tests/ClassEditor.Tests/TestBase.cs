using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Models;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ClassEditor.Tests
{
    /// <summary>
    /// Gives each test its own class and output folders, keeps MySettings.setting and the
    /// AppSettings statics as they were, and answers the modal windows a test opens.
    /// </summary>
    public abstract class TestBase : IDisposable
    {
        protected readonly string XmlFolder = NewFolder();
        protected readonly string OutputFolder = NewFolder();
        protected readonly string SettingsFile = Path.Combine(Application.StartupPath, "MySettings.setting");
        private readonly string settingsBackup = Path.GetTempFileName();
        private readonly object[] statics;
        private readonly List<IDisposable> owned = new List<IDisposable>();
        private Exception failure;

        protected TestBase()
        {
            statics = new object[] { AppSettings.MainLeft, AppSettings.MainTop, AppSettings.MainWidth, AppSettings.MainHeight,
                AppSettings.ReadXmlFolder, AppSettings.SourceOutputFolder, AppSettings.ProgramLanguage, AppSettings.EasyDisplayCSharp, AppSettings.EasyDisplayVbNet };
            File.Delete(settingsBackup);
            if (File.Exists(SettingsFile)) File.Move(SettingsFile, settingsBackup);
            AppSettings.ReadXmlFolder = XmlFolder;
            AppSettings.SourceOutputFolder = OutputFolder;
        }

        public void Dispose()
        {
            owned.ForEach(d => d.Dispose());
            AppSettings.MainLeft = (int)statics[0];
            AppSettings.MainTop = (int)statics[1];
            AppSettings.MainWidth = (int)statics[2];
            AppSettings.MainHeight = (int)statics[3];
            AppSettings.ReadXmlFolder = (string)statics[4];
            AppSettings.SourceOutputFolder = (string)statics[5];
            AppSettings.ProgramLanguage = (SettingEnums.OutputLanguage)statics[6];
            AppSettings.EasyDisplayCSharp = (SettingEnums.CSharpDisplayMode)statics[7];
            AppSettings.EasyDisplayVbNet = (SettingEnums.VbNetDisplayMode)statics[8];
            File.Delete(SettingsFile);
            if (File.Exists(settingsBackup)) File.Move(settingsBackup, SettingsFile);
            Directory.Delete(XmlFolder, true);
            Directory.Delete(OutputFolder, true);
            if (failure != null) throw failure;
        }

        private static string NewFolder()
        {
            string path = Path.Combine(Path.GetTempPath(), "ClassEditorTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>A class with an int and a String property, both with initial values.</summary>
        protected static ClassInfo UserClass(string name = "User")
        {
            ClassInfo info = new ClassInfo { ButsuriName = name, RonriName = "利用者", Comment = "" };
            info.Properties.Add(new ItemRecord { DataType = "int", ButsuriName = "Id", LogicalName = "番号", InitValue = "5" });
            info.Properties.Add(new ItemRecord { DataType = "String", ButsuriName = "Name", LogicalName = "名前", InitValue = "abc" });
            return info;
        }

        /// <summary>Writes a class XML file into the class folder as the program does.</summary>
        protected ClassInfo WriteClass(ClassInfo info)
        {
            info.FilePath = Path.Combine(XmlFolder, info.ButsuriName + ".xml");
            new Storage.ClassInfoSerializer().Save(info);
            return info;
        }

        /// <summary>Opens the main window as the program does, which runs its Load.</summary>
        protected MainForm ShowMainForm()
        {
            MainForm form = new MainForm();
            owned.Add(form);
            form.Show();
            Application.DoEvents();
            return form;
        }

        protected static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        protected static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        /// <summary>Runs a button's Click handler.</summary>
        protected static void Click(object target, string handler)
        {
            Call(target, handler, null, EventArgs.Empty);
        }

        /// <summary>
        /// Acts on the first form that passes the test once it is shown, from inside the modal
        /// loop the test is about to enter, so that no window is left open.
        /// </summary>
        protected void WhenShown<T>(Func<T, bool> isIt, Action<T> act) where T : Form
        {
            Timer timer = new Timer { Interval = 50 };
            owned.Add(timer);
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms)
                {
                    T form = open as T;
                    if (form != null && form.Visible && isIt(form))
                    {
                        timer.Stop();
                        try
                        {
                            act(form);
                        }
                        catch (Exception ex)
                        {
                            // Thrown out of the modal loop, it would open a dialog of its own.
                            failure = ex;
                            form.Close();
                        }
                        return;
                    }
                }
            };
            timer.Start();
        }

        protected void WhenShown<T>(Action<T> act) where T : Form
        {
            WhenShown<T>(f => true, act);
        }

        /// <summary>Clicks the given button of the next message box; one it lacks fails the test.</summary>
        protected void AnswerMessageBox(DialogResult answer)
        {
            WhenShown<Form>(f => f.GetType().Name == "MessageBoxForm", f => f.Controls.OfType<Button>().First(b => b.Text == answer.ToString()).PerformClick());
        }

        protected string[] OutputLines(string fileName)
        {
            return File.ReadAllLines(Path.Combine(OutputFolder, fileName));
        }
    }
}
