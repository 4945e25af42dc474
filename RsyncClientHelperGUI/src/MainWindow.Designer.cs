using System;
using System.Windows.Forms;
using CyneTor;
using TheArtOfDev.HtmlRenderer.WinForms;

namespace RsyncClientHelperGUI
{
    public partial class MainWindow : Form
    {
        private System.ComponentModel.IContainer components = null;

        private TabPage tabAbout;
        private TabPage tabOptions;
        private TabControl GuifyRsyncClient;
        private TabPage tabArguments;
        private Button buttonArgumentDelete;
        private Button buttonArgumentAdd;
        private GroupBox groupBoxArgumentDetails;
        private FolderBrowserDialog folderBrowserDialog1;
        private Button buttonArgumentReset;
        private RadioButton radioButtonArgumentDetailsCategoryDestination;
        private RadioButton radioButtonArgumentDetailsCategorySource;
        private TreeView treeViewOptions;
        private FlowLayoutPanel flowLayoutPanelOptions;
        private TabPage tabRun;
        private HtmlPanel htmlPanel1;
        private Button buttonRunActionLog;
        private Button buttonRunActionCommand;
        private Button buttonRunActionStop;
        private Button buttonRunActionRun;
        private Button buttonRunActionDryRun;
        private FlowLayoutPanel flowLayoutPanel1;
        private RadioButton radioButtonArgumentDetailsTypeLocalPath;
        private RadioButton radioButtonArgumentDetailsTypeRemoteSSH;
        private RadioButton radioButtonArgumentDetailsTypeRsyncServer;
        private Button buttonArg;
        private OpenFileDialog openFileDialog1;
        private Button buttonProfileNew;
        private Button buttonProfileLoad;
        private Button buttonProfileSave;
        private Button buttonProgramQuit;
        private FlowLayoutPanel flowLayoutPanel2;
        private Label labelProfile;
        private TextBox textBoxProfileName;
        private SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Timer checkConfigurationChanges;
        private FlowLayoutPanel flowLayoutPanel3;
        private Label label1;
        private TextBox textBoxAboutRsyncClientHelper;
        private ListView listViewArguments;
        private ColumnHeader columnHeaderArgumentPath;
        private ColumnHeader columnHeaderArgumentPathType;
        private TextBox textBoxArgHost;
        private Label labelArgHost;
        private NumericUpDown numericUpDownArgPort;
        private Label labelArgPort;
        private TextBox textBoxArgUser;
        private Label labelArgUser;
        private FlowLayoutPanel flowLayoutPanelArgumentDetails;
        private Label labelArgPath;
        private TextBox textBoxArgPath;
        private TextBox textBoxArgCredentialPath;
        private FlowLayoutPanel flowLayoutPanel4;
        private Panel panelArg;
        private SplitContainer splitContainer1;
        private ToolTip toolTip1;
        private TextBox textBoxAboutRsync;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private TextBox textBoxRun;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
            this.tabAbout = new System.Windows.Forms.TabPage();
            this.textBoxAboutRsyncClientHelper = new System.Windows.Forms.TextBox();
            this.textBoxAboutRsync = new System.Windows.Forms.TextBox();
            this.tabOptions = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.flowLayoutPanelOptions = new System.Windows.Forms.FlowLayoutPanel();
            this.htmlPanel1 = new TheArtOfDev.HtmlRenderer.WinForms.HtmlPanel();
            this.treeViewOptions = new System.Windows.Forms.TreeView();
            this.GuifyRsyncClient = new System.Windows.Forms.TabControl();
            this.tabArguments = new System.Windows.Forms.TabPage();
            this.groupBoxArgumentDetails = new System.Windows.Forms.GroupBox();
            this.panelArg = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonArgumentDetailsCategorySource = new System.Windows.Forms.RadioButton();
            this.radioButtonArgumentDetailsCategoryDestination = new System.Windows.Forms.RadioButton();
            this.textBoxArgCredentialPath = new System.Windows.Forms.TextBox();
            this.flowLayoutPanelArgumentDetails = new System.Windows.Forms.FlowLayoutPanel();
            this.labelArgHost = new System.Windows.Forms.Label();
            this.textBoxArgHost = new System.Windows.Forms.TextBox();
            this.labelArgPort = new System.Windows.Forms.Label();
            this.numericUpDownArgPort = new System.Windows.Forms.NumericUpDown();
            this.labelArgUser = new System.Windows.Forms.Label();
            this.textBoxArgUser = new System.Windows.Forms.TextBox();
            this.labelArgPath = new System.Windows.Forms.Label();
            this.textBoxArgPath = new System.Windows.Forms.TextBox();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonArgumentDetailsTypeLocalPath = new System.Windows.Forms.RadioButton();
            this.radioButtonArgumentDetailsTypeRemoteSSH = new System.Windows.Forms.RadioButton();
            this.radioButtonArgumentDetailsTypeRsyncServer = new System.Windows.Forms.RadioButton();
            this.buttonArg = new System.Windows.Forms.Button();
            this.buttonArgumentReset = new System.Windows.Forms.Button();
            this.buttonArgumentDelete = new System.Windows.Forms.Button();
            this.buttonArgumentAdd = new System.Windows.Forms.Button();
            this.listViewArguments = new System.Windows.Forms.ListView();
            this.columnHeaderArgumentPath = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderArgumentPathType = new System.Windows.Forms.ColumnHeader();
            this.tabRun = new System.Windows.Forms.TabPage();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonRunActionCommand = new System.Windows.Forms.Button();
            this.buttonRunActionDryRun = new System.Windows.Forms.Button();
            this.buttonRunActionRun = new System.Windows.Forms.Button();
            this.buttonRunActionStop = new System.Windows.Forms.Button();
            this.buttonRunActionLog = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.buttonProfileNew = new System.Windows.Forms.Button();
            this.buttonProfileLoad = new System.Windows.Forms.Button();
            this.buttonProfileSave = new System.Windows.Forms.Button();
            this.buttonProgramQuit = new System.Windows.Forms.Button();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelProfile = new System.Windows.Forms.Label();
            this.textBoxProfileName = new System.Windows.Forms.TextBox();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.checkConfigurationChanges = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.textBoxRun = new System.Windows.Forms.TextBox();
            this.tabAbout.SuspendLayout();
            this.tabOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.GuifyRsyncClient.SuspendLayout();
            this.tabArguments.SuspendLayout();
            this.groupBoxArgumentDetails.SuspendLayout();
            this.panelArg.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanelArgumentDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownArgPort)).BeginInit();
            this.flowLayoutPanel4.SuspendLayout();
            this.tabRun.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabAbout
            // 
            this.tabAbout.Controls.Add(this.textBoxAboutRsyncClientHelper);
            this.tabAbout.Controls.Add(this.textBoxAboutRsync);
            this.tabAbout.Location = new System.Drawing.Point(4, 30);
            this.tabAbout.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabAbout.Name = "tabAbout";
            this.tabAbout.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabAbout.Size = new System.Drawing.Size(1070, 534);
            this.tabAbout.TabIndex = 4;
            this.tabAbout.Text = "About";
            this.tabAbout.UseVisualStyleBackColor = true;
            // 
            // textBoxAboutRsyncClientHelper
            // 
            this.textBoxAboutRsyncClientHelper.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxAboutRsyncClientHelper.Location = new System.Drawing.Point(4, 5);
            this.textBoxAboutRsyncClientHelper.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.textBoxAboutRsyncClientHelper.Multiline = true;
            this.textBoxAboutRsyncClientHelper.Name = "textBoxAboutRsyncClientHelper";
            this.textBoxAboutRsyncClientHelper.ReadOnly = true;
            this.textBoxAboutRsyncClientHelper.Size = new System.Drawing.Size(1062, 72);
            this.textBoxAboutRsyncClientHelper.TabIndex = 1;
            this.textBoxAboutRsyncClientHelper.TextChanged += new System.EventHandler(this.textBoxAboutRsyncClientHelper_TextChanged);
            // 
            // textBoxAboutRsync
            // 
            this.textBoxAboutRsync.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBoxAboutRsync.Location = new System.Drawing.Point(4, 83);
            this.textBoxAboutRsync.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.textBoxAboutRsync.Multiline = true;
            this.textBoxAboutRsync.Name = "textBoxAboutRsync";
            this.textBoxAboutRsync.ReadOnly = true;
            this.textBoxAboutRsync.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxAboutRsync.Size = new System.Drawing.Size(1062, 446);
            this.textBoxAboutRsync.TabIndex = 0;
            // 
            // tabOptions
            // 
            this.tabOptions.Controls.Add(this.splitContainer1);
            this.tabOptions.Controls.Add(this.treeViewOptions);
            this.tabOptions.Location = new System.Drawing.Point(4, 30);
            this.tabOptions.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabOptions.Name = "tabOptions";
            this.tabOptions.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabOptions.Size = new System.Drawing.Size(1070, 534);
            this.tabOptions.TabIndex = 2;
            this.tabOptions.Text = "Options";
            this.tabOptions.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(179, 5);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.flowLayoutPanelOptions);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.htmlPanel1);
            this.splitContainer1.Size = new System.Drawing.Size(887, 524);
            this.splitContainer1.SplitterDistance = 370;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 2;
            // 
            // flowLayoutPanelOptions
            // 
            this.flowLayoutPanelOptions.AutoSize = true;
            this.flowLayoutPanelOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelOptions.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanelOptions.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.flowLayoutPanelOptions.Name = "flowLayoutPanelOptions";
            this.flowLayoutPanelOptions.Size = new System.Drawing.Size(887, 370);
            this.flowLayoutPanelOptions.TabIndex = 1;
            // 
            // htmlPanel1
            // 
            this.htmlPanel1.AutoScroll = true;
            this.htmlPanel1.BackColor = System.Drawing.SystemColors.Window;
            this.htmlPanel1.BaseStylesheet = "* { font-size: 14px}";
            this.htmlPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.htmlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.htmlPanel1.Location = new System.Drawing.Point(0, 0);
            this.htmlPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.htmlPanel1.Name = "htmlPanel1";
            this.htmlPanel1.Size = new System.Drawing.Size(887, 149);
            this.htmlPanel1.TabIndex = 1;
            this.htmlPanel1.Text = null;
            // 
            // treeViewOptions
            // 
            this.treeViewOptions.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeViewOptions.Location = new System.Drawing.Point(4, 5);
            this.treeViewOptions.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.treeViewOptions.Name = "treeViewOptions";
            this.treeViewOptions.Size = new System.Drawing.Size(175, 524);
            this.treeViewOptions.TabIndex = 0;
            this.treeViewOptions.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewOptions_AfterSelect);
            // 
            // GuifyRsyncClient
            // 
            this.GuifyRsyncClient.Controls.Add(this.tabArguments);
            this.GuifyRsyncClient.Controls.Add(this.tabOptions);
            this.GuifyRsyncClient.Controls.Add(this.tabRun);
            this.GuifyRsyncClient.Controls.Add(this.tabAbout);
            this.GuifyRsyncClient.Dock = System.Windows.Forms.DockStyle.Top;
            this.GuifyRsyncClient.Location = new System.Drawing.Point(0, 0);
            this.GuifyRsyncClient.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.GuifyRsyncClient.Name = "GuifyRsyncClient";
            this.GuifyRsyncClient.SelectedIndex = 0;
            this.GuifyRsyncClient.Size = new System.Drawing.Size(1078, 568);
            this.GuifyRsyncClient.TabIndex = 0;
            this.GuifyRsyncClient.SelectedIndexChanged += new System.EventHandler(this.tabMain_SelectedIndexChanged);
            // 
            // tabArguments
            // 
            this.tabArguments.Controls.Add(this.groupBoxArgumentDetails);
            this.tabArguments.Controls.Add(this.listViewArguments);
            this.tabArguments.Location = new System.Drawing.Point(4, 30);
            this.tabArguments.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabArguments.Name = "tabArguments";
            this.tabArguments.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabArguments.Size = new System.Drawing.Size(1070, 534);
            this.tabArguments.TabIndex = 5;
            this.tabArguments.Text = "Arguments";
            this.tabArguments.UseVisualStyleBackColor = true;
            // 
            // groupBoxArgumentDetails
            // 
            this.groupBoxArgumentDetails.Controls.Add(this.panelArg);
            this.groupBoxArgumentDetails.Controls.Add(this.buttonArgumentReset);
            this.groupBoxArgumentDetails.Controls.Add(this.buttonArgumentDelete);
            this.groupBoxArgumentDetails.Controls.Add(this.buttonArgumentAdd);
            this.groupBoxArgumentDetails.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBoxArgumentDetails.Location = new System.Drawing.Point(4, 341);
            this.groupBoxArgumentDetails.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxArgumentDetails.Name = "groupBoxArgumentDetails";
            this.groupBoxArgumentDetails.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxArgumentDetails.Size = new System.Drawing.Size(1062, 188);
            this.groupBoxArgumentDetails.TabIndex = 3;
            this.groupBoxArgumentDetails.TabStop = false;
            this.groupBoxArgumentDetails.Text = "Argument details";
            // 
            // panelArg
            // 
            this.panelArg.Controls.Add(this.flowLayoutPanel1);
            this.panelArg.Controls.Add(this.textBoxArgCredentialPath);
            this.panelArg.Controls.Add(this.flowLayoutPanelArgumentDetails);
            this.panelArg.Controls.Add(this.flowLayoutPanel4);
            this.panelArg.Controls.Add(this.buttonArg);
            this.panelArg.Location = new System.Drawing.Point(8, 29);
            this.panelArg.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.panelArg.Name = "panelArg";
            this.panelArg.Size = new System.Drawing.Size(915, 142);
            this.panelArg.TabIndex = 4;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutPanel1.Controls.Add(this.radioButtonArgumentDetailsCategorySource);
            this.flowLayoutPanel1.Controls.Add(this.radioButtonArgumentDetailsCategoryDestination);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(4, 5);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(230, 31);
            this.flowLayoutPanel1.TabIndex = 10;
            // 
            // radioButtonArgumentDetailsCategorySource
            // 
            this.radioButtonArgumentDetailsCategorySource.AutoSize = true;
            this.radioButtonArgumentDetailsCategorySource.Location = new System.Drawing.Point(4, 5);
            this.radioButtonArgumentDetailsCategorySource.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radioButtonArgumentDetailsCategorySource.Name = "radioButtonArgumentDetailsCategorySource";
            this.radioButtonArgumentDetailsCategorySource.Size = new System.Drawing.Size(76, 25);
            this.radioButtonArgumentDetailsCategorySource.TabIndex = 0;
            this.radioButtonArgumentDetailsCategorySource.TabStop = true;
            this.radioButtonArgumentDetailsCategorySource.Text = "Source";
            this.toolTip1.SetToolTip(this.radioButtonArgumentDetailsCategorySource, "Multiple sources are allowed, from same origin though.");
            this.radioButtonArgumentDetailsCategorySource.UseVisualStyleBackColor = true;
            this.radioButtonArgumentDetailsCategorySource.CheckedChanged += new System.EventHandler(this.radioButtonArgumentDetails_CheckedChanged);
            // 
            // radioButtonArgumentDetailsCategoryDestination
            // 
            this.radioButtonArgumentDetailsCategoryDestination.AutoSize = true;
            this.radioButtonArgumentDetailsCategoryDestination.Location = new System.Drawing.Point(88, 5);
            this.radioButtonArgumentDetailsCategoryDestination.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radioButtonArgumentDetailsCategoryDestination.Name = "radioButtonArgumentDetailsCategoryDestination";
            this.radioButtonArgumentDetailsCategoryDestination.Size = new System.Drawing.Size(107, 25);
            this.radioButtonArgumentDetailsCategoryDestination.TabIndex = 1;
            this.radioButtonArgumentDetailsCategoryDestination.TabStop = true;
            this.radioButtonArgumentDetailsCategoryDestination.Text = "Destination";
            this.toolTip1.SetToolTip(this.radioButtonArgumentDetailsCategoryDestination, "One destination can be specified.");
            this.radioButtonArgumentDetailsCategoryDestination.UseVisualStyleBackColor = true;
            this.radioButtonArgumentDetailsCategoryDestination.CheckedChanged += new System.EventHandler(this.radioButtonArgumentDetails_CheckedChanged);
            // 
            // textBoxArgCredentialPath
            // 
            this.textBoxArgCredentialPath.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxArgCredentialPath.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxArgCredentialPath.Location = new System.Drawing.Point(721, 51);
            this.textBoxArgCredentialPath.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.textBoxArgCredentialPath.Multiline = true;
            this.textBoxArgCredentialPath.Name = "textBoxArgCredentialPath";
            this.textBoxArgCredentialPath.Size = new System.Drawing.Size(174, 77);
            this.textBoxArgCredentialPath.TabIndex = 34;
            // 
            // flowLayoutPanelArgumentDetails
            // 
            this.flowLayoutPanelArgumentDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutPanelArgumentDetails.Controls.Add(this.labelArgHost);
            this.flowLayoutPanelArgumentDetails.Controls.Add(this.textBoxArgHost);
            this.flowLayoutPanelArgumentDetails.Controls.Add(this.labelArgPort);
            this.flowLayoutPanelArgumentDetails.Controls.Add(this.numericUpDownArgPort);
            this.flowLayoutPanelArgumentDetails.Controls.Add(this.labelArgUser);
            this.flowLayoutPanelArgumentDetails.Controls.Add(this.textBoxArgUser);
            this.flowLayoutPanelArgumentDetails.Controls.Add(this.labelArgPath);
            this.flowLayoutPanelArgumentDetails.Controls.Add(this.textBoxArgPath);
            this.flowLayoutPanelArgumentDetails.Location = new System.Drawing.Point(4, 51);
            this.flowLayoutPanelArgumentDetails.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.flowLayoutPanelArgumentDetails.Name = "flowLayoutPanelArgumentDetails";
            this.flowLayoutPanelArgumentDetails.Size = new System.Drawing.Size(678, 89);
            this.flowLayoutPanelArgumentDetails.TabIndex = 32;
            // 
            // labelArgHost
            // 
            this.labelArgHost.AutoSize = true;
            this.labelArgHost.Location = new System.Drawing.Point(4, 0);
            this.labelArgHost.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelArgHost.Name = "labelArgHost";
            this.labelArgHost.Size = new System.Drawing.Size(45, 21);
            this.labelArgHost.TabIndex = 26;
            this.labelArgHost.Text = "Host:";
            // 
            // textBoxArgHost
            // 
            this.textBoxArgHost.Location = new System.Drawing.Point(57, 5);
            this.textBoxArgHost.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textBoxArgHost.Name = "textBoxArgHost";
            this.textBoxArgHost.Size = new System.Drawing.Size(238, 29);
            this.textBoxArgHost.TabIndex = 25;
            this.toolTip1.SetToolTip(this.textBoxArgHost, "Remote host name/ip-address.");
            // 
            // labelArgPort
            // 
            this.labelArgPort.AutoSize = true;
            this.labelArgPort.Location = new System.Drawing.Point(303, 0);
            this.labelArgPort.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelArgPort.Name = "labelArgPort";
            this.labelArgPort.Size = new System.Drawing.Size(41, 21);
            this.labelArgPort.TabIndex = 27;
            this.labelArgPort.Text = "Port:";
            // 
            // numericUpDownArgPort
            // 
            this.numericUpDownArgPort.Location = new System.Drawing.Point(351, 1);
            this.numericUpDownArgPort.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.numericUpDownArgPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownArgPort.Name = "numericUpDownArgPort";
            this.numericUpDownArgPort.Size = new System.Drawing.Size(60, 29);
            this.numericUpDownArgPort.TabIndex = 28;
            this.toolTip1.SetToolTip(this.numericUpDownArgPort, "TCP port from where the remote service is available. Default values:\r\nRemote SSH" +
        " - 22\r\nRsync server - 873");
            // 
            // labelArgUser
            // 
            this.labelArgUser.AutoSize = true;
            this.labelArgUser.Location = new System.Drawing.Point(418, 0);
            this.labelArgUser.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelArgUser.Name = "labelArgUser";
            this.labelArgUser.Size = new System.Drawing.Size(45, 21);
            this.labelArgUser.TabIndex = 29;
            this.labelArgUser.Text = "User:";
            // 
            // textBoxArgUser
            // 
            this.textBoxArgUser.Location = new System.Drawing.Point(471, 5);
            this.textBoxArgUser.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textBoxArgUser.Name = "textBoxArgUser";
            this.textBoxArgUser.Size = new System.Drawing.Size(154, 29);
            this.textBoxArgUser.TabIndex = 30;
            this.toolTip1.SetToolTip(this.textBoxArgUser, "Remote user for authentication.\r\n- Remote SSH - ssh user\r\n- Rsync server - Rsync " +
        "module user (auth users in rsync server configuration file)");
            // 
            // labelArgPath
            // 
            this.labelArgPath.AutoSize = true;
            this.labelArgPath.Location = new System.Drawing.Point(3, 39);
            this.labelArgPath.Name = "labelArgPath";
            this.labelArgPath.Size = new System.Drawing.Size(43, 21);
            this.labelArgPath.TabIndex = 32;
            this.labelArgPath.Text = "Path:";
            // 
            // textBoxArgPath
            // 
            this.textBoxArgPath.Location = new System.Drawing.Point(53, 44);
            this.textBoxArgPath.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textBoxArgPath.Name = "textBoxArgPath";
            this.textBoxArgPath.Size = new System.Drawing.Size(581, 29);
            this.textBoxArgPath.TabIndex = 31;
            this.toolTip1.SetToolTip(this.textBoxArgPath, "Remote path.\r\n- Remote SSH - home relative or absolute path (Examples from-my-home" +
        "/backup, /home/user/from-my-home)\r\n- Rsync server - module name followed by a " +
        "relative path (Example mymodule/in1/in2)");
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutPanel4.Controls.Add(this.radioButtonArgumentDetailsTypeLocalPath);
            this.flowLayoutPanel4.Controls.Add(this.radioButtonArgumentDetailsTypeRemoteSSH);
            this.flowLayoutPanel4.Controls.Add(this.radioButtonArgumentDetailsTypeRsyncServer);
            this.flowLayoutPanel4.Location = new System.Drawing.Point(255, 5);
            this.flowLayoutPanel4.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(430, 31);
            this.flowLayoutPanel4.TabIndex = 33;
            this.flowLayoutPanel4.Paint += new System.Windows.Forms.PaintEventHandler(this.flowLayoutPanel4_Paint);
            // 
            // radioButtonArgumentDetailsTypeLocalPath
            // 
            this.radioButtonArgumentDetailsTypeLocalPath.AutoSize = true;
            this.radioButtonArgumentDetailsTypeLocalPath.Location = new System.Drawing.Point(4, 5);
            this.radioButtonArgumentDetailsTypeLocalPath.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radioButtonArgumentDetailsTypeLocalPath.Name = "radioButtonArgumentDetailsTypeLocalPath";
            this.radioButtonArgumentDetailsTypeLocalPath.Size = new System.Drawing.Size(99, 25);
            this.radioButtonArgumentDetailsTypeLocalPath.TabIndex = 1;
            this.radioButtonArgumentDetailsTypeLocalPath.TabStop = true;
            this.radioButtonArgumentDetailsTypeLocalPath.Text = "Local path";
            this.toolTip1.SetToolTip(this.radioButtonArgumentDetailsTypeLocalPath, "Windows directory.");
            this.radioButtonArgumentDetailsTypeLocalPath.UseVisualStyleBackColor = true;
            this.radioButtonArgumentDetailsTypeLocalPath.CheckedChanged += new System.EventHandler(this.radioButtonArgumentDetails_CheckedChanged);
            // 
            // radioButtonArgumentDetailsTypeRemoteSSH
            // 
            this.radioButtonArgumentDetailsTypeRemoteSSH.AutoSize = true;
            this.radioButtonArgumentDetailsTypeRemoteSSH.Location = new System.Drawing.Point(111, 5);
            this.radioButtonArgumentDetailsTypeRemoteSSH.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radioButtonArgumentDetailsTypeRemoteSSH.Name = "radioButtonArgumentDetailsTypeRemoteSSH";
            this.radioButtonArgumentDetailsTypeRemoteSSH.Size = new System.Drawing.Size(115, 25);
            this.radioButtonArgumentDetailsTypeRemoteSSH.TabIndex = 2;
            this.radioButtonArgumentDetailsTypeRemoteSSH.TabStop = true;
            this.radioButtonArgumentDetailsTypeRemoteSSH.Text = "Remote SSH";
            this.toolTip1.SetToolTip(this.radioButtonArgumentDetailsTypeRemoteSSH, "Remote transfer via SSH transport.");
            this.radioButtonArgumentDetailsTypeRemoteSSH.UseVisualStyleBackColor = true;
            this.radioButtonArgumentDetailsTypeRemoteSSH.CheckedChanged += new System.EventHandler(this.radioButtonArgumentDetails_CheckedChanged);
            // 
            // radioButtonArgumentDetailsTypeRsyncServer
            // 
            this.radioButtonArgumentDetailsTypeRsyncServer.AutoSize = true;
            this.radioButtonArgumentDetailsTypeRsyncServer.Location = new System.Drawing.Point(234, 5);
            this.radioButtonArgumentDetailsTypeRsyncServer.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radioButtonArgumentDetailsTypeRsyncServer.Name = "radioButtonArgumentDetailsTypeRsyncServer";
            this.radioButtonArgumentDetailsTypeRsyncServer.Size = new System.Drawing.Size(116, 25);
            this.radioButtonArgumentDetailsTypeRsyncServer.TabIndex = 3;
            this.radioButtonArgumentDetailsTypeRsyncServer.TabStop = true;
            this.radioButtonArgumentDetailsTypeRsyncServer.Text = "Rsync server";
            this.toolTip1.SetToolTip(this.radioButtonArgumentDetailsTypeRsyncServer, "Remote transfer from/to an rsync server (daemon).");
            this.radioButtonArgumentDetailsTypeRsyncServer.UseVisualStyleBackColor = true;
            this.radioButtonArgumentDetailsTypeRsyncServer.CheckedChanged += new System.EventHandler(this.radioButtonArgumentDetails_CheckedChanged);
            // 
            // buttonArg
            // 
            this.buttonArg.Location = new System.Drawing.Point(721, 1);
            this.buttonArg.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonArg.Name = "buttonArg";
            this.buttonArg.Size = new System.Drawing.Size(174, 33);
            this.buttonArg.TabIndex = 4;
            this.buttonArg.Text = "Browse ...";
            this.buttonArg.UseVisualStyleBackColor = true;
            this.buttonArg.Click += new System.EventHandler(this.buttonArgumentDetailsTypeSettings_Click);
            // 
            // buttonArgumentReset
            // 
            this.buttonArgumentReset.Location = new System.Drawing.Point(946, 118);
            this.buttonArgumentReset.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonArgumentReset.Name = "buttonArgumentReset";
            this.buttonArgumentReset.Size = new System.Drawing.Size(107, 30);
            this.buttonArgumentReset.TabIndex = 7;
            this.buttonArgumentReset.Text = "Reset";
            this.toolTip1.SetToolTip(this.buttonArgumentReset, "Reset all values in argument details.");
            this.buttonArgumentReset.UseVisualStyleBackColor = true;
            this.buttonArgumentReset.Click += new System.EventHandler(this.buttonArgumentReset_Click);
            // 
            // buttonArgumentDelete
            // 
            this.buttonArgumentDelete.Location = new System.Drawing.Point(946, 70);
            this.buttonArgumentDelete.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonArgumentDelete.Name = "buttonArgumentDelete";
            this.buttonArgumentDelete.Size = new System.Drawing.Size(107, 30);
            this.buttonArgumentDelete.TabIndex = 2;
            this.buttonArgumentDelete.Text = "Delete";
            this.toolTip1.SetToolTip(this.buttonArgumentDelete, "Delete the current argument.");
            this.buttonArgumentDelete.UseVisualStyleBackColor = true;
            this.buttonArgumentDelete.Click += new System.EventHandler(this.buttonArgumentDelete_Click);
            // 
            // buttonArgumentAdd
            // 
            this.buttonArgumentAdd.Location = new System.Drawing.Point(946, 29);
            this.buttonArgumentAdd.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonArgumentAdd.Name = "buttonArgumentAdd";
            this.buttonArgumentAdd.Size = new System.Drawing.Size(107, 30);
            this.buttonArgumentAdd.TabIndex = 1;
            this.buttonArgumentAdd.Text = "Add";
            this.toolTip1.SetToolTip(this.buttonArgumentAdd, "Add the current values to the list of arguments above.");
            this.buttonArgumentAdd.UseVisualStyleBackColor = true;
            this.buttonArgumentAdd.Click += new System.EventHandler(this.buttonArgumentAdd_Click);
            // 
            // listViewArguments
            // 
            this.listViewArguments.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderArgumentPath,
            this.columnHeaderArgumentPathType});
            this.listViewArguments.Dock = System.Windows.Forms.DockStyle.Top;
            this.listViewArguments.HideSelection = false;
            this.listViewArguments.Location = new System.Drawing.Point(4, 5);
            this.listViewArguments.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.listViewArguments.Name = "listViewArguments";
            this.listViewArguments.Size = new System.Drawing.Size(1062, 320);
            this.listViewArguments.TabIndex = 0;
            this.toolTip1.SetToolTip(this.listViewArguments, "Source/destination argument list.\r\n");
            this.listViewArguments.UseCompatibleStateImageBehavior = false;
            this.listViewArguments.View = System.Windows.Forms.View.Details;
            this.listViewArguments.SelectedIndexChanged += new System.EventHandler(this.listViewArguments_SelectedIndexChanged);
            // 
            // columnHeaderArgumentPath
            // 
            this.columnHeaderArgumentPath.Text = "Path";
            this.columnHeaderArgumentPath.Width = 612;
            // 
            // columnHeaderArgumentPathType
            // 
            this.columnHeaderArgumentPathType.Text = "Path type";
            this.columnHeaderArgumentPathType.Width = 139;
            // 
            // tabRun
            // 
            this.tabRun.Controls.Add(this.flowLayoutPanel3);
            this.tabRun.Controls.Add(this.textBoxRun);
            this.tabRun.Location = new System.Drawing.Point(4, 30);
            this.tabRun.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabRun.Name = "tabRun";
            this.tabRun.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabRun.Size = new System.Drawing.Size(1070, 534);
            this.tabRun.TabIndex = 3;
            this.tabRun.Text = "Run";
            this.tabRun.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.label1);
            this.flowLayoutPanel3.Controls.Add(this.buttonRunActionCommand);
            this.flowLayoutPanel3.Controls.Add(this.buttonRunActionDryRun);
            this.flowLayoutPanel3.Controls.Add(this.buttonRunActionRun);
            this.flowLayoutPanel3.Controls.Add(this.buttonRunActionStop);
            this.flowLayoutPanel3.Controls.Add(this.buttonRunActionLog);
            this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(4, 5);
            this.flowLayoutPanel3.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(134, 524);
            this.flowLayoutPanel3.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 21);
            this.label1.TabIndex = 5;
            this.label1.Text = "Actions:";
            // 
            // buttonRunActionCommand
            // 
            this.buttonRunActionCommand.Location = new System.Drawing.Point(4, 26);
            this.buttonRunActionCommand.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonRunActionCommand.Name = "buttonRunActionCommand";
            this.buttonRunActionCommand.Size = new System.Drawing.Size(111, 30);
            this.buttonRunActionCommand.TabIndex = 3;
            this.buttonRunActionCommand.Text = "Command";
            this.toolTip1.SetToolTip(this.buttonRunActionCommand, "Display the rsync command generated.");
            this.buttonRunActionCommand.UseVisualStyleBackColor = true;
            this.buttonRunActionCommand.Click += new System.EventHandler(this.buttonRunActionCommand_Click);
            // 
            // buttonRunActionDryRun
            // 
            this.buttonRunActionDryRun.Location = new System.Drawing.Point(4, 66);
            this.buttonRunActionDryRun.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonRunActionDryRun.Name = "buttonRunActionDryRun";
            this.buttonRunActionDryRun.Size = new System.Drawing.Size(111, 30);
            this.buttonRunActionDryRun.TabIndex = 0;
            this.buttonRunActionDryRun.Text = "Dry run";
            this.toolTip1.SetToolTip(this.buttonRunActionDryRun, resources.GetString("buttonRunActionDryRun.ToolTip"));
            this.buttonRunActionDryRun.UseVisualStyleBackColor = true;
            this.buttonRunActionDryRun.Click += new System.EventHandler(this.buttonRunActionDryRun_Click);
            // 
            // buttonRunActionRun
            // 
            this.buttonRunActionRun.Location = new System.Drawing.Point(4, 106);
            this.buttonRunActionRun.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonRunActionRun.Name = "buttonRunActionRun";
            this.buttonRunActionRun.Size = new System.Drawing.Size(111, 30);
            this.buttonRunActionRun.TabIndex = 1;
            this.buttonRunActionRun.Text = "Run";
            this.toolTip1.SetToolTip(this.buttonRunActionRun, "Run the rsync command and display results. \r\nA console window at the top of the " +
        "window will appear, in the case interaction is required.");
            this.buttonRunActionRun.UseVisualStyleBackColor = true;
            this.buttonRunActionRun.Click += new System.EventHandler(this.buttonRunActionRun_Click);
            // 
            // buttonRunActionStop
            // 
            this.buttonRunActionStop.Location = new System.Drawing.Point(4, 146);
            this.buttonRunActionStop.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonRunActionStop.Name = "buttonRunActionStop";
            this.buttonRunActionStop.Size = new System.Drawing.Size(111, 30);
            this.buttonRunActionStop.TabIndex = 2;
            this.buttonRunActionStop.Text = "Stop";
            this.toolTip1.SetToolTip(this.buttonRunActionStop, "Stop the rsync process.\r\n\r\nIf it is not responsive, you can close the console wi" +
        "ndow above.");
            this.buttonRunActionStop.UseVisualStyleBackColor = true;
            this.buttonRunActionStop.Click += new System.EventHandler(this.buttonRunActionStop_Click);
            // 
            // buttonRunActionLog
            // 
            this.buttonRunActionLog.Location = new System.Drawing.Point(4, 186);
            this.buttonRunActionLog.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonRunActionLog.Name = "buttonRunActionLog";
            this.buttonRunActionLog.Size = new System.Drawing.Size(111, 30);
            this.buttonRunActionLog.TabIndex = 4;
            this.buttonRunActionLog.Text = "Log";
            this.toolTip1.SetToolTip(this.buttonRunActionLog, "Show the log for the last transfer.");
            this.buttonRunActionLog.UseVisualStyleBackColor = true;
            this.buttonRunActionLog.Click += new System.EventHandler(this.buttonRunActionLog_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // buttonProfileNew
            // 
            this.buttonProfileNew.Location = new System.Drawing.Point(257, 1);
            this.buttonProfileNew.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.buttonProfileNew.Name = "buttonProfileNew";
            this.buttonProfileNew.Size = new System.Drawing.Size(84, 29);
            this.buttonProfileNew.TabIndex = 0;
            this.buttonProfileNew.Text = "New";
            this.toolTip1.SetToolTip(this.buttonProfileNew, "Reset all values and create a new profile.");
            this.buttonProfileNew.UseVisualStyleBackColor = true;
            this.buttonProfileNew.Click += new System.EventHandler(this.buttonProfileNew_Click);
            // 
            // buttonProfileLoad
            // 
            this.buttonProfileLoad.Location = new System.Drawing.Point(347, 1);
            this.buttonProfileLoad.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.buttonProfileLoad.Name = "buttonProfileLoad";
            this.buttonProfileLoad.Size = new System.Drawing.Size(84, 29);
            this.buttonProfileLoad.TabIndex = 1;
            this.buttonProfileLoad.Text = "Load";
            this.toolTip1.SetToolTip(this.buttonProfileLoad, "Load a profile.");
            this.buttonProfileLoad.UseVisualStyleBackColor = true;
            this.buttonProfileLoad.Click += new System.EventHandler(this.buttonProfileLoad_Click);
            // 
            // buttonProfileSave
            // 
            this.buttonProfileSave.Location = new System.Drawing.Point(437, 1);
            this.buttonProfileSave.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.buttonProfileSave.Name = "buttonProfileSave";
            this.buttonProfileSave.Size = new System.Drawing.Size(84, 29);
            this.buttonProfileSave.TabIndex = 2;
            this.buttonProfileSave.Text = "Save";
            this.toolTip1.SetToolTip(this.buttonProfileSave, "Save the current profile (marked red if changes are made since last save.).");
            this.buttonProfileSave.UseVisualStyleBackColor = true;
            this.buttonProfileSave.Click += new System.EventHandler(this.buttonProfileSave_Click);
            // 
            // buttonProgramQuit
            // 
            this.buttonProgramQuit.Location = new System.Drawing.Point(954, 591);
            this.buttonProgramQuit.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.buttonProgramQuit.Name = "buttonProgramQuit";
            this.buttonProgramQuit.Size = new System.Drawing.Size(107, 34);
            this.buttonProgramQuit.TabIndex = 2;
            this.buttonProgramQuit.Text = "Quit";
            this.toolTip1.SetToolTip(this.buttonProgramQuit, "Exit program.");
            this.buttonProgramQuit.UseVisualStyleBackColor = true;
            this.buttonProgramQuit.Click += new System.EventHandler(this.buttonProgramQuit_Click);
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.flowLayoutPanel2.Controls.Add(this.labelProfile);
            this.flowLayoutPanel2.Controls.Add(this.textBoxProfileName);
            this.flowLayoutPanel2.Controls.Add(this.buttonProfileNew);
            this.flowLayoutPanel2.Controls.Add(this.buttonProfileLoad);
            this.flowLayoutPanel2.Controls.Add(this.buttonProfileSave);
            this.flowLayoutPanel2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(20, 591);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(545, 38);
            this.flowLayoutPanel2.TabIndex = 3;
            // 
            // labelProfile
            // 
            this.labelProfile.AutoSize = true;
            this.labelProfile.Location = new System.Drawing.Point(3, 0);
            this.labelProfile.Name = "labelProfile";
            this.labelProfile.Size = new System.Drawing.Size(58, 21);
            this.labelProfile.TabIndex = 0;
            this.labelProfile.Text = "Profile:";
            // 
            // textBoxProfileName
            // 
            this.textBoxProfileName.Location = new System.Drawing.Point(67, 1);
            this.textBoxProfileName.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.textBoxProfileName.Name = "textBoxProfileName";
            this.textBoxProfileName.Size = new System.Drawing.Size(184, 29);
            this.textBoxProfileName.TabIndex = 3;
            this.toolTip1.SetToolTip(this.textBoxProfileName, "Name of the current profile.");
            // 
            // checkConfigurationChanges
            // 
            this.checkConfigurationChanges.Enabled = true;
            this.checkConfigurationChanges.Interval = 1000;
            this.checkConfigurationChanges.Tick += new System.EventHandler(this.checkConfigurationChanges_Tick);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // textBoxRun
            // 
            this.textBoxRun.Dock = System.Windows.Forms.DockStyle.Right;
            this.textBoxRun.Location = new System.Drawing.Point(143, 5);
            this.textBoxRun.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textBoxRun.Multiline = true;
            this.textBoxRun.Name = "textBoxRun";
            this.textBoxRun.ReadOnly = true;
            this.textBoxRun.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxRun.Size = new System.Drawing.Size(923, 524);
            this.textBoxRun.TabIndex = 1;
            // 
            // MainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1078, 651);
            this.Controls.Add(this.flowLayoutPanel2);
            this.Controls.Add(this.buttonProgramQuit);
            this.Controls.Add(this.GuifyRsyncClient);
            this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "MainWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Rsync Client Helper GUI";
            this.Load += new System.EventHandler(this.MainWindow_Load);
            this.tabAbout.ResumeLayout(false);
            this.tabAbout.PerformLayout();
            this.tabOptions.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.GuifyRsyncClient.ResumeLayout(false);
            this.tabArguments.ResumeLayout(false);
            this.groupBoxArgumentDetails.ResumeLayout(false);
            this.panelArg.ResumeLayout(false);
            this.panelArg.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanelArgumentDetails.ResumeLayout(false);
            this.flowLayoutPanelArgumentDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownArgPort)).EndInit();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            this.tabRun.ResumeLayout(false);
            this.tabRun.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
