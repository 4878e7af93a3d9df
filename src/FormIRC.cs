using System;
using System.Windows.Forms;

namespace QuakeWarsPowerAdmin
{
    /// <summary>
    /// The IRC bot window: its settings, the log, connecting and reporting to the channel. Made
    /// once by the main window and only hidden when closed.
    /// </summary>
    public partial class FormIRC : Form
    {
        private readonly FormEasyRemote main;

        /// <summary>
        /// Server status the main window writes while it refreshes the server info.
        /// </summary>
        internal string timeleft = string.Empty;
        internal string state = string.Empty;
        internal string map = string.Empty;
        internal string rules = string.Empty;
        internal int playerCount;
        internal decimal reviewPause;

        /// <summary>
        /// Set while reporting runs; read on the ucon output thread.
        /// </summary>
        private volatile bool reporting;

        public FormIRC(FormEasyRemote mainForm)
        {
            main = mainForm;
            InitializeComponent();
        }

        /// <summary>
        /// Called by the ucon window, off the UI thread, with each line of the server console.
        /// While reporting, the line goes to the channel.
        /// </summary>
        internal void UconOutputHandler(string line)
        {
            if (reporting)
                main.paIrc.SendIRCMessage(line);
        }

        private void buttonIrcConnect_Click(object sender, EventArgs e)
        {
            if (buttonIrcConnect.Text == "Connect")
            {
                // Set before connecting, because a failed connect sets it back to "Connect".
                buttonIrcConnect.Text = "Disconnect";
                main.paIrc.IrcConnect();
            }
            else
            {
                main.IrcDisconnect();
                buttonIrcConnect.Text = "Connect";
            }
        }

        /// <summary>
        /// Switches the server's proficiency debug output, which the ucon stream then carries to
        /// the channel, on or off. g_debugProficiency is a cheat cvar, so cheats are allowed only
        /// around it.
        /// </summary>
        private void buttonIRCReportStart_Click(object sender, EventArgs e)
        {
            bool start = buttonIRCReportStart.Text == "Start Reporting";
            main.SendCommand("net_allowCheats 1");
            main.SendCommand("g_debugProficiency " + (start ? "1" : "0"));
            main.SendCommand("net_allowCheats 0");
            reporting = start;
            buttonIRCReportStart.Text = start ? "Stop Reporting" : "Start Reporting";
        }

        private void checkBoxIrcRconAccess_CheckedChanged(object sender, EventArgs e)
        {
            labelPwIrcRcon.Visible = checkBoxIrcRconAccess.Checked;
            textBoxIrcPassword.Visible = checkBoxIrcRconAccess.Checked;
        }

        private void FormIRC_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The main window keeps this one form, so closing only hides it.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }
    }
}
