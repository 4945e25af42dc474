/*
 * These tests check how the program starts: the default profile opens on every tab, and a failure
 * at start-up shows one message and ends the program without opening its window. Files and
 * GlobalData values that a test changes are put back in finally, because later tests rely on them.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RsyncClientHelperGUI;
using Xunit;

public class StartTests
{
    /// <summary>
    /// Starts the program, which is to end after one message box without opening its window.
    /// </summary>
    static string MessageOfAStartThatEnds()
    {
        // Assigned inside the UI-thread callback, where Program.Main runs and shows its message.
        List<string> messages = null;
        App.OnUiThread(() =>
        {
            messages = App.Answer(form => DialogResult.OK);
            Program.Main();
        });
        // A start that ends early never sets the main window.
        Assert.Null(GlobalData.mainGUI);
        // Single also requires that exactly one message was shown.
        return messages.Single();
    }

    [Fact]
    public void StartOpensTheDefaultProfileOnEveryTab()
    {
        App.Run(() =>
        {
            // Start-up creates the folder that holds the log file.
            Assert.True(Directory.Exists(Path.GetDirectoryName(GlobalData.logFile)));
            Assert.Equal("rsync", GlobalData.rsyncClientReference.Name);
            Assert.Equal("Default", App.Get<TextBox>("textBoxProfileName").Text);

            App.Tab("Options");
            TreeView tree = App.Get<TreeView>("treeViewOptions");
            // The top-level categories of the options tree, in order.
            Assert.Equal(new[] { "Source", "Destination", "Transfer", "Output" }, tree.Nodes.Cast<TreeNode>().Select(node => node.Text));
            Assert.True(App.Option<CheckBox>("recursive").Checked);

            App.Tab("Run");
            // TrimEnd lets the expected ending match even with trailing spaces after the last
            // option.
            Assert.EndsWith(" --recursive --times", App.Get<TextBox>("textBoxRun").Text.TrimEnd());
        });
    }

    [Fact]
    public void MissingReferenceEndsTheProgram()
    {
        // Moving the reference file away makes it impossible to load; it is moved back in finally
        // for the other tests.
        File.Move(Program.ReferenceFile, Program.ReferenceFile + ".away");
        try { Assert.StartsWith("Can't load client reference information. The program will terminate.", MessageOfAStartThatEnds()); }
        finally { File.Move(Program.ReferenceFile + ".away", Program.ReferenceFile); }
    }

    [Fact]
    public void TemporaryFolderThatCantBeMadeEndsTheProgram()
    {
        string logFile = GlobalData.logFile;
        // GetTempFileName creates a file, so a folder can't be made under its path.
        string file = Path.GetTempFileName();
        GlobalData.logFile = Path.Combine(file, "RsyncClientHelper", "rsync.log");
        try { Assert.StartsWith("Can't create a temporary directory. The program will terminate.", MessageOfAStartThatEnds()); }
        finally
        {
            GlobalData.logFile = logFile;
            // Removes the file that GetTempFileName created.
            File.Delete(file);
        }
    }
}
