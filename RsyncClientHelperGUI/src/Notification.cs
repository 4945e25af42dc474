/*
 * Shows a modal message box for a fixed set of message codes, with an icon chosen by category and
 * optional extra text on its own line. An Error category also appends a termination notice and,
 * once the box is closed, calls Application.Exit. That call only asks the message loops to close
 * and then returns, so the caller's code after Display still runs.
 */
using System;
using System.Windows.Forms;

namespace RsyncClientHelperGUI
{
    public static class Notification
    {
        /// <summary>
        /// Category picks the icon and decides whether the program is told to exit.
        /// </summary>
        public enum Category { Information, Warning, Error};
        public enum MessageCode
        {
            CANT_LOAD_REFERENCE, CANT_CREATE_TEMP_DIRECTORY, UNEXPECTED_CONDITION, CANT_LOAD_PROFILE, CANT_SAVE_PROFILE,
            CANT_RUN_RSYNC, CANT_DISPLAY_LOGFILE, CANT_STOP_RSYNC, CANT_PARSE_TO_NUMBER,
            CANT_DISPLAY_HTML_HELP, ONE_DESTINATION, SAME_SOURCE_TYPE
        }

        /// <summary>
        /// Passes an empty extra, which adds no extra-info line.
        /// </summary>
        public static void Display(Category category, MessageCode code)
        {
            Display(category, code, "");
        }

        public static void Display(Category category, MessageCode code, string extra)
        {
            MessageBoxIcon messageBoxIcon;

            switch (category)
            {
                case Category.Information:
                    messageBoxIcon = MessageBoxIcon.Asterisk;
                    break;
                case Category.Warning:
                    messageBoxIcon = MessageBoxIcon.Warning;
                    break;
                case Category.Error:
                    messageBoxIcon = MessageBoxIcon.Error;
                    break;
                // A value outside the three categories gets the error icon but not the termination
                // notice or the exit, because those test for Category.Error itself.
                default:
                    messageBoxIcon = MessageBoxIcon.Error;
                    break;
            }

            string message = "";
            switch (code)
            {
                case MessageCode.CANT_LOAD_REFERENCE:
                    message = "Can't load client reference information.";
                    break;
                case MessageCode.CANT_CREATE_TEMP_DIRECTORY:
                    message = "Can't create a temporary directory.";
                    break;
                case MessageCode.UNEXPECTED_CONDITION:
                    message = "An unexpected condition has been encountered.";
                    break;
                case MessageCode.CANT_LOAD_PROFILE:
                    message = "Can't load profile.";
                    break;
                case MessageCode.CANT_SAVE_PROFILE:
                    message = "Can't save profile.";
                    break;
                case MessageCode.CANT_RUN_RSYNC:
                    message = "Can't run rsync.";
                    break;
                case MessageCode.CANT_DISPLAY_LOGFILE:
                    message = "Can't display logfile.";
                    break;
                case MessageCode.CANT_STOP_RSYNC:
                    message = "Can't stop rsync.";
                    break;
                case MessageCode.CANT_PARSE_TO_NUMBER:
                    message = "The value provided can't be converted to a number.";
                    break;
                case MessageCode.CANT_DISPLAY_HTML_HELP:
                    message = "Can't display html help message.";
                    break;
                case MessageCode.ONE_DESTINATION:
                    message = "Only one destination can be specified.";
                    break;
                case MessageCode.SAME_SOURCE_TYPE:
                    message = "Sources must have same type. Mixing is not accepted.";
                    break;
                // A code with no case here leaves the message empty.
                default:
                    break;
            }

            if (category == Category.Error) { message += " The program will terminate."; }

            // For example, CANT_LOAD_PROFILE with extra "file not found" shows "Can't load
            // profile." and then, on a new line, "(Extra info: file not found)".
            if (!string.IsNullOrEmpty(extra)) { message += Environment.NewLine + $"(Extra info: {extra})"; }

            MessageBox.Show(message, "Rsync Client Helper", MessageBoxButtons.OK, messageBoxIcon);

            // Runs only after the user dismisses the box, since MessageBox.Show blocks until then.
            if (category == Category.Error) { Application.Exit(); }
        }
    }
}
