/*
 * Holds process-wide state in static fields: the loaded profile and main window, the rsync
 * executable and log paths, lookup tables of radio buttons, dry-run and change-tracking flags, and
 * the names and ports used to describe a source or destination.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace RsyncClientHelperGUI
{
  public static partial class GlobalData
  {
    /// <summary>
    /// Has no initializer, so it stays null until code assigns a profile.
    /// </summary>
    public static RsyncClientProfile rsyncClientProfile;
    public static RsyncClientReference rsyncClientReference = null;
    public static MainWindow mainGUI = null;
    /// <summary>
    /// The cwRsync client's rsync, unless the environment variable RSYNC_PATH names another.
    /// </summary>
    public static string rsyncPath = Environment.GetEnvironmentVariable("RSYNC_PATH") ?? @"C:\cwRsyncClient\bin\rsync.exe";
    /// <summary>
    /// rsync's log, in a temporary folder that Program.Main creates.
    /// </summary>
    public static string logFile = Path.Combine(Path.GetTempPath(), "RsyncClientHelper", "rsync.log");
    /// <summary>
    /// Filled by MainWindow.PopulateArgumentDictionaries.
    /// </summary>
    public static Dictionary<string, RadioButton> dictArgumentCategory = new Dictionary<string, RadioButton>();
    public static Dictionary<string, RadioButton> dictArgumentType = new Dictionary<string, RadioButton>();
    public static bool dryRun = false;
    public static bool profileChanged = false;
    /// <summary>
    /// Starts null, so no saved-profile hash exists until one is assigned.
    /// </summary>
    public static string lastSavedProfileHash = null;
    /// <summary>
    /// Read from the running assembly's version, giving four parts such as 1.2.0.0.
    /// </summary>
    public static string Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
    public const string ARGUMENT_CATEGORY_SOURCE = "Source";
    public const string ARGUMENT_CATEGORY_DESTINATION = "Destination";
    public const string ARGUMENT_TYPE_LOCALPATH = "Local path";
    public const string ARGUMENT_TYPE_REMOTESSH = "Remote SSH";
    public const string ARGUMENT_TYPE_RSYNCSERVER = "Rsync server";
    /// <summary>
    /// The standard ports for an rsync daemon (873) and SSH (22).
    /// </summary>
    public const int ARGUMENT_RSYNC_DEFAULT_PORT = 873;
    public const int ARGUMENT_SSH_DEFAULT_PORT = 22;
  }
}
