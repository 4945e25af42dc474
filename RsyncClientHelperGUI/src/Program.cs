/*
 * Starts the WinForms program. It makes sure the folder for GlobalData.logFile exists, reads the
 * option reference JSON next to the executable into GlobalData.rsyncClientReference, and then runs
 * MainWindow as the main form. The window is only created after both steps succeed, so forms built
 * later can rely on the reference being loaded.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace RsyncClientHelperGUI
{
    static class Program
    {
        /// <summary>
        /// The option reference, shipped beside the executable.
        /// </summary>
        public static readonly string ReferenceFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RsyncClientReference.json");

        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            // This has to run before any window is created, which is why it comes first in Main.
            Application.SetCompatibleTextRenderingDefault(false);

            // Both failures are of the Error category, so the program ends after the message.
            try { Directory.CreateDirectory(Path.GetDirectoryName(GlobalData.logFile)); }
            catch (Exception exp)
            {
                Notification.Display(Notification.Category.Error, Notification.MessageCode.CANT_CREATE_TEMP_DIRECTORY, exp.Message);
                return;
            }

            // A missing file, unreadable JSON or a read error all end up in the catch below.
            try { GlobalData.rsyncClientReference = JsonConvert.DeserializeObject<RsyncClientReference>(File.ReadAllText(ReferenceFile)); }
            catch (Exception exp)
            {
                Notification.Display(Notification.Category.Error, Notification.MessageCode.CANT_LOAD_REFERENCE, exp.Message);
                return;
            }

            // The window is stored in GlobalData before Run, so it can be reached from there while
            // the message loop runs.
            GlobalData.mainGUI = new MainWindow();
            Application.Run(GlobalData.mainGUI);
        }
    }
}
