/*
 * Runs the main window: the Arguments tab, the profile lifecycle, the Run tab and the About tab,
 * all working on the shared profile and reference held in GlobalData. Radio buttons stand for
 * argument categories and types through two dictionaries keyed by the same strings stored in each
 * argument. Checking a radio fires radioButtonArgumentDetails_CheckedChanged, which reshapes the
 * detail fields and turns the Add button on or off. New, Load and Save set a checksum baseline,
 * and a timer compares the live profile against it to mark unsaved changes. Run and Dry run start
 * rsync through a BackgroundWorker, and DoWork reads the dry-run flag that the click handler set.
 */
using CyneTor;

namespace RsyncClientHelperGUI
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public partial class MainWindow : Form
    {
        /// <summary>
        /// Rebuilds the list: one group per category key, then one row per argument with its Value
        /// and Type columns. An argument whose Category matches no group header is added with a
        /// null group.
        /// </summary>
        public void UpdateArgumentsTab(RsyncClientProfile profile)
        {
            if (profile == null)
            {
                return;
            }

            listViewArguments.Groups.Clear();
            listViewArguments.Items.Clear();

            // These keys come from PopulateArgumentDictionaries. Until that has run the dictionary
            // adds no groups here.
            foreach (KeyValuePair<string, RadioButton> kvp in GlobalData.dictArgumentCategory)
            {
                listViewArguments.Groups.Add(new ListViewGroup(kvp.Key));
            }

            if (profile.Arguments == null)
            {
                return;
            }

            foreach (Argument argument in profile.Arguments)
            {
                ListViewGroup grp = null;
                foreach (ListViewGroup group in listViewArguments.Groups)
                {
                    if (group.Header.Equals(argument.Category))
                    {
                        grp = group;
                        break;
                    }
                }

                ListViewItem item = new ListViewItem(new string[] { argument.Value, argument.Type }, grp);
                listViewArguments.Items.Add(item);
            }

            // Add and Delete stay off until a row is selected or a category and a type are checked
            // again.
            listViewArguments.MultiSelect = false;
            buttonArgumentAdd.Enabled = false;
            buttonArgumentDelete.Enabled = false;
        }

        /// <summary>
        /// Unchecking a type radio raises CheckedChanged, which calls SetupArgumentDetails. That
        /// call enables buttonArg, shows the remote fields for remote types and clears the path
        /// boxes.
        /// </summary>
        public void ResetArgumentDetails()
        {
            foreach (KeyValuePair<string, RadioButton> kvp in GlobalData.dictArgumentCategory)
            {
                kvp.Value.Checked = false;
            }

            foreach (KeyValuePair<string, RadioButton> kvp in GlobalData.dictArgumentType)
            {
                kvp.Value.Checked = false;
            }

            // These lines run after the unchecks so that their result is what remains: Add and
            // buttonArg disabled and the remote fields hidden.
            buttonArgumentAdd.Enabled = false;
            buttonArg.Enabled = false;

            flowLayoutPanelArgumentDetails.Hide();
            // A list selection disables panelArg for read-only viewing, so the panel is re-enabled
            // here for entering a new argument.
            panelArg.Enabled = true;
        }

        /// <summary>
        /// The keys are the exact strings stored in Argument.Category and Type, used as list group
        /// headers and compared throughout this file. Clearing first lets the method be called
        /// again without duplicate-key errors.
        /// </summary>
        public void PopulateArgumentDictionaries()
        {
            GlobalData.dictArgumentCategory.Clear();
            GlobalData.dictArgumentCategory.Add("Source", radioButtonArgumentDetailsCategorySource);
            GlobalData.dictArgumentCategory.Add("Destination", radioButtonArgumentDetailsCategoryDestination);
            GlobalData.dictArgumentType.Clear();
            GlobalData.dictArgumentType.Add("Local path", radioButtonArgumentDetailsTypeLocalPath);
            GlobalData.dictArgumentType.Add("Remote SSH", radioButtonArgumentDetailsTypeRemoteSSH);
            GlobalData.dictArgumentType.Add("Rsync server", radioButtonArgumentDetailsTypeRsyncServer);
        }

        /// <summary>
        /// Matches on Value, which is the first list column, and returns the first match. When two
        /// arguments share a Value, the first one wins.
        /// </summary>
        private RsyncClientArgument FindArgumentByName(string name)
        {
            foreach (RsyncClientArgument argument in GlobalData.rsyncClientProfile.Arguments)
            {
                if (argument.Value.Equals(name))
                {
                    return argument;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the key of the first checked category radio, or null when none is checked.
        /// </summary>
        public static string GetCurrentArgumentCategory()
        {
            foreach (KeyValuePair<string, RadioButton> kvp in GlobalData.dictArgumentCategory)
            {
                if (kvp.Value.Checked)
                {
                    return kvp.Key;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the key of the first checked type radio, or null when none is checked.
        /// </summary>
        public static string GetCurrentArgumentType()
        {
            foreach (KeyValuePair<string, RadioButton> kvp in GlobalData.dictArgumentType)
            {
                if (kvp.Value.Checked)
                {
                    return kvp.Key;
                }
            }

            return null;
        }

        public void ResetRunTab()
        {
            textBoxRun.Clear();
        }

        /// <summary>
        /// Update forces the text box to repaint at once. While a run is in progress only Stop and
        /// Log are usable, and afterwards Stop is disabled. Log is enabled in both states.
        /// </summary>
        public void UpdateRunTab(string progress, bool inprogress)
        {
            textBoxRun.ReadOnly = true;
            textBoxRun.Clear();
            textBoxRun.Text = progress;
            textBoxRun.Update();

            if (inprogress)
            {
                buttonRunActionDryRun.Enabled = false;
                buttonRunActionRun.Enabled = false;
                buttonRunActionCommand.Enabled = false;
                buttonRunActionStop.Enabled = true;
                buttonRunActionLog.Enabled = true;
            }
            else
            {
                buttonRunActionDryRun.Enabled = true;
                buttonRunActionRun.Enabled = true;
                buttonRunActionCommand.Enabled = true;
                buttonRunActionStop.Enabled = false;
                buttonRunActionLog.Enabled = true;
            }
        }

        public MainWindow()
        {
            InitializeComponent();

            // Creates a "Default" profile and fills the tabs before the form loads.
            SetupNewProfile(false);
        }

        private void MainWindow_Load(object sender, EventArgs e)
        {
            // The dictionaries are filled only here, after the constructor's first rebuild, so the
            // Arguments tab and the detail reset are run again now that the keys exist.
            PopulateArgumentDictionaries();
            UpdateArgumentsTab(GlobalData.rsyncClientProfile);
            ResetArgumentDetails();
        }

        private void listViewArguments_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndexChanged also fires when the selection is cleared, which leaves no item
            // to show.
            if (listViewArguments.SelectedItems.Count == 0)
            {
                return;
            }

            ListViewItem item = listViewArguments.SelectedItems[0];
            RsyncClientArgument argument = FindArgumentByName(item.Text);

            if (argument != null)
            {
                // Disabling panelArg makes the selected argument view-only. Add is turned off, and
                // only Delete and Reset are available.
                panelArg.Enabled = false;

                buttonArgumentDelete.Enabled = true;
                buttonArgumentReset.Enabled = true;

                RadioButton rb = null;
                if (GlobalData.dictArgumentCategory.TryGetValue(argument.Category, out rb))
                {
                    rb.Checked = true;
                }

                rb = null;
                if (GlobalData.dictArgumentType.TryGetValue(argument.Type, out rb))
                {
                    rb.Checked = true;
                }

                // Checking the radios above enables Add, so it is disabled after them.
                buttonArgumentAdd.Enabled = false;

                // The fields are filled after the radios are checked, because checking a type
                // radio runs SetupArgumentDetails, which clears the path boxes and resets the port
                // to its default. For a local path the Value sits in the credential box. For
                // remote types the Value is the remote path and Path is the key or password file.
                if (argument.Type.Equals("Local path"))
                {
                    textBoxArgCredentialPath.Text = argument.Value;
                }
                else if (argument.Type.Equals("Remote SSH") ||
                         argument.Type.Equals("Rsync server"))
                {
                    textBoxArgHost.Text = argument.RemoteHost;
                    numericUpDownArgPort.Value = argument.RemotePort;
                    textBoxArgUser.Text = argument.UserName;
                    textBoxArgPath.Text = argument.Value;
                    textBoxArgCredentialPath.Text = argument.Path;
                }
            }
        }

        /// <summary>
        /// Add is enabled only when a category and a type are checked, so both values are set here.
        /// Existing arguments are checked first, and any rule broken means nothing is added.
        /// </summary>
        private void buttonArgumentAdd_Click(object sender, EventArgs e)
        {
            RsyncClientArgument argument = new RsyncClientArgument();
            argument.Category = GetCurrentArgumentCategory();
            argument.Type = GetCurrentArgumentType();

            foreach (RsyncClientArgument arg in GlobalData.rsyncClientProfile.Arguments)
            {
                // Allows one destination: adding a second Destination while one exists shows
                // ONE_DESTINATION and stops.
                if (arg.Category.Equals("Destination") &&
                    argument.Category.Equals("Destination"))
                {
                    Notification.Display(Notification.Category.Warning, Notification.MessageCode.ONE_DESTINATION);

                    return;
                }
                else if (arg.Category.Equals("Source") &&
                         argument.Category.Equals("Source") &&
                         !arg.Type.Equals(GetCurrentArgumentType()))
                {
                    Notification.Display(Notification.Category.Warning, Notification.MessageCode.SAME_SOURCE_TYPE);

                    return;
                }
            }

            // The field mapping here must match the one in listViewArguments_SelectedIndexChanged so that
            // a stored argument displays the same way.
            if (argument.Type.Equals("Local path"))
            {
                argument.Value = textBoxArgCredentialPath.Text;
            }
            else if (argument.Type.Equals("Remote SSH") ||
                     argument.Type.Equals("Rsync server"))
            {
                argument.RemoteHost = textBoxArgHost.Text;
                // The cast is lossless because the port control is limited to 0..65535.
                argument.RemotePort = (int)numericUpDownArgPort.Value;
                argument.UserName = textBoxArgUser.Text;
                argument.Value = textBoxArgPath.Text;
                argument.Path = textBoxArgCredentialPath.Text;
            }

            GlobalData.rsyncClientProfile.Arguments.Add(argument);
            UpdateArgumentsTab(GlobalData.rsyncClientProfile);
        }

        private void buttonArgumentReset_Click(object sender, EventArgs e)
        {
            ResetArgumentDetails();
        }

        private void buttonArgumentDelete_Click(object sender, EventArgs e)
        {
            if (listViewArguments.SelectedItems.Count == 0)
            {
                return;
            }

            ListViewItem item = listViewArguments.SelectedItems[0];

            // Removes the first argument whose Value equals the row's text, then clears the
            // details and rebuilds the list.
            GlobalData.rsyncClientProfile.Arguments.Remove(FindArgumentByName(item.Text));
            ResetArgumentDetails();
            UpdateArgumentsTab(GlobalData.rsyncClientProfile);
        }

        private void treeViewOptions_AfterSelect(object sender, TreeViewEventArgs e)
        {
            PopulateOptionsPanel(treeViewOptions.SelectedNode.Text);
        }

        /// <summary>
        /// Chooses the refresh by tab caption, so renaming a tab's Text would skip its refresh. The
        /// Options tab always reopens on the "Source" category, and the Run tab shows the generated
        /// command without running it.
        /// </summary>
        private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            TabControl tabControl = (TabControl)sender;

            if (tabControl.SelectedTab.Text.Equals("Arguments"))
            {
                UpdateArgumentsTab(GlobalData.rsyncClientProfile);
            }
            else if (tabControl.SelectedTab.Text.Equals("Options"))
            {
                UpdateOptionsTab(GlobalData.rsyncClientReference, "Source");
            }
            else if (tabControl.SelectedTab.Text.Equals("Run"))
            {
                UpdateRunTab(GlobalData.rsyncClientProfile.RsyncCommand(), false);
            }
            else if (tabControl.SelectedTab.Text.Equals("About"))
            {
                UpdateAboutTab();
            }
        }

        /// <summary>
        /// Runs the configured rsync with --version and no window, then reads its redirected output
        /// after it exits. Bare "\n" line ends are widened to "\r\n" because a multiline TextBox
        /// breaks lines only on CRLF. A start failure, such as a missing executable, becomes a
        /// warning, and the helper text below is set in any case.
        /// </summary>
        private void UpdateAboutTab()
        {
            ProcessStartInfo start = new ProcessStartInfo();
            start.Arguments = "--version";
            start.FileName = GlobalData.rsyncPath;
            start.CreateNoWindow = true;
            start.RedirectStandardOutput = true;
            start.UseShellExecute = false;

            try
            {
                using (Process process = Process.Start(start))
                {
                    process.WaitForExit();
                    textBoxAboutRsync.Text = "Rsync version:" +
                                              Environment.NewLine +
                                              process.StandardOutput.ReadToEnd().Replace("\n", "\r\n");
                }
            }
            catch (Exception e)
            {
                Notification.Display(Notification.Category.Warning, Notification.MessageCode.CANT_RUN_RSYNC, e.Message);
            }

            textBoxAboutRsyncClientHelper.Text = "Rsync Client Helper for Windows " + GlobalData.Version + Environment.NewLine +
                                                 "Copyright (c) 2020-2026 Mitevia Software - https://mitevia.example" + Environment.NewLine +
                                                 "Free software under the BSD 2-Clause License, see the LICENSE file.";
        }

        private void buttonRunActionRun_Click(object sender, EventArgs e)
        {
            backgroundWorker1.WorkerReportsProgress = true;
            backgroundWorker1.WorkerSupportsCancellation = true;

            // A click while a run is active does nothing. The dry-run flag is set before
            // RunWorkerAsync because DoWork reads it on the worker thread.
            if (!backgroundWorker1.IsBusy)
            {
                GlobalData.dryRun = false;
                backgroundWorker1.RunWorkerAsync();
            }
        }

        private void buttonRunActionDryRun_Click(object sender, EventArgs e)
        {
            backgroundWorker1.WorkerReportsProgress = true;
            backgroundWorker1.WorkerSupportsCancellation = true;

            if (!backgroundWorker1.IsBusy)
            {
                GlobalData.dryRun = true;
                backgroundWorker1.RunWorkerAsync();
            }
        }

        private void buttonRunActionLog_Click(object sender, EventArgs e)
        {
            GlobalData.rsyncClientProfile.DisplayLogFile();
        }

        private void buttonRunActionStop_Click(object sender, EventArgs e)
        {
            // CancelAsync only sets the worker's CancellationPending flag, which the run never
            // reads, so the rsync process itself is ended here.
            backgroundWorker1.CancelAsync();
            GlobalData.rsyncClientProfile.StopRsyncProcess();
        }

        /// <summary>
        /// For a local path, the chosen folder goes into the credential box as the argument value.
        /// For remote types, the chosen file is the key or password file.
        /// </summary>
        private void buttonArgumentDetailsTypeSettings_Click(object sender, EventArgs e)
        {
            if (radioButtonArgumentDetailsTypeLocalPath.Checked)
            {
                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    textBoxArgCredentialPath.Text = folderBrowserDialog1.SelectedPath;
                }
            }

            if (radioButtonArgumentDetailsTypeRemoteSSH.Checked ||
                radioButtonArgumentDetailsTypeRsyncServer.Checked)
            {
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    textBoxArgCredentialPath.Text = openFileDialog1.FileName;
                }
            }
        }

        /// <summary>
        /// Fires on both checking and unchecking, so SetupArgumentDetails also runs for the radio
        /// being unchecked. Add is enabled only when a category and a type are both checked. For
        /// example, Source plus Remote SSH enables it, and Source alone leaves it off.
        /// </summary>
        private void radioButtonArgumentDetails_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;

            if (rb == radioButtonArgumentDetailsTypeLocalPath)
            {
                SetupArgumentDetails("Local path");
            }

            if (rb == radioButtonArgumentDetailsTypeRemoteSSH)
            {
                SetupArgumentDetails("Remote SSH");
            }

            if (rb == radioButtonArgumentDetailsTypeRsyncServer)
            {
                SetupArgumentDetails("Rsync server");
            }

            if (radioButtonArgumentDetailsCategoryDestination.Checked ||
                radioButtonArgumentDetailsCategorySource.Checked)
            {
                if (radioButtonArgumentDetailsTypeLocalPath.Checked ||
                    radioButtonArgumentDetailsTypeRemoteSSH.Checked ||
                    radioButtonArgumentDetailsTypeRsyncServer.Checked)
                {
                    buttonArgumentAdd.Enabled = true;
                    return;
                }
            }

            buttonArgumentAdd.Enabled = false;
        }

        /// <summary>
        /// Switching type clears both path boxes and, for remote types, resets the port to that
        /// transport's default. Host and user keep their text.
        /// </summary>
        private void SetupArgumentDetails(string type)
        {
            if (type.Equals("Local path"))
            {
                buttonArg.Text = "Browse ...";
                toolTip1.SetToolTip(buttonArg, "Select a directory.");
                flowLayoutPanelArgumentDetails.Hide();
            }
            else if (type.Equals("Remote SSH"))
            {
                buttonArg.Text = "Key file ...";
                toolTip1.SetToolTip(buttonArg, "Select your private key file in OpenSSH format. You can use ssh-keygen tool to generate new keys.");
                numericUpDownArgPort.Value = GlobalData.ARGUMENT_SSH_DEFAULT_PORT;
                flowLayoutPanelArgumentDetails.Show();
            }
            else if (type.Equals("Rsync server"))
            {
                buttonArg.Text = "Password file ...";
                toolTip1.SetToolTip(buttonArg, "Select the password file in where you keep the password required by the rsync module you want to connect to.");
                numericUpDownArgPort.Value = GlobalData.ARGUMENT_RSYNC_DEFAULT_PORT;
                flowLayoutPanelArgumentDetails.Show();
            }

            buttonArg.Enabled = true;
            textBoxArgPath.Text = "";
            textBoxArgCredentialPath.Text = "";
        }

        private void SetAllDetailsControls(bool enabled)
        {
            labelArgHost.Enabled = enabled;
            textBoxArgHost.Enabled = enabled;
            labelArgPort.Enabled = enabled;
            numericUpDownArgPort.Enabled = enabled;
            labelArgUser.Enabled = enabled;
            textBoxArgUser.Enabled = enabled;
        }

        private void buttonProfileNew_Click(object sender, EventArgs e)
        {
            SetupNewProfile(false);
        }

        /// <summary>
        /// With serialized set, a profile is loaded from a chosen file; otherwise a new "Default"
        /// profile is made. The save prompt comes before the file dialog, so it is offered even
        /// when the load is then cancelled.
        /// </summary>
        public void SetupNewProfile(bool serialized)
        {
            if (GlobalData.profileChanged)
            {
                PromptForProfileSave();
            }

            if (serialized)
            {

                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    RsyncClientProfile profile = RsyncClientProfile.Load(openFileDialog1.FileName);
                    // A file that is not a profile (Load warned and gave null) keeps the current
                    // profile, as a cancelled dialog does.
                    if (profile == null) { return; }
                    GlobalData.rsyncClientProfile = profile;
                }
                else
                {
                    return;
                }
            }
            else
            {
                GlobalData.rsyncClientProfile = new RsyncClientProfile("Default");
            }

            // Sets the baseline checksum for the timer, so a freshly created or loaded profile
            // counts as unchanged.
            GlobalData.lastSavedProfileHash = GlobalData.rsyncClientProfile.ProfileChecksum();

            textBoxProfileName.Text = GlobalData.rsyncClientProfile.Name;
            UpdateTabs();
        }

        private void UpdateTabs()
        {
            UpdateArgumentsTab(GlobalData.rsyncClientProfile);
            UpdateOptionsTab(GlobalData.rsyncClientReference, "Source");
            UpdateRunTab("", false);
            ResetArgumentDetails();
        }

        private void buttonProfileLoad_Click(object sender, EventArgs e)
        {
            SetupNewProfile(true);
        }

        /// <summary>
        /// Yes runs the Save handler, including its file dialog. No continues and drops the unsaved
        /// changes.
        /// </summary>
        private void PromptForProfileSave()
        {
            DialogResult result = MessageBox.Show("The current profile is changed, Do you want to save ?", "Save profile", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                buttonProfileSave_Click(null, null);
            }
        }

        private void buttonProfileSave_Click(object sender, EventArgs e)
        {
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // An empty name box keeps the profile's current name.
                if (!String.IsNullOrEmpty(textBoxProfileName.Text))
                {
                    GlobalData.rsyncClientProfile.Name = textBoxProfileName.Text;
                }

                // A failed save keeps the last baseline, so Save stays red.
                if (RsyncClientProfile.Save(saveFileDialog1.FileName))
                {
                    GlobalData.lastSavedProfileHash = GlobalData.rsyncClientProfile.ProfileChecksum();
                }
            }
        }

        private void buttonProgramQuit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Runs on the timer interval. It compares the live checksum with the last saved one, sets
        /// profileChanged and shows Save in red when they differ. For example, adding an argument
        /// after a save makes the checksums differ until the next save succeeds.
        /// </summary>
        private void checkConfigurationChanges_Tick(object sender, EventArgs e)
        {
            if (GlobalData.lastSavedProfileHash.Equals(GlobalData.rsyncClientProfile.ProfileChecksum()))
            {
                GlobalData.profileChanged = false;
                buttonProfileSave.ForeColor = Color.FromKnownColor(KnownColor.ControlText);
            }
            else
            {
                GlobalData.profileChanged = true;
                buttonProfileSave.ForeColor = Color.FromKnownColor(KnownColor.Red);
            }
        }

        private void buttonRunActionCommand_Click(object sender, EventArgs e)
        {
            UpdateRunTab(GlobalData.rsyncClientProfile.RsyncCommand(), false);
        }

        private void flowLayoutPanel4_Paint(object sender, PaintEventArgs e)
        {

        }

        private void textBoxAboutRsyncClientHelper_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs on a worker thread, not the UI thread, using the dry-run flag set by the Run or Dry
        /// run handler.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            GlobalData.rsyncClientProfile.StartRsyncProcess(GlobalData.dryRun);
        }
    }
}
