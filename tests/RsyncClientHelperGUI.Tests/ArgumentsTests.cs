/*
 * These xUnit tests run the argument tab of the real main window through the App helper. They add
 * Source and Destination arguments, then check the profile in GlobalData and the listViewArguments
 * rows. They also cover the rules that refuse an argument, the read-only view of a selected
 * argument, Delete and Reset, and the browse button for each argument type.
 */
using System.Linq;
using System.Windows.Forms;
using RsyncClientHelperGUI;
using Xunit;

public class ArgumentsTests
{
    [Fact]
    public void AddPutsTheFieldsInTheProfileAndTheList()
    {
        App.Run(() =>
        {
            App.AddArgument("Source", "Local path", @"C:\data\");
            // For remote types, the third parameter becomes Path, which is the credential file,
            // and the last one becomes Value. For a local path, the third parameter is the Value
            // itself.
            App.AddArgument("Destination", "Remote SSH", @"C:\keys\id", "backup.example", 2200, "me", "/srv/backup");

            RsyncClientArgument source = GlobalData.rsyncClientProfile.Arguments[0];
            Assert.Equal(new[] { "Source", "Local path", @"C:\data\" }, new[] { source.Category, source.Type, source.Value });
            RsyncClientArgument destination = GlobalData.rsyncClientProfile.Arguments[1];
            Assert.Equal(new object[] { "Destination", "Remote SSH", "/srv/backup", "backup.example", 2200, "me", @"C:\keys\id" },
                         new object[] { destination.Category, destination.Type, destination.Value, destination.RemoteHost, destination.RemotePort, destination.UserName, destination.Path });

            ListView list = App.Get<ListView>("listViewArguments");
            // Each row shows Value as its text, Type in sub-item 1 and Category as the group
            // header.
            Assert.Equal(new[] { @"C:\data\ Local path Source", "/srv/backup Remote SSH Destination" },
                         list.Items.Cast<ListViewItem>().Select(item => $"{item.Text} {item.SubItems[1].Text} {item.Group.Header}"));
        });
    }

    [Fact]
    public void AddRefusesASecondDestinationAndMixedSourceTypes()
    {
        App.Run(() =>
        {
            App.AddArgument("Source", "Local path", @"C:\one");
            App.AddArgument("Source", "Local path", @"C:\two");
            App.AddArgument("Destination", "Local path", @"C:\dst");

            // The message box that comes next is answered with OK, and its text is collected in
            // messages, so the refusal does not block the test.
            var messages = App.Answer(form => DialogResult.OK);
            App.AddArgument("Destination", "Rsync server", @"C:\pw", "mirror.example", 873, "reader", "pub");
            Assert.Equal("Only one destination can be specified.", messages.Single());

            messages = App.Answer(form => DialogResult.OK);
            // This fails on type alone: a Remote SSH source added to Local path sources is
            // refused, even though a destination already exists.
            App.AddArgument("Source", "Remote SSH", "", "host.example", 22, "me", "/data");
            Assert.Equal("Sources must have same type. Mixing is not accepted.", messages.Single());

            // Refused arguments never reach the profile, so only the first three values stay, in
            // the order they were added.
            Assert.Equal(new[] { @"C:\one", @"C:\two", @"C:\dst" }, GlobalData.rsyncClientProfile.Arguments.Select(argument => argument.Value));
        });
    }

    [Fact]
    public void SelectShowsTheDetailsReadOnlyThenDeleteAndReset()
    {
        App.Run(() =>
        {
            App.AddArgument("Source", "Rsync server", @"C:\pw", "mirror.example", 8873, "reader", "pub/data");
            App.AddArgument("Destination", "Local path", @"C:\dst");
            App.Click("buttonArgumentReset");

            App.Get<ListView>("listViewArguments").Items[0].Selected = true;
            // DoEvents handles pending window messages, so the form has reacted to the selection
            // before the checks run.
            Application.DoEvents();
            Assert.True(GlobalData.dictArgumentCategory["Source"].Checked);
            Assert.True(GlobalData.dictArgumentType["Rsync server"].Checked);
            // The port comes back as 8873m because NumericUpDown.Value is a decimal, and the
            // credential path is shown in textBoxArgCredentialPath.
            Assert.Equal(new object[] { "mirror.example", 8873m, "reader", "pub/data", @"C:\pw" },
                         new object[] { App.Get<TextBox>("textBoxArgHost").Text, App.Get<NumericUpDown>("numericUpDownArgPort").Value,
                                        App.Get<TextBox>("textBoxArgUser").Text, App.Get<TextBox>("textBoxArgPath").Text, App.Get<TextBox>("textBoxArgCredentialPath").Text });
            // A selected argument can only be viewed: the entry panel and Add are disabled until
            // Reset.
            Assert.False(App.Get<Panel>("panelArg").Enabled);
            Assert.False(App.Get<Button>("buttonArgumentAdd").Enabled);

            // Delete removes the selected Source from the profile and from the list, which leaves
            // only the destination.
            App.Click("buttonArgumentDelete");
            Assert.Equal(@"C:\dst", GlobalData.rsyncClientProfile.Arguments.Single().Value);
            Assert.Single(App.Get<ListView>("listViewArguments").Items);

            App.Get<ListView>("listViewArguments").Items[0].Selected = true;
            Application.DoEvents();
            // Reset after a selection enables the panel again and clears every category and type
            // radio button.
            App.Click("buttonArgumentReset");
            Assert.True(App.Get<Panel>("panelArg").Enabled);
            Assert.DoesNotContain(GlobalData.dictArgumentCategory.Values.Concat(GlobalData.dictArgumentType.Values), radio => radio.Checked);
        });
    }

    [Fact]
    public void BrowseLandsTheChoiceInThePathBox()
    {
        // The folder is created before the form runs and is then given as the browse dialog's
        // answer.
        string folder = App.NewFolder();
        App.Run(() =>
        {
            App.Tab("Arguments");
            // A local path uses the folder browser, and its result goes into
            // textBoxArgCredentialPath, the same box the remote types use for their credential
            // file.
            GlobalData.dictArgumentType["Local path"].PerformClick();
            App.Answer(App.Choose(App.Get<FolderBrowserDialog>("folderBrowserDialog1"), folder));
            App.Click("buttonArg");
            Assert.Equal(folder, App.Get<TextBox>("textBoxArgCredentialPath").Text);

            GlobalData.dictArgumentType["Remote SSH"].PerformClick();
            // Choosing a remote type changes the browse button's caption and switches it to the
            // file dialog.
            Assert.Equal("Key file ...", App.Get<Button>("buttonArg").Text);
            App.Answer(App.Choose(App.Get<OpenFileDialog>("openFileDialog1"), Program.ReferenceFile));
            App.Click("buttonArg");
            Assert.Equal(Program.ReferenceFile, App.Get<TextBox>("textBoxArgCredentialPath").Text);

            GlobalData.dictArgumentType["Rsync server"].PerformClick();
            Assert.Equal("Password file ...", App.Get<Button>("buttonArg").Text);
        });
    }
}
