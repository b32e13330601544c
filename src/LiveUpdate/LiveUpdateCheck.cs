using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using MivoZa;
using SingleChannelECG;
using SingleChannelECG.Properties;

namespace LiveUpdate
{
    /// <summary>
    /// Start-up check for a newer program or firmware. The source that the LiveUpdateSource
    /// setting names (a URL or a file) holds three lines, after any lines starting with '#': the
    /// newest program version, the newest firmware version and the page to get them from.
    /// </summary>
    static class LiveUpdateCheck
    {
        public static void Run(string fwVersion)
        {
            string[] latest;
            try
            {
                // A relative source, such as the default "LiveUpdate.txt", lies beside the exe.
                if (!Uri.TryCreate(Settings.Default.LiveUpdateSource, UriKind.Absolute, out Uri source))
                    source = new Uri(Program.WorkingDirectory() + Settings.Default.LiveUpdateSource);
                lock (LiveUpdateLock.theLock)
                    latest = new WebClient().DownloadString(source).Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                        .Where(line => !line.StartsWith("#")).ToArray();
            }
            catch (Exception)
            {
                return;     // no update source reachable
            }
            Settings.Default.IgnoreVersionAP = Offer("program", latest[0], Program.AssemblyFileVersion, Settings.Default.IgnoreVersionAP, latest[2]);
            Settings.Default.IgnoreVersion = Offer("firmware", latest[1], fwVersion, Settings.Default.IgnoreVersion, latest[2]);
            Settings.Default.Save();
        }

        /// <summary>
        /// Asks about a newer version unless it is the one the user chose to ignore, and returns
        /// the version to ignore from now on.
        /// </summary>
        internal static string Offer(string what, string newest, string current, string ignored, string page)
        {
            if (String.IsNullOrEmpty(current) || newest == ignored || Utils.CheckVersion(newest, current) <= 0)
                return ignored;
            LiveUpdateConfirmForm dlg = new LiveUpdateConfirmForm("A newer " + what + " version " + newest + " is available (this is " + current + ").\nOpen the download page?",
                "Live Update", MessageBoxIcon.Question);
            if (dlg.ShowDialog() == DialogResult.Yes)
                Process.Start(page);
            return dlg.IgnoreUpdate ? newest : ignored;
        }
    }
}
