/*
 * These tests check the rsync command the Run tab builds from a profile, and run rsync for real to
 * see its results reported. Windows paths in arguments and options become single-quoted /cygdrive
 * paths; for example, C:\restore is written as '/cygdrive/C/restore'. The tests run on a Unix-like
 * host. Folders made there pass through App.Win before being entered, shell scripts and chmod are
 * used, and one test starts a local rsync daemon. App.RunAndWait clicks a Run-tab button and
 * returns the summary text shown when the process ends.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Option = CyneTor.Option;
using RsyncClientHelperGUI;
using Xunit;

public class RunTests
{
    /// <summary>
    /// Sets file modes. rsync refuses secrets and password files that others can read, and the
    /// script below must be executable.
    /// </summary>
    static void Chmod(string mode, string file)
    {
        Process.Start("chmod", $"{mode} \"{file}\"").WaitForExit();
    }

    [Fact]
    public void CommandOfRemoteSshSourceWithOptionsOfEachType()
    {
        App.Run(() =>
        {
            App.AddArgument("Source", "Remote SSH", @"C:\keys\id_ed25519", "backup.example", 2222, "me", "/srv/data/");
            App.AddArgument("Destination", "Local path", @"C:\restore");
            GlobalData.rsyncClientProfile.Options.Add(new Option("compress", "1"));
            GlobalData.rsyncClientProfile.Options.Add(new Option("bwlimit", "100"));
            GlobalData.rsyncClientProfile.Options.Add(new Option("exclude", "*.tmp"));
            GlobalData.rsyncClientProfile.Options.Add(new Option("exclude-from", @"C:\lists\skip.txt"));
            GlobalData.rsyncClientProfile.Options.Add(new Option("backup-dir", @"D:\backups"));

            App.Tab("Run");
            App.Click("buttonRunActionCommand");
            // Each option type has its own form: a checkbox gives a bare flag, a number gives
            // =value, text stays unquoted, and file or folder paths become quoted /cygdrive paths.
            // The SSH key and port go into -e, and the remote source becomes "user@host:path". The
            // double space after -e's value is part of the expected text.
            Assert.Equal($"\"{GlobalData.rsyncPath}\" -e \"/bin/ssh -p 2222 -i '/cygdrive/C/keys/id_ed25519'\"  --recursive --times --compress --bwlimit=100" +
                         " --exclude=*.tmp --exclude-from='/cygdrive/C/lists/skip.txt' --backup-dir='/cygdrive/D/backups' \"me@backup.example:/srv/data/\" '/cygdrive/C/restore'",
                         App.Get<TextBox>("textBoxRun").Text);
        });
    }

    [Fact]
    public void CommandOfRsyncServerSourceWithPasswordFile()
    {
        App.Run(() =>
        {
            App.AddArgument("Destination", "Local path", @"\\nas\restore");
            App.AddArgument("Source", "Rsync server", @"C:\secrets\rsync.pw", "mirror.example", 8873, "reader", "pub/data");

            App.Tab("Run");
            App.Click("buttonRunActionCommand");
            Assert.Equal($"\"{GlobalData.rsyncPath}\"  --password-file '/cygdrive/C/secrets/rsync.pw' --recursive --times \"rsync://reader@mirror.example:8873/pub/data\" '//nas/restore'",
                         App.Get<TextBox>("textBoxRun").Text);
        });
    }

    [Fact]
    public void CommandLeavesOutAnEmptyLocalPath()
    {
        App.Run(() =>
        {
            App.AddArgument("Source", "Local path", "");
            App.AddArgument("Destination", "Local path", @"C:\restore");

            App.Tab("Run");
            // No button is clicked: the command is already there when the tab opens. The empty
            // source leaves only its separating space, giving two spaces before the destination.
            Assert.Equal($"\"{GlobalData.rsyncPath}\"  --recursive --times  '/cygdrive/C/restore'", App.Get<TextBox>("textBoxRun").Text);
        });
    }

    [Fact]
    public void DryRunChangesNothingAndRunCopies()
    {
        string folder = App.NewFolder();
        Directory.CreateDirectory(Path.Combine(folder, "src"));
        File.WriteAllText(Path.Combine(folder, "src", "a.txt"), "hello");
        App.Run(() =>
        {
            App.AddArgument("Source", "Local path", App.Win(folder + "/src/"));
            App.AddArgument("Destination", "Local path", App.Win(folder + "/dst"));

            // A dry run counts the one file that would be sent but doesn't create the destination.
            string summary = App.RunAndWait("buttonRunActionDryRun");
            Assert.StartsWith("Process is completed successfully." + Environment.NewLine + "Exit code: 0", summary);
            Assert.Contains("Number of regular files transferred: 1", summary);
            Assert.False(Directory.Exists(Path.Combine(folder, "dst")));

            summary = App.RunAndWait("buttonRunActionRun");
            Assert.StartsWith("Process is completed successfully." + Environment.NewLine + "Exit code: 0", summary);
            // The text from the "Last 15 lines:" heading on splits into that heading plus 15
            // output lines, 16 in all. The last is rsync's total line, where 5 is the byte length
            // of "hello".
            string[] lines = summary.Substring(summary.IndexOf("Last 15 lines:")).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(16, lines.Length);
            Assert.Contains("total size is 5", lines[15]);
            Assert.Equal("hello", File.ReadAllText(Path.Combine(folder, "dst", "a.txt")));
        });
    }

    [Fact]
    public void RunAgainstRsyncDaemonWithPasswordFile()
    {
        string folder = App.NewFolder();
        Directory.CreateDirectory(Path.Combine(folder, "module"));
        File.WriteAllText(Path.Combine(folder, "module", "b.txt"), "from the daemon");
        File.WriteAllText(Path.Combine(folder, "rsyncd.secrets"), "reader:s3cret\n");
        File.WriteAllText(Path.Combine(folder, "client.pw"), "s3cret\n");
        Chmod("600", Path.Combine(folder, "rsyncd.secrets"));
        Chmod("600", Path.Combine(folder, "client.pw"));
        // One read-only module named data, serving the module folder and open only to user reader
        // with the given secrets file; chroot is off so the daemon can run without root.
        File.WriteAllText(Path.Combine(folder, "rsyncd.conf"),
            $"use chroot = no\n[data]\n    path = {folder}/module\n    read only = yes\n    auth users = reader\n    secrets file = {folder}/rsyncd.secrets\n");

        // Binding to port 0 makes the system choose a free port, which is read and released for
        // the daemon to use.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        // With --no-detach the daemon stays this child process, so the Kill in finally stops it.
        Process daemon = Process.Start("/usr/bin/rsync", $"--daemon --no-detach --address=127.0.0.1 --port={port} --config={folder}/rsyncd.conf");
        try
        {
            // Polls until a connection succeeds, so the daemon is listening before the program
            // connects.
            App.WaitFor(() => { try { new TcpClient("127.0.0.1", port).Close(); return true; } catch (SocketException) { return false; } }, 10);
            App.Run(() =>
            {
                // The password file gives the client the password that matches reader's entry in
                // the secrets file.
                App.AddArgument("Source", "Rsync server", App.Win(folder + "/client.pw"), "127.0.0.1", port, "reader", "data/");
                App.AddArgument("Destination", "Local path", App.Win(folder + "/dst"));

                Assert.StartsWith("Process is completed successfully.", App.RunAndWait("buttonRunActionRun"));
                Assert.Equal("from the daemon", File.ReadAllText(Path.Combine(folder, "dst", "b.txt")));
            });
        }
        finally { daemon.Kill(); }
    }

    [Fact]
    public void FailedRunShowsErrorsAndExitCode()
    {
        string folder = App.NewFolder();
        App.Run(() =>
        {
            App.AddArgument("Source", "Local path", App.Win(folder + "/missing"));
            App.AddArgument("Destination", "Local path", App.Win(folder + "/dst"));

            // A source that doesn't exist makes rsync end with exit code 23, a partial transfer
            // due to error.
            Assert.StartsWith("Process is completed with errors." + Environment.NewLine + "Exit code: 23", App.RunAndWait("buttonRunActionRun"));
        });
    }

    [Fact]
    public void RsyncThatCantBeStartedWarns()
    {
        // GlobalData is shared by all tests, so the rsync path is put back in finally.
        string rsyncPath = GlobalData.rsyncPath;
        // A path inside a new empty folder, where no rsync file exists.
        GlobalData.rsyncPath = Path.Combine(App.NewFolder(), "rsync.exe");
        try
        {
            App.Run(() =>
            {
                var messages = App.Answer(form => DialogResult.OK);
                App.RunAndWait("buttonRunActionRun");
                Assert.StartsWith("Can't run rsync.", messages.Single());
            });
        }
        finally { GlobalData.rsyncPath = rsyncPath; }
    }

    [Fact]
    public void StopEndsTheRunningRsync()
    {
        string folder = App.NewFolder();
        Directory.CreateDirectory(Path.Combine(folder, "src"));
        // At a bwlimit of 100 KiB/s, 4,000,000 bytes take about 39 s, which keeps rsync running
        // long enough to be stopped.
        File.WriteAllBytes(Path.Combine(folder, "src", "big"), new byte[4000000]);
        App.Run(() =>
        {
            App.AddArgument("Source", "Local path", App.Win(folder + "/src/"));
            App.AddArgument("Destination", "Local path", App.Win(folder + "/dst"));
            GlobalData.rsyncClientProfile.Options.Add(new Option("bwlimit", "100"));

            // Before this profile's first run there is nothing that Stop can end, and it says so.
            var messages = App.Answer(form => DialogResult.OK);
            // Stop is called before this profile has ever run, when there is no process to end.
            GlobalData.rsyncClientProfile.StopRsyncProcess();
            Assert.StartsWith("Can't stop rsync.", messages.Single());

            App.Tab("Run");
            App.Click("buttonRunActionRun");
            // Stop becomes enabled while rsync runs, and the Run text then shows the process's
            // memory and I/O figures.
            App.WaitFor(() => App.Get<Button>("buttonRunActionStop").Enabled);
            Assert.StartsWith("Physical memory (bytes): Current: ", App.Get<TextBox>("textBoxRun").Text);
            Assert.Contains("I/O (bytes): Read: 0, Write: 0, Other: 0", App.Get<TextBox>("textBoxRun").Text);
            Stopwatch watch = Stopwatch.StartNew();
            App.Click("buttonRunActionStop");
            // The message replaces the Run text right after the click, before the process has
            // ended.
            Assert.Equal("Process is terminated upon request.", App.Get<TextBox>("textBoxRun").Text);

            // The ended process is then reported as completed with errors, and all of this must
            // happen within 10 s of the click.
            App.WaitFor(() => App.Get<TextBox>("textBoxRun").Text.StartsWith("Process is completed with errors."), 10);
            Assert.True(watch.Elapsed.TotalSeconds < 10);
        });
    }

    [Fact]
    public void LogOpensTheLogFileInNotepad()
    {
        string folder = App.NewFolder();
        string shown = Path.Combine(folder, "shown.log");
        // A shell script named notepad.exe that copies the file it is given to shown.log; it is
        // put first on PATH, with Unix ':' as the separator.
        File.WriteAllText(Path.Combine(folder, "notepad.exe"), $"#!/bin/sh\ncp \"$1\" \"{shown}\"\n");
        Chmod("755", Path.Combine(folder, "notepad.exe"));
        string path = Environment.GetEnvironmentVariable("PATH");
        Environment.SetEnvironmentVariable("PATH", folder + ":" + path);
        try
        {
            App.Run(() =>
            {
                // The script itself is copied, so the run writes rsync's output into the log.
                App.AddArgument("Source", "Local path", App.Win(folder + "/notepad.exe"));
                App.AddArgument("Destination", "Local path", App.Win(folder + "/dst/"));
                App.RunAndWait("buttonRunActionRun");

                App.Click("buttonRunActionLog");
                App.WaitFor(() => File.Exists(shown), 10);
                // "total size is" comes from rsync's closing summary, so the file handed over
                // holds the run's output.
                Assert.Contains("total size is", File.ReadAllText(shown));
            });
        }
        finally { Environment.SetEnvironmentVariable("PATH", path); }
    }

    [Fact]
    public void AboutShowsRsyncVersionAndOwnLines()
    {
        App.Run(() =>
        {
            App.Tab("About");
            // The line break may be \r\n or \n, and any number of spaces may follow "rsync".
            Assert.Matches(@"^Rsync version:\r?\nrsync +version \d", App.Get<TextBox>("textBoxAboutRsync").Text);
            // The version shown is the program assembly's own version.
            Assert.StartsWith("Rsync Client Helper for Windows " + typeof(Program).Assembly.GetName().Version + Environment.NewLine + "Copyright", App.Get<TextBox>("textBoxAboutRsyncClientHelper").Text);
        });
    }
}
