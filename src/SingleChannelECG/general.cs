/*
 * Helpers for the rest of the program: choosing and caching a free local HTTP port, locating the
 * data and EDF folders, building the Access connection string, checking numeric text, mapping the
 * UI language to a database language code, and reading whole text files.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using eJetMicro2CSharp;
using System.Data;

using System.IO;


namespace SingleChannelECG
{
    class general
    {

        /// <summary>
        /// Built from the root of the system drive, e.g. C:\Physionet\SECG\ when Windows is on C:.
        /// </summary>
        public static string EDFStoragePath = Path.Combine(Path.GetPathRoot(Environment.GetFolderPath(Environment.SpecialFolder.System) + Path.DirectorySeparatorChar), "Physionet", "SECG") + Path.DirectorySeparatorChar;



         public static string EDF_Initial_DateTime = "";
        public static Double EDF_Hz = 0;

        /// <summary>
        /// A value of -1 means no port has been chosen yet; once set, it is reused for the rest of
        /// the process.
        /// </summary>
        private static int _UnusedPort = -1;
        public static int http_port()
        {
            if (_UnusedPort > 0) return _UnusedPort;
            // 取得今啟用的port
            List<int> active_ports = System.Net.NetworkInformation.IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpListeners().Select(p => p.Port).ToList();
            // 該範圍的port有找到沒啟用的，就使用它
            for (int port = 8085; port < 10085; port++)
            {
                // The listener list is a snapshot, so a port free here can still be taken before
                // HttpServer starts.
                if (!active_ports.Contains(port))
                {
                    _UnusedPort = port;
                    break;
                }
            }
            // When every port in 8085 to 10084 is busy, 8085 is used anyway.
            if (_UnusedPort < 0) _UnusedPort = 8085;
            return _UnusedPort;
        }

        public static string http_start_location()
        {
            return "http://localhost:" + http_port() + "/";
        }

        public static string DataFolder()
        {

                return System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\MivoZa\SECG\data";

        }

        public static string db_location()
        {
            string cur_folder = Directory.GetCurrentDirectory();

            // Under Program Files, the database is copied to the per-user data folder only when
            // that folder does not yet exist; copy errors are ignored.
            if (cur_folder.Contains("Program Files"))
            {
                if (!Directory.Exists(DataFolder()))
                {
                    Directory.CreateDirectory(DataFolder());  

                    try
                    {
                        File.Copy( cur_folder + @"\SECG.mdb",  DataFolder()  + @"\SECG.mdb", true);
                    }
                    catch (Exception)
                    {
                    }
                }



                cur_folder = Program.DataFolder();
            }
            return "Driver={Microsoft Access Driver (*.mdb)};Dbq=" + cur_folder + @"\\SECG.mdb" +
                @"; providerName=System.Data.Oledb; UID=Admin;PWD=<DB_PASSWORD>";
        }

        public static string get_current_running_folder()
        {
            return Directory.GetCurrentDirectory().ToString();
        }

        public static string db_type()
        {
            return "ACCESS";
        }

        /// <summary>
        /// Blank text is rejected; "12", "-3." and ".5" match, while "1e3" and text with
        /// surrounding spaces do not. A null argument throws on Trim.
        /// </summary>
        public static bool IsNumeric(string value)
        {
            if (value.Trim() == "")
                return (false);
            else
                return System.Text.RegularExpressions.Regex.IsMatch(value, @"^[+-]?(\d+[.]?\d*|[.]\d+)$");
        }


        /// <summary>
        /// Any UI language other than en, zh-Hant or zh-Hans falls back to English.
        /// </summary>
        public static string get_current_language_code_for_db()
        {
            switch (LanguageSet.GetLang().ToString())
            {
                case "en":
                    return "en-US";
                case "zh-Hant":
                    return "zh-TW";
                case "zh-Hans":
                        return "zh-CN";
                default:
                    return "en-US";


            }

        }




        public static string ReadFile(string path)
        {
            StreamReader sr = File.OpenText(path);
            string content = sr.ReadToEnd();
            sr.Close();
            return content;
        }


    }

}
