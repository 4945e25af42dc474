using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using RsyncClientHelperGUI;
using Xunit;

// The tests share the program's static state and one display, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the program through Program.Main, as its users do, and runs a test's steps inside its
/// message loop once the main window shows; Quit ends it. Message boxes and dialogs are answered
/// from a WinForms Timer.
/// </summary>
static class App
{
    public static MainWindow Window { get { return GlobalData.mainGUI; } }

    // Mono's WinForms posts the BackgroundWorker's completion to the thread that first used
    // WinForms, so every test runs on that one thread, as the program's UI thread.
    static readonly BlockingCollection<Action> uiQueue = new BlockingCollection<Action>();
    static readonly Thread uiThread = StartUiThread();

    static Thread StartUiThread()
    {
        Thread thread = new Thread(() => { foreach (Action action in uiQueue.GetConsumingEnumerable()) { action(); } });
        thread.IsBackground = true;
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        return thread;
    }

    /// <summary>
    /// Runs what a test does on the UI thread and throws what it threw. The program's shared
    /// state is set as a new process has it.
    /// </summary>
    public static void OnUiThread(Action action)
    {
        Exception error = null;
        using (ManualResetEventSlim done = new ManualResetEventSlim())
        {
            uiQueue.Add(() =>
            {
                GlobalData.mainGUI = null;
                GlobalData.rsyncClientProfile = null;
                GlobalData.profileChanged = false;
                try { action(); }
                catch (Exception exp) { error = exp; }
                // The process would end here; its window's timer must not tick into the next test.
                GlobalData.mainGUI?.Dispose();
                done.Set();
            });
            done.Wait();
        }
        if (error != null) { ExceptionDispatchInfo.Capture(error).Throw(); }
    }

    public static void Run(Action steps)
    {
        Exception error = null;
        OnUiThread(() =>
        {
            System.Windows.Forms.Timer shown = new System.Windows.Forms.Timer { Interval = 50 };
            shown.Tick += (s, e) =>
            {
                if (Window == null || !Window.Visible) { return; }
                shown.Stop();
                try { steps(); }
                catch (Exception exp) { error = exp; }
                Application.Exit();
            };
            shown.Start();
            Program.Main();
        });
        if (error != null) { ExceptionDispatchInfo.Capture(error).Throw(); }
    }

    public static T Get<T>(string field)
    {
        return (T)typeof(MainWindow).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Window);
    }

    public static void Tab(string text)
    {
        TabControl tabs = Get<TabControl>("GuifyRsyncClient");
        foreach (TabPage page in tabs.TabPages) { if (page.Text == text) { tabs.SelectedTab = page; } }
        Application.DoEvents();
    }

    public static void Click(string button)
    {
        Get<Button>(button).PerformClick();
        Application.DoEvents();
    }

    public static void WaitFor(Func<bool> done, int seconds = 30)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!done())
        {
            if (watch.Elapsed.TotalSeconds > seconds) { throw new TimeoutException(); }
            Application.DoEvents();
            Thread.Sleep(20);
        }
    }

    /// <summary>
    /// Answers the next modal form that opens (a message box or a dialog) with what answer returns
    /// for it; the texts of the message boxes answered are added to the list returned.
    /// </summary>
    public static List<string> Answer(Func<Form, DialogResult> answer)
    {
        List<string> messages = new List<string>();
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            foreach (Form form in new List<Form>(Application.OpenForms.Cast<Form>()))
            {
                if (form == Window || !form.Visible) { continue; }
                timer.Stop();
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null) { messages.Add((string)text.GetValue(form)); }
                form.DialogResult = answer(form);
                return;
            }
        };
        timer.Start();
        return messages;
    }
    /// <summary>
    /// The path on drive C: that stands for a path of this machine, as a Windows user gives it.
    /// </summary>
    public static string Win(string path)
    {
        return "C:" + path.Replace('/', '\\');
    }

    public static string NewFolder()
    {
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(folder);
        return folder;
    }

    /// <summary>
    /// Adds an argument on the Arguments tab as a user does: Reset, category, type, fields, Add.
    /// </summary>
    public static void AddArgument(string category, string type, string path, string host = null, int port = 0, string user = null, string remotePath = null)
    {
        Tab("Arguments");
        Click("buttonArgumentReset");
        GlobalData.dictArgumentCategory[category].PerformClick();
        GlobalData.dictArgumentType[type].PerformClick();
        if (host != null)
        {
            Get<TextBox>("textBoxArgHost").Text = host;
            Get<NumericUpDown>("numericUpDownArgPort").Value = port;
            Get<TextBox>("textBoxArgUser").Text = user;
            Get<TextBox>("textBoxArgPath").Text = remotePath;
        }
        Get<TextBox>("textBoxArgCredentialPath").Text = path;
        Click("buttonArgumentAdd");
    }

    /// <summary>
    /// Clicks a button of the Run tab, waits until the run is over and returns what the tab shows.
    /// </summary>
    public static string RunAndWait(string button)
    {
        Tab("Run");
        Click(button);
        WaitFor(() => !Get<BackgroundWorker>("backgroundWorker1").IsBusy);
        return Get<TextBox>("textBoxRun").Text;
    }
}
