using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace test.Tests
{
    /// <summary>
    /// Runs UI work on a thread of its own, pumps its messages, answers its message boxes and
    /// reaches the forms' private parts.
    /// </summary>
    static class Ui
    {
        public static readonly string Settingsfile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Bubbles_at_the_desktop.engine");

        public static void Run(Action body)
        {
            Exception error = null;
            Thread thread = new Thread(() => { try { body(); } catch (Exception e) { error = e; } });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(120000), "the UI thread hangs");
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        public static bool Pump(Func<bool> done, int ms = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return done();
        }

        public static void Pump(int ms)
        {
            Pump(() => false, ms);
        }

        /// <summary>Answers every message box of this thread with the button named, and lists its text.</summary>
        public static List<string> Answer(string button)
        {
            List<string> texts = new List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && !f.InvokeRequired).ToArray())
                {
                    texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.Controls.OfType<Button>().First(b => b.Text == button || b.Text == "OK").PerformClick();
                }
            };
            timer.Start();
            return texts;
        }

        /// <summary>
        /// Waits until the advert panel's update has shown its title and, where a test hid panel1
        /// first, has shown it again at its end; under Mono the update may run on the worker thread.
        /// </summary>
        public static void Loaded(adpanel panel)
        {
            Assert.True(Pump(() => panel.label1.Text != "" && panel.panel1.Visible));
        }

        public static void Loaded(Settings settings)
        {
            Loaded(Field<adpanel>(settings, "adpanel1"));
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static void Call(object owner, string name, params object[] args)
        {
            owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        public static void Click(object owner, string name)
        {
            object item = Field<object>(owner, name);
            item.GetType().GetMethod("PerformClick").Invoke(item, null);
        }

        /// <summary>Starts the built program from its own folder with a HOME of its own.</summary>
        public static Process Start(string home, string args = "")
        {
            string exe = typeof(Mainform).Assembly.Location;
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + exe + "\" " + args) { UseShellExecute = false, WorkingDirectory = Path.GetDirectoryName(exe) };
            info.EnvironmentVariables["HOME"] = home;
            return Process.Start(info);
        }

        public static string Output(string file, string args)
        {
            ProcessStartInfo info = new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process process = Process.Start(info))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        public static string NewHome()
        {
            string home = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(home);
            return home;
        }
    }
}
