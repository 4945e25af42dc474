/*
 * These tests drive the main window to check saving, loading, starting a new profile and quitting.
 * The save button's text colour shows whether the profile has unsaved changes: control-text colour
 * when it matches the file and red after an edit, alongside GlobalData.profileChanged. Each test
 * runs inside App.Run. Answers to message boxes and file dialogs are queued with App.Answer before
 * the click that opens them, and the message texts shown are checked from the list it returns.
 */
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RsyncClientHelperGUI;
using Xunit;
using Option = CyneTor.Option;

public class ProfileTests
{
    /// <summary>
    /// The colour the save button has when nothing is unsaved.
    /// </summary>
    static readonly Color saved = Color.FromKnownColor(KnownColor.ControlText);
    /// <summary>
    /// The colour the save button takes after any change to the profile.
    /// </summary>
    static readonly Color unsaved = Color.FromKnownColor(KnownColor.Red);

    [Fact]
    public void SaveThenLoadGivesTheSameProfileOnEveryTab()
    {
        string file = Path.Combine(App.NewFolder(), "nightly.json");
        App.Run(() =>
        {
            Button save = App.Get<Button>("buttonProfileSave");
            // Waits for the fresh profile to settle as saved, so the red that follows can only
            // come from the edits below.
            App.WaitFor(() => save.ForeColor == saved && !GlobalData.profileChanged);
            App.AddArgument("Source", "Remote SSH", @"C:\keys\id", "host.example", 2222, "me", "/data/");
            App.AddArgument("Destination", "Local path", @"C:\restore");
            // The option goes straight into the profile object, not through a control, so the wait
            // that follows shows the window still notices the change and turns the button red.
            GlobalData.rsyncClientProfile.Options.Add(new Option("bwlimit", "64"));
            App.WaitFor(() => save.ForeColor == unsaved);

            // A save that fails warns and leaves the button red.
            var messages = App.Answer(App.Choose(App.Get<SaveFileDialog>("saveFileDialog1"), Path.Combine(file, "nightly.json")), form => DialogResult.OK);
            // The chosen path uses nightly.json as a folder that doesn't exist yet, so writing
            // into it fails; the queued OK closes the warning.
            App.Click("buttonProfileSave");
            Assert.StartsWith("Can't save profile.", messages.Single());
            // Waits 1.5 s before checking, so a late switch back to the saved colour would still
            // be caught.
            Stopwatch watch = Stopwatch.StartNew();
            App.WaitFor(() => watch.ElapsedMilliseconds > 1500);
            Assert.Equal(unsaved, save.ForeColor);

            // Naming the profile here lets the later load be recognised by its name.
            App.Get<TextBox>("textBoxProfileName").Text = "Nightly";
            App.Answer(App.Choose(App.Get<SaveFileDialog>("saveFileDialog1"), file));
            App.Click("buttonProfileSave");
            App.WaitFor(() => save.ForeColor == saved && !GlobalData.profileChanged);
            App.Tab("Run");
            // The command built from the saved profile, kept so it can be compared after
            // reloading.
            string command = App.Get<TextBox>("textBoxRun").Text;

            // Nothing is unsaved at this point, so New resets to Default without asking.
            App.Click("buttonProfileNew");
            Assert.Equal("Default", App.Get<TextBox>("textBoxProfileName").Text);
            Assert.Empty(GlobalData.rsyncClientProfile.Arguments);

            App.Answer(App.Choose(App.Get<OpenFileDialog>("openFileDialog1"), file));
            App.Click("buttonProfileLoad");
            Assert.Equal("Nightly", App.Get<TextBox>("textBoxProfileName").Text);
            App.Tab("Arguments");
            // Each list row shows the path part of an argument: the remote path for the SSH source
            // and the local folder for the destination.
            Assert.Equal(new[] { "/data/", @"C:\restore" }, App.Get<ListView>("listViewArguments").Items.Cast<ListViewItem>().Select(item => item.Text));
            App.Category("Transfer");
            // The bwlimit text "64" is shown as a number box under the Transfer category.
            Assert.Equal(64m, App.Option<NumericUpDown>("bwlimit").Value);
            App.Tab("Run");
            Assert.Equal(command, App.Get<TextBox>("textBoxRun").Text);
            // A freshly loaded profile counts as unchanged, so the button returns to the saved
            // colour.
            App.WaitFor(() => GlobalData.profileChanged == false);
            Assert.Equal(saved, save.ForeColor);
        });
    }

    [Fact]
    public void LoadOfAFileThatIsNotAProfileKeepsTheCurrentOne()
    {
        string file = Path.Combine(App.NewFolder(), "notes.txt");
        // Plain text that can't be read as a profile.
        File.WriteAllText(file, "not a profile");
        App.Run(() =>
        {
            App.AddArgument("Source", "Local path", @"C:\data");
            RsyncClientProfile current = GlobalData.rsyncClientProfile;

            var messages = App.Answer(App.Choose(App.Get<OpenFileDialog>("openFileDialog1"), file), form => DialogResult.OK);
            App.Click("buttonProfileLoad");
            Assert.StartsWith("Can't load profile.", messages.Single());
            // The very same profile object stays in place, not a new one with the same content.
            Assert.Same(current, GlobalData.rsyncClientProfile);
            Assert.Single(App.Get<ListView>("listViewArguments").Items);
        });
    }

    [Fact]
    public void NewAsksToSaveUnsavedChanges()
    {
        string file = Path.Combine(App.NewFolder(), "asked.json");
        App.Run(() =>
        {
            App.AddArgument("Source", "Local path", @"C:\data");
            App.WaitFor(() => GlobalData.profileChanged);

            // Two answers in the order they are needed: Yes to the save question, then the file
            // for the save dialog.
            var messages = App.Answer(form => DialogResult.Yes, App.Choose(App.Get<SaveFileDialog>("saveFileDialog1"), file));
            App.Click("buttonProfileNew");
            Assert.Equal("The current profile is changed, Do you want to save ?", messages.Single());
            // The verbatim string holds a doubled backslash, the way the path is escaped inside
            // the saved JSON text.
            Assert.Contains(@"C:\\data", File.ReadAllText(file));
            Assert.Equal("Default", App.Get<TextBox>("textBoxProfileName").Text);
            Assert.Empty(GlobalData.rsyncClientProfile.Arguments);
        });
    }

    [Fact]
    public void QuitEndsTheProgram()
    {
        App.Run(() =>
        {
            // Clicked without App.Click, whose DoEvents would take the quit from the program's loop.
            App.Get<Button>("buttonProgramQuit").PerformClick();
            // Once the click returns, no form is left open and the main window is disposed.
            Assert.Empty(Application.OpenForms);
            Assert.True(App.Window.IsDisposed);
        });
    }
}
