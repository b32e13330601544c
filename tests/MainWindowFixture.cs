using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MainWindow = SingleChannelECG.SingleChannelECG;

namespace SingleChannelECG.Tests
{
    /// <summary>
    /// A shown main window against the device stand-in (stubs/device), which writes each call it
    /// gets to the file named by SECG_DEVICE_LOG.
    /// </summary>
    public abstract class MainWindowFixture : IDisposable
    {
        readonly string log = Path.GetTempFileName();
        protected readonly MainWindow form;

        protected MainWindowFixture()
        {
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            LanguageSet.SetLang("en");
            Environment.SetEnvironmentVariable("SECG_DEVICE_LOG", log);
            form = new MainWindow();
            form.Show();
            Pump(100);
        }

        public void Dispose()
        {
            foreach (Form open in Application.OpenForms.Cast<Form>().Reverse().ToArray())
                open.Close();
            form.Dispose();
            Environment.SetEnvironmentVariable("SECG_DEVICE_LOG", null);
            File.Delete(log);
        }

        protected static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs act on the first open T (named typeName, if given) from inside a modal loop, which
        /// is how a test reaches a dialog while ShowDialog blocks.
        /// </summary>
        protected static void WhenOpen<T>(Action<T> act, string typeName = null) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => typeName == null || f.GetType().Name == typeName);
                if (form == null)
                    return;
                timer.Dispose();
                act(form);
            };
            timer.Start();
        }

        protected string[] Calls(Action action)
        {
            File.WriteAllText(log, "");
            action();
            return File.ReadAllLines(log);
        }
    }
}
