using System;
using System.Collections.Generic;
using System.Diagnostics;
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

    /// <summary>
    /// Runs what a test does on a thread of its own, as the program's UI thread, and throws what
    /// it threw. The program's shared state is set as a new process has it.
    /// </summary>
    public static void OnUiThread(Action action)
    {
        Exception error = null;
        Thread thread = new Thread(() =>
        {
            GlobalData.mainGUI = null;
            GlobalData.rsyncClientProfile = null;
            GlobalData.profileChanged = false;
            try { action(); }
            catch (Exception exp) { error = exp; }
        });
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        thread.Join();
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
}
