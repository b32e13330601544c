/*
 * Starts the Windows Forms application under a chosen UI culture and provides static helpers for
 * paths, recursive directory copying and assembly attributes. Only Main depends on order; the
 * helpers share no state.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Threading;

namespace SingleChannelECG
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // The culture is set on this thread before any form exists, so resources loaded by the
            // form's constructor use the language that LanguageSet.GetLang returns.
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(LanguageSet.GetLang());
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new SingleChannelECG());
        }

        /// <summary>
        /// Get the working directory of the application.
        /// </summary>
        /// <returns>WorkingDirectory is returned as with ended en slash </returns>
        public static String WorkingDirectory()
        {
            // Uses the entry assembly's file location, so the result is the executable's folder
            // rather than the current directory, and callers can append a file name directly.
            return Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + "\\";
        }

        public static String DataFolder()
        {
            string localAppData = System.Environment.GetFolderPath(
                System.Environment.SpecialFolder.LocalApplicationData);
            // Unlike WorkingDirectory, this path has no trailing backslash, so callers must add
            // one before a file name.
            return localAppData + @"\MivoZa\SECG\data";
        }

        public static void CopyDir(string SourcePath, string DestinationPath)
        {
            // Every subdirectory is created first so that each later File.Copy finds its target
            // folder; each destination path is formed by replacing the source text inside the
            // found path.
            foreach (string dirPath in Directory.GetDirectories(SourcePath, "*",
                SearchOption.AllDirectories))
                Directory.CreateDirectory(dirPath.Replace(SourcePath, DestinationPath));

            // Files already at the destination are overwritten because the overwrite flag is true.
            foreach (string newPath in Directory.GetFiles(SourcePath, "*.*",
                SearchOption.AllDirectories))
                File.Copy(newPath, newPath.Replace(SourcePath, DestinationPath), true);
        }

        #region Assembly Attribute Accessors

        /// <summary>
        /// Each accessor reads its attribute from the executing assembly and returns an empty
        /// string when the attribute is absent.
        /// </summary>
        public static string AssemblyTitleName
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyTitleAttribute)attributes[0]).Title;
            }
        }
        public static string AssemblyProductName
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }
        public static string AssemblyFileVersion
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyFileVersionAttribute)attributes[0]).Version;
            }
        }
        #endregion
    }
}
