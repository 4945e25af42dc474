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
/// Starts the program through Program.Main, as its users do, runs a test's steps inside its
/// message loop once the main window shows, then ends it as Quit does. Message boxes and dialogs
/// are answered from a WinForms Timer.
/// </summary>
static class App
{
    public static MainWindow Window { get { return GlobalData.mainGUI; } }

    // Mono's WinForms posts the BackgroundWorker's completion to the thread that first used
    // WinForms, so every test runs on that one thread, as the program's UI thread.
    static readonly BlockingCollection<Action> uiQueue = StartUiThread();

    static BlockingCollection<Action> StartUiThread()
    {
        BlockingCollection<Action> queue = new BlockingCollection<Action>();
        Thread thread = new Thread(() => { foreach (Action action in queue.GetConsumingEnumerable()) { action(); } });
        thread.IsBackground = true;
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        return queue;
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
                // The process would end here: its window's timer must not tick into the next test,
                // nor a quit that Mono keeps for a loop that had ended end the next one at once.
                GlobalData.mainGUI?.Dispose();
                Application.DoEvents();
                done.Set();
            });
            done.Wait();
        }
        if (error != null) { ExceptionDispatchInfo.Capture(error).Throw(); }
    }

    public static void Run(Action steps)
    {
        Exception error = new InvalidOperationException("The program ended before its window showed.");
        OnUiThread(() =>
        {
            System.Windows.Forms.Timer shown = new System.Windows.Forms.Timer { Interval = 50 };
            shown.Tick += (s, e) =>
            {
                if (Window == null || !Window.Visible) { return; }
                shown.Stop();
                error = null;
                try { steps(); }
                catch (Exception exp) { error = exp; }
                Application.Exit();
            };
            shown.Start();
            Program.Main();
            shown.Dispose();
        });
        if (error != null) { ExceptionDispatchInfo.Capture(error).Throw(); }
    }

    /// <summary>
    /// A private field of owner, declared by type or, where that is not given, by owner's class.
    /// </summary>
    public static T Field<T>(object owner, string field, Type type = null)
    {
        return (T)(type ?? owner.GetType()).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    public static T Get<T>(string field)
    {
        return Field<T>(Window, field);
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

    // The forms that an answer is handling until they close.
    static readonly HashSet<Form> answering = new HashSet<Form>();

    /// <summary>
    /// Answers the modal forms that open next (message boxes or dialogs), one answer each in turn,
    /// with what the answer returns for it; the texts of the message boxes are added to the list
    /// returned.
    /// </summary>
    public static List<string> Answer(params Func<Form, DialogResult>[] answers)
    {
        List<string> messages = new List<string>();
        int next = 0;
        Form answered = null;
        DialogResult result = DialogResult.None;
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            if (answered != null)
            {
                // A form answered before its modal loop began has its DialogResult reset by it.
                if (answered.DialogResult == DialogResult.None) { answered.DialogResult = result; }
                return;
            }
            foreach (Form form in new List<Form>(Application.OpenForms.Cast<Form>()))
            {
                if (form == Window || !form.Visible || answering.Contains(form)) { continue; }
                answered = form;
                answering.Add(form);
                EventHandler closed = null;
                closed = (sender, args) =>
                {
                    if (form.Visible) { return; }
                    answering.Remove(form);
                    form.VisibleChanged -= closed;
                    answered = null;
                    if (next == answers.Length) { timer.Dispose(); }
                };
                form.VisibleChanged += closed;
                if (form.GetType().Name == "MessageBoxForm") { messages.Add(Field<string>(form, "msgbox_text")); }
                // Mono shows a file dialog again in the same form, which keeps its last result.
                form.DialogResult = DialogResult.None;
                result = answers[next++](form);
                form.DialogResult = result;
                return;
            }
        };
        timer.Start();
        return messages;
    }

    /// <summary>
    /// The answer to a file or folder dialog that gives it a path, as a user types or picks it and
    /// clicks OK; a null path cancels it.
    /// </summary>
    public static Func<Form, DialogResult> Choose(CommonDialog dialog, string path)
    {
        return form =>
        {
            if (path == null) { return DialogResult.Cancel; }
            if (dialog is FileDialog)
            {
                Field<ComboBox>(dialog, "fileNameComboBox", typeof(FileDialog)).Text = path;
                Field<Button>(dialog, "openSaveButton", typeof(FileDialog)).PerformClick();
            }
            else
            {
                ((FolderBrowserDialog)dialog).SelectedPath = path;
                Field<Button>(dialog, "okButton").PerformClick();
            }
            return form.DialogResult;
        };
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

    /// <summary>
    /// Opens a category of the Options tab as a user does, by selecting it in the tree.
    /// </summary>
    public static void Category(string name)
    {
        Tab("Options");
        TreeView tree = Get<TreeView>("treeViewOptions");
        tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(node => new[] { node }.Concat(node.Nodes.Cast<TreeNode>())).Single(node => node.Text == name);
        Application.DoEvents();
    }

    /// <summary>
    /// The control of an option on the Options tab, or the part of it of the given type.
    /// </summary>
    public static T Option<T>(string name) where T : Control
    {
        return Get<FlowLayoutPanel>("flowLayoutPanelOptions").Controls.Find(name, true).OfType<T>().First();
    }

    /// <summary>
    /// Moves the focus away from an option's field, as a user does after an edit.
    /// </summary>
    public static void Leave()
    {
        Get<TreeView>("treeViewOptions").Focus();
        Application.DoEvents();
    }

    /// <summary>
    /// Raises an event of a control as the user's mouse does: "Click", "MouseHover".
    /// </summary>
    public static void Raise(Control control, string name)
    {
        typeof(Control).GetMethod("On" + name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        Application.DoEvents();
    }
}
