/*
 * These tests drive the options tab of the main window. The tree is built from the category list
 * in the reference, and each control writes its option into GlobalData.rsyncClientProfile. A value
 * that is cleared, zeroed or cancelled removes the option again. The tests also check that stored
 * values are shown, that a non-numeric value raises a warning, and that hovering over an option
 * shows its help.
 */
using System.Linq;
using System.Windows.Forms;
using RsyncClientHelperGUI;
using TheArtOfDev.HtmlRenderer.WinForms;
using Xunit;
using Option = CyneTor.Option;
using OptionsCategory = CyneTor.OptionsCategory;

public class OptionsTests
{
    static string Value(string name)
    {
        // Returns null when the profile has no option by that name, which is how the tests check
        // that an option was removed.
        return GlobalData.rsyncClientProfile.FindOptionByName(name)?.Value;
    }

    [Fact]
    public void TreeHoldsTheSubCategoryUnderItsParent()
    {
        App.Run(() =>
        {
            App.Tab("Options");
            TreeNode source = App.Get<TreeView>("treeViewOptions").Nodes[0];
            Assert.Equal("Source", source.Text);
            Assert.Equal("Filters", source.Nodes.Cast<TreeNode>().Single().Text);

            App.Category("Filters");
            // Each entry in the panel is either a container whose first child is named after the
            // option, or a control that carries the name itself.
            Assert.Equal(new[] { "exclude", "include", "exclude-from", "max-size" },
                         App.Get<FlowLayoutPanel>("flowLayoutPanelOptions").Controls.Cast<Control>().Select(control => control.Controls.Count > 0 ? control.Controls[0].Name : control.Name));

            // Sub-categories listed before their parents wait for a later pass, which adds each one
            // once.
            GlobalData.rsyncClientReference.OptionsCategories.Insert(2, new OptionsCategory { Name = "Links", Parent = "Source" });
            // Links comes before Filters under Source because it is earlier in the category list.
            GlobalData.rsyncClientReference.OptionsCategories.Insert(3, new OptionsCategory { Name = "Deletion", Parent = "Destination" });
            // Leaving the tab and opening it again rebuilds the tree from the changed category
            // list.
            App.Tab("Arguments");
            App.Tab("Options");
            Assert.Equal(new[] { "Source: Links Filters", "Destination: Deletion", "Transfer: ", "Output: " },
                         App.Get<TreeView>("treeViewOptions").Nodes.Cast<TreeNode>().Select(node => node.Text + ": " + string.Join(" ", node.Nodes.Cast<TreeNode>().Select(child => child.Text))));
        });
    }

    [Fact]
    public void EachControlTypeAddsChangesAndRemovesItsOption()
    {
        string folder = App.NewFolder();
        App.Run(() =>
        {
            App.Category("Source");
            // Each click toggles the option: the first stores "1" and the second removes it.
            App.Raise(App.Option<CheckBox>("links"), "Click");
            Assert.Equal("1", Value("links"));
            App.Raise(App.Option<CheckBox>("links"), "Click");
            Assert.Null(Value("links"));

            App.Answer(App.Choose(App.Get<OpenFileDialog>("openFileDialog1"), Program.ReferenceFile));
            App.Option<Button>("files-from").PerformClick();
            Assert.Equal(Program.ReferenceFile, Value("files-from"));
            Assert.Equal(Program.ReferenceFile, App.Option<Label>("files-from").Text);
            // A cancelled choice, given here as null, removes the stored files-from value.
            App.Answer(App.Choose(App.Get<OpenFileDialog>("openFileDialog1"), null));
            App.Option<Button>("files-from").PerformClick();
            Assert.Null(Value("files-from"));

            App.Category("Destination");
            App.Answer(App.Choose(App.Get<FolderBrowserDialog>("folderBrowserDialog1"), folder));
            App.Option<Button>("backup-dir").PerformClick();
            Assert.Equal(folder, Value("backup-dir"));

            App.Category("Transfer");
            NumericUpDown bwlimit = App.Option<NumericUpDown>("bwlimit");
            bwlimit.Focus();
            bwlimit.Value = 42;
            // A numeric value is only stored when focus leaves the control, and a value of 0
            // removes the option.
            App.Leave();
            Assert.Equal("42", Value("bwlimit"));
            bwlimit.Focus();
            bwlimit.Value = 0;
            App.Leave();
            Assert.Null(Value("bwlimit"));

            App.Category("Filters");
            TextBox exclude = App.Option<TextBox>("exclude");
            exclude.Focus();
            exclude.Text = "*.tmp";
            // Text is also stored on leave, and an empty box removes the option.
            App.Leave();
            Assert.Equal("*.tmp", Value("exclude"));
            exclude.Focus();
            exclude.Text = "";
            App.Leave();
            Assert.Null(Value("exclude"));
        });
    }

    [Fact]
    public void ControlsShowTheStoredValuesAndWarnOnANonNumber()
    {
        App.Run(() =>
        {
            // These values are put into the profile before any category is shown, so the controls
            // must read them when they are built.
            GlobalData.rsyncClientProfile.Options.Add(new Option("timeout", "30"));
            GlobalData.rsyncClientProfile.Options.Add(new Option("exclude", "*.bak"));
            GlobalData.rsyncClientProfile.Options.Add(new Option("partial-dir", @"C:\partial"));

            App.Category("Source");
            // recursive is expected to be checked even though this test stores no value for it,
            // while links stays unchecked.
            Assert.True(App.Option<CheckBox>("recursive").Checked);
            Assert.False(App.Option<CheckBox>("links").Checked);
            App.Category("Filters");
            Assert.Equal("*.bak", App.Option<TextBox>("exclude").Text);

            // Mono selects the next node of a tree whose nodes are cleared: the value is stored
            // once the tab is open, so that only the selection below reads it.
            GlobalData.rsyncClientProfile.Options.Add(new Option("bwlimit", "fast"));
            var messages = App.Answer(form => DialogResult.OK);
            App.Category("Transfer");
            // A value that cannot be parsed produces one warning, and the control is left at 0
            // (see below), while "30" becomes 30m.
            Assert.Equal("The value provided can't be converted to a number.", messages.Single());
            Assert.Equal(30m, App.Option<NumericUpDown>("timeout").Value);
            Assert.Equal(0m, App.Option<NumericUpDown>("bwlimit").Value);
            Assert.Equal(@"C:\partial", App.Option<Label>("partial-dir").Text);
        });
    }

    [Fact]
    public void RestingOnAnOptionShowsItsHelp()
    {
        App.Run(() =>
        {
            App.Category("Transfer");
            // Hovering over an option's label loads its help into htmlPanel1, and the help begins
            // with the option's syntax line.
            App.Raise(App.Option<Label>("bwlimit"), "MouseHover");
            Assert.StartsWith("<p><b>--bwlimit=RATE</b></p>", App.Get<HtmlPanel>("htmlPanel1").Text);
        });
    }
}
