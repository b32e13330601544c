/*
 * Static helpers for strings, embedded text resources, time formatting, file and disk sizes, and
 * comparing dotted version strings. The two database list methods each read one embedded resource
 * through LoadRescFileLines.
 */
using System;
using System.Linq;
using System.IO;
using System.Reflection;

namespace SingleChannelECG
{
    public class Utils
    {

        #region String & File
        /// <summary>
        /// Convert a char array to a string. Trailing space will be removed.
        /// </summary>
        /// <param name="charArray"></param>
        /// <returns></returns>
        public static string ToString(char[] charArray)
        {
            return new string(charArray).TrimEnd(' ');
        }

        public static string[] LoadRescFileLines(string fileName)
        {
            System.Collections.ArrayList outlist = new System.Collections.ArrayList();
            // The resource name must match an embedded resource exactly; a missing one yields a
            // null stream and the reader constructor throws.
            StreamReader reader = new StreamReader(Assembly.GetExecutingAssembly()
                .GetManifestResourceStream(fileName));
            while (!reader.EndOfStream)
            {
                outlist.Add(reader.ReadLine());
            }
            reader.Close();
            return (String[])outlist.ToArray(typeof(string));
        }

        public static string TimeToText(double time)
        {
            // The input is in seconds: 3725.5 gives 3725 whole seconds, 1 hour, (3725 % 3600) / 60
            // = 2 minutes and 3725.5 % 60 = 5.5 seconds, so "1h 2m 5.5 s".
            int tmin = (int)time;
            int thour = tmin / 3600;
            int tmin2 = (tmin % 3600) / 60;
            return (thour.ToString() + "h " +
                       tmin2.ToString() + "m " +
                       (time % 60).ToString("0.0") + " s");
        }

        public static string[] GetCTSCSEDatabaseList()
        {
            return LoadRescFileLines("Multichannel_ECG.CTS_CSE_Database.CTSCYCFileList.txt");
        }

        public static string[] GetCTSCSENoiseList()
        {
            return LoadRescFileLines("Multichannel_ECG.CTS_CSE_Database.CTSN10FileList.txt");
        }

        public static long FileSize(string filePath)
        {
            FileInfo finfo = new FileInfo(filePath);
            return finfo.Length;
        }
        #endregion

        #region Support
        public static long GetDiskFreeSpace(string driveName)
        {
            DriveInfo[] allDrives = DriveInfo.GetDrives();

            foreach (DriveInfo d in allDrives)
            {
                // The name must match the drive's root form exactly, such as a letter, colon and
                // backslash on Windows; -1 means no ready drive matched.
                if (d.IsReady == true && d.Name == driveName)
                {
                    return d.TotalFreeSpace;
                }
            }
            return -1;
        }

        public static int CheckVersion(string server, string tool)
        {
            // Returns 1 when server is newer, -1 when it is older or the part counts differ, and 0
            // when equal; "1.2.10" against "1.2.9" gives 1 because parts compare as integers, not
            // text. A non-numeric part makes int.Parse throw.
            if (String.Compare(server, tool) == 0)
                return 0;

            string[] serverVersion = server.Split('.');
            string[] toolVersion = tool.Split('.');

            if (serverVersion.Length != toolVersion.Length)
                return -1;
            
            for (int i = 0; i < serverVersion.Length; i++)
            {
                int a = int.Parse(serverVersion[i]);
                int b = int.Parse(toolVersion[i]);
                if (a != b)
                {
                    if (a < b)
                        return -1;
                    else
                        return 1;
                }
            }
            return 0;
        }
        #endregion
    }
}
