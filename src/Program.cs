/*
 * Starts a Windows Forms application with one main window, after moving old-named license and
 * settings files to names built from the running executable's file name. Settings are loaded
 * lazily on first use of AppSettings and saved when the application exits. Unhandled UI-thread
 * exceptions are shown in a message box rather than ending the process.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace ZenveNix
{
    static class Program
    {
        static Settings _appSettings;
        /// <summary>
        /// Loads settings on the first get and caches them; assigning null makes the next get
        /// reload.
        /// </summary>
        internal static Settings AppSettings
        {
            get
            {
                if (_appSettings == null)
                {
                    _appSettings = Settings.LoadSettings();
                }
                return _appSettings;
            }
            set
            {
                _appSettings = value;
            }
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            System.Windows.Forms.Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
            System.Windows.Forms.Application.ApplicationExit += new EventHandler(Application_ApplicationExit);
            RenameConfigFiles();
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            System.Windows.Forms.Application.Run(new ProfilerMainWindow());
        }

        static void RenameConfigFiles()
        {
            //rename LINQ-to-SQL config files, if any
            Assembly a = Assembly.GetExecutingAssembly();
            string l2sExe = a.Location;
            string thisExeName = Path.GetFileName(l2sExe);
            // Checks the executable's own folder first, then a subfolder of the user's local
            // application data.
            string[] candidateDirectories = new string[] { Path.GetDirectoryName(l2sExe), 
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "garbelio")};
            string[,] fileRenames = {
                {"GarbelioL2SProfiler.EXE.lic", "%asm%.lic"}, 
                {"GarbelioL2SProfiler.EXE.settings.config", "%asm%.settings.config"}
            };

            foreach (string dir in candidateDirectories)
            {
                // Length of a two-dimensional array counts every element, so 4 / 2 gives the 2
                // rename pairs.
                for (int i = 0; i < fileRenames.Length / 2; i++)
                {
                    string oldFile = fileRenames[i, 0];
                    string newFile = fileRenames[i, 1];
                    string oldFilePath = Path.Combine(dir, oldFile);
                    if (File.Exists(oldFilePath))
                    {
                        // For example, an executable named App.exe turns the placeholder pattern
                        // into App.exe.lic.
                        string newFilePath = Path.Combine(dir, newFile.Replace("%asm%", thisExeName));
                        // A failed move, such as when the target already exists, is ignored and
                        // leaves the old file in place.
                        try
                        {
                            File.Move(oldFilePath, newFilePath);
                        }
                        catch { }
                    }
                }
            }
        }


        static void Application_ApplicationExit(object sender, EventArgs e)
        {
            // Reading the property loads settings first if nothing used them earlier, so a save
            // always has an instance.
            AppSettings.Save();
        }

        static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            ShowException(e.Exception);
        }
        internal static void ShowException(Exception e)
        {
            // Includes the full exception text with its stack trace, and the application keeps
            // running after OK.
            MessageBox.Show("An unexpected error occured. Please retry the operation.\r\n\r\n" + e.ToString(),
                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
    }
}
