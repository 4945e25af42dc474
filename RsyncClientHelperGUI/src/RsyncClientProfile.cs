/*
 * Holds one rsync job as a name, a list of arguments and a list of options, stored as JSON, and
 * turns it into an rsync command line. RsyncCommandString looks up each option's type in
 * GlobalData.rsyncClientReference and renders options and arguments through RsyncOptionString,
 * RsyncArgumentString and ConvertWindowsPath. StartRsyncProcess runs rsync with that line and
 * polls the child's memory and I/O counters into the run tab until it exits. It then shows a
 * summary with the log tail read by ReadEndTokens. The process field is shared with
 * StopRsyncProcess, which kills the same run.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Runtime.InteropServices;
using CyneTor;
using Newtonsoft.Json;

namespace RsyncClientHelperGUI
{
    public class RsyncClientProfile
    {
        /// <summary>
        /// Win32 call that fills IO_COUNTERS for a process handle; StartRsyncProcess uses it for
        /// the read, write and other byte totals.
        /// </summary>
        [DllImport("kernel32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        static extern bool GetProcessIoCounters(IntPtr ProcessHandle, out IO_COUNTERS IoCounters);

        /// <summary>
        /// The Win32 IO_COUNTERS structure that GetProcessIoCounters fills.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct IO_COUNTERS
        {
            /// <summary>
            /// Field order and ulong width must match the native structure, since
            /// LayoutKind.Sequential marshals fields in declaration order.
            /// </summary>
            public ulong ReadOperationCount;
            public ulong WriteOperationCount;
            public ulong OtherOperationCount;
            public ulong ReadTransferCount;
            public ulong WriteTransferCount;
            public ulong OtherTransferCount;
        }

        /// <summary>
        /// Moves and resizes a window; used to place the rsync console window above the main form.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool MoveWindow(IntPtr hWnd, int X, int Y, int nWidth, int nHeight, bool bRepaint);

        /// <summary>
        /// One Process object per profile, reused by StartRsyncProcess and StopRsyncProcess, so
        /// Stop acts on this profile's latest run.
        /// </summary>
        Process process = new Process();
        public RsyncClientProfile(string name)
        {
            Name = name;
            Arguments = new List<RsyncClientArgument>();
            Options = new List<Option>();

            // A new profile starts with the recursive and times switches on; "1" is the value
            // RsyncOptionString treats as switched on.
            Options.Add(new Option("recursive", "1"));
            Options.Add(new Option("times", "1"));
        }
        public string Name { get; set; }
        public IList<RsyncClientArgument> Arguments { get; set; }
        public IList<Option> Options { get; set; }

        public string RsyncCommand()
        {
            // Prepends the rsync executable path in quotes so a path with spaces stays one token;
            // StartRsyncProcess does not use this form and passes the path as FileName instead.
            return $"\"{GlobalData.rsyncPath}\" {RsyncCommandString()}";
        }

        public string ProfileChecksum()
        {
            // Null properties are left out, the same settings Save uses, so the hashed JSON has
            // the shape Save would write.
            JsonSerializerSettings jsonSettings = new JsonSerializerSettings();
            jsonSettings.NullValueHandling= NullValueHandling.Ignore;

            try
            {
                string json = JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented, jsonSettings);
                // The 32-byte hash is written as 64 lowercase hex digits, so profiles with
                // identical serialized content give equal strings.
                using (SHA256 sha256_hash = SHA256.Create())
                {
                    //Now Computing Hash
                    return string.Concat(sha256_hash
                                .ComputeHash(Encoding.UTF8.GetBytes(json))
                                .Select(item => item.ToString("x2")));
                }
            }
            catch (Exception exp)
            {
                // The Error category makes Notification ask the application to exit, yet the null
                // return still reaches the caller.
                Notification.Display(Notification.Category.Error, Notification.MessageCode.UNEXPECTED_CONDITION, exp.Message);
                return null;
            }
        }

        public static RsyncClientProfile Load(string path)
        {
            // Any read or parse failure warns and returns null, so callers must check for null
            // before use.
            try { return JsonConvert.DeserializeObject<RsyncClientProfile>(File.ReadAllText(path)); }
            catch (Exception exp)
            {
                Notification.Display(Notification.Category.Warning, Notification.MessageCode.CANT_LOAD_PROFILE, exp.Message);
                return null;
            }
        }
        /// <summary>
        /// This writes GlobalData.rsyncClientProfile, not a passed instance. A failure warns and
        /// gives false, so the caller can tell that nothing was written.
        /// </summary>
        public static bool Save(string path)
        {
            try
            {
                JsonSerializerSettings jsonSettings = new JsonSerializerSettings();
                jsonSettings.NullValueHandling = NullValueHandling.Ignore;

                File.WriteAllText(path, JsonConvert.SerializeObject(GlobalData.rsyncClientProfile, Newtonsoft.Json.Formatting.Indented, jsonSettings));
                return true;
            }
            catch (Exception exp)
            {
                Notification.Display(Notification.Category.Warning, Notification.MessageCode.CANT_SAVE_PROFILE, exp.Message);
                return false;
            }
        }
        /// <summary>
        /// Checks each option's Name and then its LongName before moving to the next option, so the
        /// first option in list order matching either way wins. Comparison is case-sensitive.
        /// Returns null when Options is null or nothing matches.
        /// </summary>
        public Option FindOptionByName(string name)
        {
            if (Options == null) { return null; }
            foreach (Option opt in Options)
            {
                if (opt.Name.Equals(name)) { return opt; }
                if (!string.IsNullOrEmpty(opt.LongName) && opt.LongName.Equals(name)) { return opt; }
            }
            return null;
        }

        //This method returns the rsync command line string based on profile information
        public string RsyncCommandString()
        {
            // Parts are appended in a fixed order: the -e ssh transport, the password file, each
            // option, every non-destination argument in list order, and the destination last,
            // since rsync takes sources before the destination.
            string command = "";

            RsyncClientArgument argument;
            //Handle Remote SSH if exits
            argument = Arguments.Where(arg => arg.Type.Equals("Remote SSH")).FirstOrDefault();
            if (argument != null)
            {
                // Only the first Remote SSH argument shapes the transport. Example: port 2222 and
                // key C:\keys\id give -e "/bin/ssh -p 2222 -i '/cygdrive/C/keys/id'".
                command = "-e \"/bin/ssh";
                if (argument.RemotePort != GlobalData.ARGUMENT_SSH_DEFAULT_PORT) { command += " -p " + argument.RemotePort; }
                if (!string.IsNullOrEmpty(argument.Path)) { command += " -i " + ConvertWindowsPath(argument.Path); }
                command += "\" ";
            }
            //Handle rsync server with password if exists
            argument = Arguments.Where(arg => arg.Type.Equals("Rsync server")).FirstOrDefault();
            // For an Rsync server argument, Path names a password file, passed with
            // --password-file in cygdrive form.
            if (argument != null && !string.IsNullOrEmpty(argument.Path)) { command += " --password-file " + ConvertWindowsPath(argument.Path); }
            //Handle  command line switches
            foreach (Option option in Options)
            {
                // The option's type comes from the reference, not the profile, and decides how its
                // value is rendered.
                string type = GlobalData.rsyncClientReference.FindOptionByName(option.Name).Type;
                // A switch that is off, or a value option left empty, makes RsyncOptionString
                // return null, which adds only a space.
                command += " " + RsyncOptionString(option.Name, option.Value, type);
            }

            //Handle Command line arguments according to predetermined order
            RsyncClientArgument destination = null;
            foreach (RsyncClientArgument item in Arguments)
            {
                if (!item.Category.Equals("Destination")) { command += " " + RsyncArgumentString(item); }
                else { destination = item; }
            }
            // Only the last Destination argument in the list is kept and appended.
            if (destination != null) { command += " " + RsyncArgumentString(destination); }

            return command;
        }

        /// <summary>
        /// A switch renders as OptionSpecifier plus the name, and only when its value is "1". Other
        /// types with a non-empty value render as specifier, name, "=" and value. Every other case
        /// returns null.
        /// </summary>
        public static string RsyncOptionString(string option, string value, string type)
        {
            string str = GlobalData.rsyncClientReference.OptionSpecifier + option;

            if (type.Equals("switch")) { if (value.Equals("1")) { return str; } }
            else
            {
                if (!string.IsNullOrEmpty(value))
                {
                    // For example, a directory value C:\Temp becomes '/cygdrive/C/Temp'.
                    if (type.Equals("file") || type.Equals("directory")) { value = ConvertWindowsPath(value); }
                    return str + "=" + value;
                }
            }
            return null;
        }

        public static string RsyncArgumentString (RsyncClientArgument argument)
        {
            // Each branch returns null when the argument can't be rendered, and RsyncCommandString
            // then appends just a space.
            if (argument.Type.Equals("Local path"))
            {
                // Only drive-letter and UNC paths are converted; other local values, an empty one
                // among them, fall through to null.
                if (argument.Value.Length > 1 && argument.Value.Substring(1,1).Equals(":")) { return ConvertWindowsPath(argument.Value); }
                if (argument.Value.StartsWith(@"\\")) { return ConvertWindowsPath(argument.Value); }
            }

            if (argument.Type.Equals("Remote SSH"))
            {
                // Host and path are both required. Example: user u, host h and value '/data/' give
                // "u@h:/data/"; quotes around the value are stripped and the whole is wrapped in
                // double quotes.
                if (string.IsNullOrEmpty(argument.RemoteHost) || string.IsNullOrEmpty(argument.Value)) { return null; }

                string str = string.IsNullOrEmpty(argument.UserName) ? "" : argument.UserName + "@";
                str += argument.RemoteHost + ":" + StripQuotes(argument.Value);
                return $"\"{str}\"";
            }

            if (argument.Type.Equals("Rsync server"))
            {
                if (string.IsNullOrEmpty(argument.RemoteHost) || string.IsNullOrEmpty(argument.Value)) { return null; }

                string str = "rsync://";
                if (!string.IsNullOrEmpty(argument.UserName)) { str += argument.UserName + "@"; }
                str += argument.RemoteHost;
                if (argument.RemotePort != GlobalData.ARGUMENT_RSYNC_DEFAULT_PORT) { str += ":" + argument.RemotePort; }
                str += "/" + StripQuotes(argument.Value);
                return $"\"{str}\"";
            }
            return null;
        }

        /// <summary>
        /// Removes one matching pair of outer single or double quotes: 'x' becomes x, while 'x" or
        /// a lone quote is returned as is.
        /// </summary>
        private static string StripQuotes(string value)
        {
            if (value.Length > 1)
            {
                if (value[0] == '"' || value[0] == '\'') { if (value[value.Length-1]== value[0]) { return value.Substring(1,value.Length-2); } }
            }
            return value;
        }

        /// <summary>
        /// Turns C:\Data\a into '/cygdrive/C/Data/a', with the drive letter kept as typed and the
        /// colon dropped, and \\srv\share into '//srv/share'. The single quotes keep spaces inside
        /// one shell token. Blank input gives null.
        /// </summary>
        public static string ConvertWindowsPath(string path)
        {
            if (string.IsNullOrWhiteSpace(path)) { return null; }
            if (path.StartsWith(@"\\")) { return $"'{path.Replace(@"\", "/")}'"; }
            // Treats character 0 as the drive letter and character 1 as the colon, cutting both
            // before the rest is converted.
            return "'/cygdrive/" + path.Substring(0, 1) + path.Substring(2).Replace(@"\", "/") + "'";
        }

        public void StartRsyncProcess(bool testRun)
        {
            // Deleting the old log keeps the summary's log tail limited to this run.
            if (File.Exists(GlobalData.logFile)) { File.Delete(GlobalData.logFile); }

            process.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
            process.StartInfo.UseShellExecute = false;
            // The resulting arguments are --stats, then --dry-run for a test run, then --log-file
            // with the quoted log path, then the profile's command string.
            process.StartInfo.Arguments = $"--stats " + (testRun ? "--dry-run " : "") + $"--log-file \"{GlobalData.logFile}\" " + $"{RsyncCommandString()}";
            process.StartInfo.FileName = GlobalData.rsyncPath;

            try
            {
                process.Start();
                // A brief pause lets the console window exist before its handle is read.
                // MoveWindow then makes it 120 pixels tall, directly above the main form and at
                // its width.
                Thread.Sleep(100);
                Console.Write(process.MainWindowHandle);
                MoveWindow(process.MainWindowHandle, GlobalData.mainGUI.Location.X, GlobalData.mainGUI.Location.Y - 120, GlobalData.mainGUI.Width, 120, true);
                GlobalData.mainGUI.ResetRunTab();

                IO_COUNTERS IoCounters;
                string str = "";
                // This loop runs on the calling thread and blocks it until rsync exits, sampling
                // every 500 ms.
                while (!process.HasExited)
                {
                    Thread.Sleep(500);
                    // Rechecks after the sleep so counters are not read from an exited process.
                    if (process.HasExited) { break; }
                    GetProcessIoCounters(process.Handle, out IoCounters);

                    str = $"Physical memory (bytes): Current: {process.WorkingSet64:N0}, Peak: {process.PeakWorkingSet64:N0}" + Environment.NewLine +
                          $"Paged memory (bytes): Current: {process.PagedMemorySize64:N0}, Peak: {process.PeakPagedMemorySize64:N0}" + Environment.NewLine +
                          $"Virtual memory (bytes): Current: {process.VirtualMemorySize64:N0}, Peak: {process.PeakVirtualMemorySize64:N0}" + Environment.NewLine +
                          $"I/O (bytes): Read: {IoCounters.ReadTransferCount:N0}, Write: {IoCounters.WriteTransferCount:N0}, Other: {IoCounters.OtherTransferCount:N0}" + Environment.NewLine;
                    GlobalData.mainGUI.UpdateRunTab(str, true);
                }

                //Process has exited. Display summary info
                string summary = $"Process is completed {(process.ExitCode == 0 ? "successfully." : "with errors.")}" + Environment.NewLine +
                                $"Exit code: {process.ExitCode}" + Environment.NewLine +
                                $"Start time: {process.StartTime.ToString()}" + Environment.NewLine +
                                $"Exit time: {process.ExitTime.ToString()}" + Environment.NewLine +
                                $"Elapsed time: {(process.ExitTime - process.StartTime).TotalSeconds:N2} seconds" + Environment.NewLine +
                                Environment.NewLine +
                                $"Check the log file for details. Last 15 lines:" + Environment.NewLine +
                                Environment.NewLine +
                                $"{ReadEndTokens(GlobalData.logFile, 16, Encoding.UTF8, "\n").Replace("\n", "\r\n")}";
                // The summary asks ReadEndTokens for 16 separators. When the log ends with a
                // newline, that newline counts as the first one, so the tail holds the last 15
                // lines.
                GlobalData.mainGUI.UpdateRunTab(summary, false);
            }
            catch (Exception exp) { Notification.Display(Notification.Category.Warning, Notification.MessageCode.CANT_RUN_RSYNC, exp.Message); }
        }

        /// <summary>
        /// Walks back from the end of the file one character width at a time, comparing the bytes
        /// there with the separator. When the count reaches numberOfTokens it returns everything
        /// after that separator. Example: "a\nb\n" with 2 tokens matches the final newline, then
        /// the one after a, and returns "b\n". With fewer separators the whole file is returned.
        /// </summary>
        public static string ReadEndTokens(string path, long numberOfTokens, Encoding encoding, string tokenSeparator)
        {
            // Character width is the byte count of a newline in this encoding, e.g. 1 for UTF-8
            // and 2 for UTF-16.
            int sizeOfChar = encoding.GetByteCount("\n");
            // The buffer is sized to the separator's encoded length and reused for each
            // comparison.
            byte[] buffer = encoding.GetBytes(tokenSeparator);

            using (FileStream fs = new FileStream(path, FileMode.Open))
            {
                Int64 tokenCount = 0;
                Int64 endPosition = fs.Length / sizeOfChar;

                for (Int64 position = sizeOfChar; position < endPosition; position += sizeOfChar)
                {
                    fs.Seek(-position, SeekOrigin.End);
                    fs.Read(buffer, 0, buffer.Length);

                    if (encoding.GetString(buffer) == tokenSeparator)
                    {
                        tokenCount++;
                        if (tokenCount == numberOfTokens)
                        {
                            // After the separator is read, the stream sits just past it, so the
                            // remaining bytes are the last lines without that separator.
                            byte[] returnBuffer = new byte[fs.Length - fs.Position];
                            fs.Read(returnBuffer, 0, returnBuffer.Length);
                            return encoding.GetString(returnBuffer);
                        }
                    }
                }

                // didn't find the string in the file
                fs.Seek(0, SeekOrigin.Begin);
                buffer = new byte[fs.Length];
                fs.Read(buffer, 0, buffer.Length);
                return encoding.GetString(buffer);
            }
        }

        public void DisplayLogFile()
        {
            // The path is quoted so a log path with spaces reaches notepad as one argument.
            try { Process.Start("notepad.exe", $"\"{GlobalData.logFile}\""); }
            catch (Exception exp) { Notification.Display(Notification.Category.Warning, Notification.MessageCode.CANT_DISPLAY_LOGFILE, exp.Message); }
        }

        public void StopRsyncProcess()
        {
            // HasExited throws while this profile has started no rsync, which warns too.
            try
            {
                if (!process.HasExited)
                {
                    // Kill ends the rsync run, and the run tab then gets a termination line.
                    process.Kill();
                    GlobalData.mainGUI.UpdateRunTab($"Process is terminated upon request.", false);
                }
            }
            catch (Exception exp) { Notification.Display(Notification.Category.Warning, Notification.MessageCode.CANT_STOP_RSYNC, exp.Message); }
        }
    }
}
