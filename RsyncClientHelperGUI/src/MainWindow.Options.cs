/*
 * Builds the Options tab from the reference option list and writes the user's choices into the
 * current profile. UpdateOptionsTab rebuilds the category tree and then fills the right-hand panel
 * with one control per option of the chosen category, using NewOptionControl. Each control is
 * pre-filled from the profile when the profile already holds that option, and from the reference
 * otherwise. Editing a control (click, validate, check) adds, updates or removes the matching
 * profile entry. Controls and their inner parts carry the option name as their Name, so the
 * handlers and the hover help find the option from the sender alone.
 */
using CyneTor;

namespace RsyncClientHelperGUI
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public partial class MainWindow : Form
    {
        /// <summary>
        /// The tree has to be rebuilt before the lookup below, because FindTreeNodeByName searches
        /// the new nodes. Setting SelectedNode can raise AfterSelect, and
        /// treeViewOptions_AfterSelect then fills the same panel again.
        /// </summary>
        public void UpdateOptionsTab(RsyncClientReference reference, string category)
        {
            PopulateOptionsTree(reference);
            PopulateOptionsPanel(category);
            treeViewOptions.SelectedNode = FindTreeNodeByName(treeViewOptions, category);
            treeViewOptions.Select();
        }

        /// <summary>
        /// Counts down the categories still to place and makes repeated passes over the list. A
        /// child listed before its parent is therefore placed on a later pass. For example, with [B
        /// (parent A), A] the first pass skips B and adds A (count 2→1), and the second pass adds B
        /// under A (count 1→0).
        /// </summary>
        public void PopulateOptionsTree(RsyncClientReference tool)
        {
            int count = (tool.OptionsCategories != null) ? tool.OptionsCategories.Count : 0;  //cache the counter for the number of categories
            treeViewOptions.Nodes.Clear();
            while (count > 0)
            {
                foreach (OptionsCategory category in tool.OptionsCategories)
                {
                    if (count == 0)
                    {
                        break; //all categories added
                    }

                    // Nodes.Find with searchAllChildren true matches node keys at every level, so
                    // a category already placed on an earlier pass is skipped here.
                    if (treeViewOptions.Nodes.Find(category.Name, true).Length == 0)
                    { //if not already added, at any level
                        if (category.Parent == null)
                        { //no parent
                            treeViewOptions.Nodes.Add(category.Name, category.Name);
                            count--;
                        }
                        else
                        { //parent
                            // The parent lookup compares the Text of top-level nodes only.
                            TreeNode node = FindTreeNodeByName(treeViewOptions, category.Parent);
                            if (node != null)
                            { //parent is in the tree => add new node to parent
                                node.Nodes.Add(category.Name, category.Name);
                                count--;
                            } //else await the next pass until parent is added
                        }
                    }
                }
            }

            // Expands every node so child categories are visible without clicking.
            treeViewOptions.ExpandAll();
        }

        /// <summary>
        /// Reads the global reference list, not a passed-in list. Only options whose Category
        /// equals the given name exactly (case-sensitive) get a control. When the reference has no
        /// options, the panel is left empty.
        /// </summary>
        public void PopulateOptionsPanel(string optionCategoryName)
        {
            //clear panel
            flowLayoutPanelOptions.Controls.Clear();
            flowLayoutPanelOptions.FlowDirection = FlowDirection.TopDown;

            if (GlobalData.rsyncClientReference.Options == null)
            {
                return;
            }

            foreach (Option option in GlobalData.rsyncClientReference.Options)
            {
                if (option.Category.Equals(optionCategoryName))
                {
                    flowLayoutPanelOptions.Controls.Add(NewOptionControl(option));
                }
            }
        }

        /// <summary>
        /// Returns the first top-level node whose Text equals name, or null. Child nodes are not
        /// searched.
        /// </summary>
        public TreeNode FindTreeNodeByName(TreeView tree, string name)
        {
            foreach (TreeNode node in tree.Nodes)
            {
                if (node.Text.Equals(name))
                {
                    return node;
                }
            }

            return null;
        }

        /// <summary>
        /// Chooses the control from the reference option's Type: "directory"/"file" give a
        /// ButtonField, "switch" a CheckBox, "integer" a NumericUpDownField and "string" a
        /// TextField. Any other type returns null. A value stored in the profile overrides the
        /// reference default that the control starts with.
        /// </summary>
        public Control NewOptionControl(Option option)
        {
            if (option.Type.Equals("directory") || option.Type.Equals("file"))
            {
                // The label starts with the reference value and is replaced below when the profile
                // holds a path for this option.
                ButtonField field = new ButtonField(option.Name, option.LongName, option.Value);
                field.MouseHover += new System.EventHandler(this.option_MouseHover);
                field.label.MouseHover += new System.EventHandler(this.option_MouseHover);
                field.button.MouseHover += new System.EventHandler(this.option_MouseHover);
                field.button.Click += new System.EventHandler(this.option_ButtonClick);

                Option opt = GlobalData.rsyncClientProfile.FindOptionByName(option.Name);
                if (opt != null)
                {
                    field.label.Text = opt.Value;
                }

                return field;
            }
            else if (option.Type.Equals("switch"))
            {
                CheckBox checkbox = new CheckBox();
                checkbox.Name = option.Name;
                checkbox.Text = option.LongName;
                checkbox.AutoSize = true;
                checkbox.MouseHover += new System.EventHandler(this.option_MouseHover);
                checkbox.Click += new System.EventHandler(this.option_CheckBoxClick);

                Option opt = GlobalData.rsyncClientProfile.FindOptionByName(option.Name);
                if (opt != null)
                {
                    // Only the exact string "1" checks the box, so "0", "true" or an empty value
                    // leave it unchecked.
                    checkbox.Checked = opt.Value.Equals("1");
                }

                return checkbox;
            }
            else if (option.Type.Equals("integer"))
            {
                // Starts at 0, which option_NumericUpDownValidated treats as "not set". Setting
                // field.Name matters because that handler looks the option up by the panel's Name.
                NumericUpDownField field = new NumericUpDownField(option.Name, option.LongName, 0);
                field.Name = option.Name;
                field.MouseHover += new System.EventHandler(this.option_MouseHover);
                field.label.MouseHover += new System.EventHandler(this.option_MouseHover);
                field.updown.MouseHover += new System.EventHandler(this.option_MouseHover);
                field.Validated += new System.EventHandler(this.option_NumericUpDownValidated);

                Option opt = GlobalData.rsyncClientProfile.FindOptionByName(option.Name);
                if (opt != null)
                {
                    try
                    {
                        // A stored value that decimal.Parse rejects, such as "abc", leaves the
                        // control at 0 and shows a warning instead of failing the whole panel.
                        field.updown.Value = decimal.Parse(opt.Value);
                    }
                    catch
                    {
                        Notification.Display(Notification.Category.Warning, Notification.MessageCode.CANT_PARSE_TO_NUMBER);
                    }
                }

                return field;
            }
            else if (option.Type.Equals("string"))
            {
                TextField field = new TextField(option.Name, option.LongName);
                // As with the integer field, option_TextFieldValidated finds the option through
                // the panel's Name.
                field.Name = option.Name;
                field.MouseHover += new System.EventHandler(this.option_MouseHover);
                field.label.MouseHover += new System.EventHandler(this.option_MouseHover);
                field.textbox.MouseHover += new System.EventHandler(this.option_MouseHover);

                field.Validated += new System.EventHandler(this.option_TextFieldValidated);

                Option opt = GlobalData.rsyncClientProfile.FindOptionByName(option.Name);
                if (opt != null)
                {
                    if (opt.Value != null)
                    {
                        field.textbox.Text = opt.Value;
                    }

                }

                return field;
            }

            return null;
        }

        //option control button click
        private void option_ButtonClick(object sender, EventArgs e)
        {
            // button.Name is the option name set by ButtonField. Cancelling either dialog removes
            // the option from the profile, and the label shows the reference value again.
            Button button = (Button)sender;
            Option optionRef = GlobalData.rsyncClientReference.FindOptionByName(button.Name);
            Option option = GlobalData.rsyncClientProfile.FindOptionByName(button.Name);
            // The reference entry supplies the type. The profile entry may be null when nothing is
            // stored yet, and AddUpdateOptionWithPath then creates it.
            if (optionRef.Type.Equals("directory"))
            {
                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    AddUpdateOptionWithPath(button, option, optionRef.Name, folderBrowserDialog1.SelectedPath);
                }
                else
                {
                    //remove option
                    GlobalData.rsyncClientProfile.Options.Remove(option);
                    ((ButtonField)button.Parent).label.Text = optionRef.Value;
                }
            }
            else if (optionRef.Type.Equals("file"))
            {
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    AddUpdateOptionWithPath(button, option, optionRef.Name, openFileDialog1.FileName);
                }
                else
                {
                    //remove option
                    GlobalData.rsyncClientProfile.Options.Remove(option);
                    ((ButtonField)button.Parent).label.Text = optionRef.Value;
                }
            }
        }

        /// <summary>
        /// Creates the profile entry when none exists, taking its name from the reference, then
        /// stores the chosen path and shows it in the ButtonField label. For example, picking
        /// C:\logs for an option not yet in the profile adds an entry with that name and the value
        /// "C:\logs".
        /// </summary>
        private void AddUpdateOptionWithPath(Button button, Option option, string name, string path)
        {
            if (option == null)
            {
                option = new Option();
                option.Name = name;

                //add to profile
                GlobalData.rsyncClientProfile.Options.Add(option);
            }

            option.Value = path;
            ((ButtonField)button.Parent).label.Text = path;
        }

        //option control combined control
        private void option_TextFieldValidated(object sender, EventArgs e)
        {
            // Runs when focus leaves the field. An empty text removes an existing option and adds
            // none.
            TextField textfield = (TextField)sender;
            Option option = GlobalData.rsyncClientProfile.FindOptionByName(textfield.Name);

            if (String.IsNullOrEmpty(textfield.textbox.Text))
            {   //value empty
                //remove from profile
                GlobalData.rsyncClientProfile.Options.Remove(option);
                return;
            }

            if (option == null)
            {   //new option
                option = new Option();
                // The stored name comes from the reference entry, which has the same name as the
                // control.
                option.Name = GlobalData.rsyncClientReference.FindOptionByName(textfield.Name).Name;

                //add to profile
                GlobalData.rsyncClientProfile.Options.Add(option);
            }

            option.Value = textfield.textbox.Text;
        }

        private void option_NumericUpDownValidated(object sender, EventArgs e)
        {
            NumericUpDownField field = (NumericUpDownField)sender;
            Option option = GlobalData.rsyncClientProfile.FindOptionByName(field.Name);

            // Zero means "not set". Entering 0 removes the option, or adds none, while entering 5
            // stores "5".
            if (field.updown.Value == 0)
            {   //value zero
                //remove from profile
                GlobalData.rsyncClientProfile.Options.Remove(option);
                return;
            }

            if (option == null)
            {   //new option
                option = new Option();
                option.Name = GlobalData.rsyncClientReference.FindOptionByName(field.Name).Name;

                //add to profile
                GlobalData.rsyncClientProfile.Options.Add(option);
            }

            option.Value = field.updown.Value.ToString();
        }

        private void option_CheckBoxClick(object sender, EventArgs e)
        {
            CheckBox checkbox = (CheckBox)sender;
            // The switch is looked up in the reference first, and its name is then used for the
            // profile lookup.
            Option optionRef = GlobalData.rsyncClientReference.FindOptionByName(checkbox.Name);
            Option option = GlobalData.rsyncClientProfile.FindOptionByName(optionRef.Name);

            // Unchecking a stored switch removes it. Checking a switch that is not stored falls
            // through, adds it and sets "1", so a round trip of check then uncheck leaves the
            // profile as it was.
            if ((option != null) && (checkbox.Checked == false))
            {   //existing option and value false
                //remove from profile
                GlobalData.rsyncClientProfile.Options.Remove(option);
                return;
            }

            if (option == null)
            {
                option = new Option();
                option.Name = GlobalData.rsyncClientReference.FindOptionByName(checkbox.Name).Name;

                //add to profile
                GlobalData.rsyncClientProfile.Options.Add(option);
            }

            option.Value = checkbox.Checked ? "1" : "0";
        }

        //option control help
        private void option_MouseHover(object sender, EventArgs e)
        {
            try
            {
                // The sender can be the field panel, its label or its inner control, and each one
                // is looked up by its own Name. Any exception from the help lookup becomes a
                // warning instead of ending the hover.
                htmlPanel1.Text = Option.GetHelpText(GlobalData.rsyncClientReference.Options, ((Control)sender).Name);
            }
            catch (Exception ex)
            {
                // Display error
                Notification.Display(Notification.Category.Warning, Notification.MessageCode.CANT_DISPLAY_HTML_HELP, ex.Message);
            }
        }

        /// <summary>
        /// Label and text box share the option name, so hover help works on either part, and the
        /// handler reads the text through the public textbox field.
        /// </summary>
        private class TextField : FlowLayoutPanel
        {
            public Label label;
            public TextBox textbox;

            public TextField(string name, string text)
            {
                this.AutoSize = true;
                label = new Label();
                label.Text = text;
                label.Name = name;
                label.AutoSize = true;
                label.Anchor = AnchorStyles.Left;
                label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.Controls.Add(label);
                textbox = new TextBox();
                textbox.Name = name;
                this.Controls.Add(textbox);
            }
        }

        /// <summary>
        /// The range is set before Value, because NumericUpDown throws ArgumentOutOfRangeException
        /// for a value outside Minimum..Maximum. The default range of 0..100 would reject a
        /// negative starting value, for example.
        /// </summary>
        private class NumericUpDownField : FlowLayoutPanel
        {
            public Label label;
            public NumericUpDown updown;

            public NumericUpDownField(string name, string text, int updownValue)
            {
                this.AutoSize = true;
                label = new Label();
                label.Text = text;
                label.Name = name;
                label.AutoSize = true;
                label.Anchor = AnchorStyles.Left;
                label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.Controls.Add(label);
                updown = new NumericUpDown();
                updown.Name = name;
                // Maximum is raised first, then Minimum is lowered, so the range stays valid at
                // every step.
                updown.Maximum = int.MaxValue;
                updown.Minimum = int.MinValue;
                updown.Value = updownValue;
                this.Controls.Add(updown);
            }
        }

        /// <summary>
        /// The button comes before the label, so the label with the current path sits after it in
        /// the flow. The button's Name is the option name, which option_ButtonClick uses to find
        /// the option.
        /// </summary>
        private class ButtonField : FlowLayoutPanel
        {
            public Label label;
            public Button button;

            public ButtonField(string name, string longname, string text)
            {
                this.AutoSize = true;
                button = new Button();
                button.Name = name;
                button.Text = longname;
                button.AutoSize = true;
                this.Controls.Add(button);
                label = new Label();
                label.Text = text;
                label.Name = name;
                label.AutoSize = true;
                label.Anchor = AnchorStyles.Left;
                label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.Controls.Add(label);
            }
        }
    }
}
