/*
 * Main window of a remote admin tool for a game server, which sends rcon commands through a new
 * Comunication object built each time from ServerCfg.activeServerProfile. On load it creates the
 * child forms and reads settings and the server list. Depending on settings it then connects a
 * saved profile, starts IRC and checks for a newer version. The console part sends typed text,
 * command or cvar listings and auto-complete queries, and prints replies whose '^' color codes go
 * through Tools.getColor. SetVar and SetCheatVar update the shared Comunication.cvarChanges list
 * before they send. SendCommand returns replies with the color codes removed, and closing the form
 * stops the ucon process and saves settings and the server list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Meebey.SmartIrc4net;

namespace QuakeWarsPowerAdmin
{
    public partial class FormEasyRemote : Form
    {
        /// <summary>
        /// IRC client polled by timerIRC_Tick through ListenOnce.
        /// </summary>
        public IrcClient irc = new IrcClient();

        /// <summary>
        /// Set to true by the next-map and restart handlers just before they start
        /// backgroundWorkerPlayerUpdate.
        /// </summary>
        internal bool boolUpdatePlayerList = true;

        internal string servername = string.Empty;
        /// <summary>
        /// When the pbprefix setting is on, addConsole removes this text followed by ": " from
        /// every printed piece.
        /// </summary>
        internal string pbPrefix = string.Empty;

        /// <summary>
        /// Filled by refreshMaps with map names from the server's maps listing, without the
        /// ".entities" extension.
        /// </summary>
        internal List<string> mapList = new List<string>();
        internal List<Tools.Mapcycle> mapcycles = new List<Tools.Mapcycle>();

        internal Queue<string> queueConsole = new Queue<string>();
        private List<int> hitchList = new List<int>();
        private List<Color> hitchColorList = new List<Color>();
        /// <summary>
        /// Holds the console history items while the combo box shows auto-complete suggestions, so
        /// that Return can restore them.
        /// </summary>
        private List<String> consoleCommands = new List<String>();

        private string nextMap = string.Empty;
        /// <summary>
        /// Set to true by the next-map button before the player update worker runs.
        /// </summary>
        private bool updateNextMap = true;
        private string timeleftText = string.Empty;
        /// <summary>
        /// Windows-1252 by default. Load switches it, together with Comunication.enc, to
        /// Encoding.Default when the OldEncoding setting is on.
        /// </summary>
        internal Encoding enc = Encoding.GetEncoding(1252);
        private string mod = string.Empty;
        private bool active = true;

        #region Constructor ---------------------------------------
        /// <summary>
        /// InitializeComponent must run first, because every later line touches its controls. Each
        /// combo box starts on its first item, and quick help and the console theme come from saved
        /// settings. The child forms are created in Load, not here.
        /// </summary>
        public FormEasyRemote()
        {
            InitializeComponent();
            paIrc = new PaIrc(this);
            comboBoxShuffle.SelectedIndex = 0;
            comboBoxBotRace.SelectedIndex = 0;
            comboBoxBotClass.SelectedIndex = 0;

            toolTipQuickHelp.Active = Properties.Settings.Default.QuickHelp;
            consoleColor(Properties.Settings.Default.AltConsoleTheme);
        }

        /// <summary>
        /// altTheme uses the system window colors, otherwise the console is cyan on black. The same
        /// setting picks the selection color reset (Black or Cyan) and the default color code ("0"
        /// or "u") in addConsole.
        /// </summary>
        internal void consoleColor(bool altTheme)
        {
            if (altTheme)
            {
                comboBoxConsole.BackColor = SystemColors.Window;
                comboBoxConsole.ForeColor = SystemColors.WindowText;
                richTextBoxConsole.BackColor = SystemColors.Window;
                richTextBoxConsole.ForeColor = SystemColors.WindowText;
            }
            else
            {
                comboBoxConsole.BackColor = Color.Black;
                comboBoxConsole.ForeColor = Color.Cyan;
                richTextBoxConsole.BackColor = Color.Black;
                richTextBoxConsole.ForeColor = Color.Cyan;
            }

        }

        /// <summary>
        /// Kills a still-running ucon process and removes its entry. Errors there are only shown,
        /// so closing and saving still go ahead.
        /// </summary>
        private void FormEasyRemote_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Ucon kill
            try
            {
                if (frmUconControl.processUcon != null && !frmUconControl.processUcon.HasExited)
                {
                    frmUconControl.processUcon.Kill();
                }
                frmUconControl.uconRemoveEntry();
            }
            catch (Exception ex)
            {
                ErrorMessage(ex.Message);
            }

            // The button text serves as the IRC reporting state. g_debugProficiency is reset
            // between net_allowCheats 1 and net_allowCheats 0.
            if (ircFrm.buttonIRCReportStart.Text == "Stop Reporting")
            {
                SendCommand("net_allowCheats 1");
                SendCommand("g_debugProficiency 0");
                SendCommand("net_allowCheats 0");
            }


            // Stores the active profile name so that Load can select it again when
            // LoadProfileAtStartup is on.
            Properties.Settings.Default.Profile = ServerCfg.activeServerProfile.Profile;

            Properties.Settings.Default.Save();
            ServerCfg.WriteServerList();
        }

        private void buttonSend_Click(object sender, EventArgs e)
        {
            // Host text must be an IP address or resolve through DNS before anything is sent.
            if (!ipCheck())
            {
                return;
            }
            SendConsole("send");
        }

        /// <summary>
        /// Order matters here. The child forms are created first because the later steps use their
        /// controls. Settings are reloaded and the server list is read before the tree view and
        /// dropdown are filled from it.
        /// </summary>
        private void FormEasyRemote_Load(object sender, EventArgs e)
        {
            frmServer = new ServerFrm(this);
            ircFrm = new FormIRC(this);
            frmUconControl = new FormUcon(this);
            uconFrm = new UconaddFrm(this);

            Properties.Settings.Default.Reload();

            ServerCfg.ReadServerList();
            // The form and the shared Comunication.enc get the same encoding, so text sent and
            // text shown are encoded alike.
            if (Properties.Settings.Default.OldEncoding)
            {
                enc = Encoding.Default;
                Comunication.enc = Encoding.Default;
            }
            else
            {
                enc = Encoding.GetEncoding(1252);
                Comunication.enc = Encoding.GetEncoding(1252);
            }

            // Nodes are added in serverList order, so a node's Index equals its position in
            // serverList. comboBoxProfile_SelectedIndexChanged depends on this.
            foreach (ServerCfgStruct selectedServer in ServerCfg.serverList)
            {
                frmServer.treeViewServer.Nodes.Add(selectedServer.Profile);
                toolStripSplitButtonServer.DropDownItems.Add(selectedServer.Profile);

            }



            // With no profiles, the server form is shown topmost so that one can be entered.
            if (ServerCfg.serverList.Count == 0)
            {

                frmServer.TopMost = true;
                frmServer.Show();

            }
            else if (Properties.Settings.Default.LoadProfileAtStartup)
            {

                // The node whose text equals the saved profile name is selected. Show followed by
                // Hide loads the server form while leaving it hidden.
                foreach (TreeNode treeNode in frmServer.treeViewServer.Nodes)
                {
                    if (treeNode.Text == Properties.Settings.Default.Profile)
                    {
                        frmServer.treeViewServer.SelectedNode = treeNode;
                        frmServer.WindowState = FormWindowState.Minimized;
                        frmServer.Show();
                        frmServer.Hide();
                        break;
                    }

                }
                // Only connects when a matching node was found. A FormUpdateSettings window with a
                // wait cursor stays open during the connect call and is closed afterwards.
                if (frmServer.treeViewServer.SelectedNode != null)
                {
                    FormUpdateSettings formUp = new FormUpdateSettings();
                    formUp.Show();
                    formUp.Refresh();
                    formUp.UseWaitCursor = true;
                    frmServer.connect();
                    formUp.Close();
                }
            }


            if (Properties.Settings.Default.IrcAtStartup)
            {
                // The button text becomes "Disconnect" so that it matches the connected state.
                paIrc.IrcConnect();
                ircFrm.buttonIrcConnect.Text = "Disconnect";
            }
            if (Properties.Settings.Default.IrcRconAccess)
            {
                ircFrm.labelPwIrcRcon.Visible = true;
                ircFrm.textBoxIrcPassword.Visible = true;
            }
            else
            {
                ircFrm.labelPwIrcRcon.Visible = false;
                ircFrm.textBoxIrcPassword.Visible = false;
            }

            if (Properties.Settings.Default.AutoExternalIP)
            {

                frmUconControl.buttonGetExternalIP.Enabled = false;
                frmUconControl.textBoxExternalIP.ReadOnly = true;
                frmUconControl.textBoxExternalIP.Text = string.Empty;
            }
            else
            {
                frmUconControl.buttonGetExternalIP.Enabled = true;
                frmUconControl.textBoxExternalIP.ReadOnly = false;
            }

            // I fear someone got an memory freak, so the window
            // will be putten to upper left
            var wtf = new Point(-32000, -32000);
            if (Location == wtf)
            {
                wtf.X = 0;
                wtf.Y = 0;
                Location = wtf;
            }

            if (Properties.Settings.Default.AutoConnectUcon)
            {
                frmUconControl.timerUconControl.Start();
                frmUconControl.buttonUconConnect.Enabled = false;
            }

            if (Properties.Settings.Default.CheckVersion)
            {
                // Check new Version
                try
                {
                    IPAddress.Parse("0.0.0.0");
                    var request = (HttpWebRequest)WebRequest.Create("http://" + Properties.Settings.Default.ProgsHost + "/.progs/paver.php");
                    request.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.1; .NET CLR 2.0.50727)";
                    request.Accept = "*/*";
                    request.Headers["Accept-Language"] = "en-us";
                    var response = (HttpWebResponse)request.GetResponse();
                    if (response != null)
                    {
                        var dataStream = response.GetResponseStream();
                        var reader = new StreamReader(dataStream);
                        var versionText = reader.ReadToEnd();
                        reader.Close();
                        response.Close();
                        // The reply is expected to contain a version number and a version label,
                        // separated by ',', ';' or ':'. Only a number above 17 triggers the
                        // prompt. A reply without a separator makes versionParts[1] throw, which
                        // is caught below.
                        var versionParts = versionText.Split(',', ';', ':');
                        var versionInt = 0;
                        if (int.TryParse(versionParts[0], out versionInt) && versionInt > 17)
                        {
                            // Yes opens the homepage. Cancel turns CheckVersion off, so later
                            // starts skip the check once settings are saved on closing. No changes
                            // nothing.
                            switch (MessageBox.Show("New Version (" + versionParts[1] +
                                                    ") ready to download.\nVisit QW Power Admin Homepage?\nPress " +
                                                    DialogResult.Cancel + " to disable this message.", "Power Admin",
                                                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk))
                            {
                                case DialogResult.Yes:
                                    Tools.OpenPage("http://homepage.example/index.php?option=com_content&task=blogcategory&id=24");
                                    break;

                                case DialogResult.Cancel:
                                    Properties.Settings.Default.CheckVersion = false;
                                    break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    ErrorMessage(ex.Message);
                }
            }
        }

        #endregion





        #region console ---------------------------------------
        /// <summary>
        /// type picks the mode. "autoComp" runs listcmds and listcvars on the box text and joins
        /// the replies. "listcmds" and "listcvars" run one listing. "send" sends the box text, and
        /// empty text becomes "help". Any other value is sent as a command itself. Nothing happens
        /// when not connected.
        /// </summary>
        private void SendConsole(string type)
        {
            if (!connected)
            {
                return;
            }

            // The current text goes into the history on every call, even when empty or a
            // duplicate, and before the autoComp empty-text check.
            comboBoxConsole.Items.Add(comboBoxConsole.Text);

            var com = new Comunication();
            com.HOST = ServerCfg.activeServerProfile.HOST;
            com.port = ServerCfg.activeServerProfile.Port;
            com.rconpw = ServerCfg.activeServerProfile.Rcon;
            com.rcon = true;
            var buildString = string.Empty;
            // With autoComp, empty box text returns after the history step and before any query.
            if (type == "autoComp")
            {
                if (comboBoxConsole.Text == string.Empty)
                {
                    return;
                }
                com.Send("listcmds " + comboBoxConsole.Text, true);
                buildString = buildString + com.returnData + "\n";
                com.Send("listcvars " + comboBoxConsole.Text, true);
                buildString += com.returnData;
            }
            else
            {
                switch (type)
                {
                    case "listcmds":
                        com.Send("listcmds " + comboBoxConsole.Text, true);
                        break;
                    case "listcvars":
                        com.Send("listcvars " + comboBoxConsole.Text, true);
                        break;
                    case "send":
                        if (comboBoxConsole.Text == "")
                        {
                            comboBoxConsole.Text = "help";
                        }
                        com.Send(comboBoxConsole.Text, false);
                        break;
                    default:
                        com.Send(type, false);
                        break;
                }
                buildString = com.returnData;
            }

            // Reply lines are split on "\n". The first line is checked against the three reply
            // codes below.
            var results = buildString.Split(new[] { "\n" }, StringSplitOptions.None);

            var finished = false;
            // Each of these codes prints one fixed message and ends processing, so the raw reply
            // is not printed.
            switch (results[0])
            {
                case "#str_104846\0":
                    richTextBoxConsole.AppendText("No rcon available.\n");
                    richTextBoxConsole.ScrollToCaret();
                    finished = true;
                    break;
                case "#str_104847\0":
                    richTextBoxConsole.AppendText("Bad rcon password.\n");
                    richTextBoxConsole.ScrollToCaret();
                    finished = true;
                    break;
                case "#str_104848\0":
                    richTextBoxConsole.AppendText("rcon command successful.\n");
                    richTextBoxConsole.ScrollToCaret();
                    finished = true;
                    break;
            }
            // Only the line count of the listcvars reply decides the outcome. Exactly 8 lines
            // prints nothing. Exactly 9 lines puts the first word of the first line into the box.
            // Any other count is printed in full.
            if (!finished && type == "listcvars")
            {
                if (results.Length == 8)
                {
                    finished = true;
                }
                else if (results.Length == 9)
                {
                    string[] words = results[0].Split((' '));
                    comboBoxConsole.Text = words[0];
                    finished = true;
                }
            }

            // The same rule for listcmds uses other counts. Exactly 2 lines prints nothing.
            // Exactly 3 lines puts the third word of the first line into the box; for a first line
            // "a b name", the box becomes "name".
            if (!finished && type == "listcmds")
            {
                if (results.Length == 2)
                {
                    finished = true;
                }
                else if (results.Length == 3)
                {
                    string[] words = results[0].Split((' '));
                    comboBoxConsole.Text = words[2];
                    finished = true;
                }
            }

            if (!finished)
            {
                // Auto-complete first saves the current history items into consoleCommands, so
                // that pressing Return can restore them after the dropdown has been filled with
                // suggestions. While the box already holds suggestions (DropDown style) the saved
                // history is kept as it is.
                if (type == "autoComp")
                {
                    // The joined reply is printed to the console and is also turned into dropdown
                    // suggestions.
                    var multilines = buildString.Split('\n');
                    addConsole(results);
                    if (comboBoxConsole.DropDownStyle == ComboBoxStyle.Simple)
                    {
                        consoleCommands.Clear();
                        foreach (var item in comboBoxConsole.Items)
                        {
                            consoleCommands.Add(item.ToString());
                        }
                    }
                    comboBoxConsole.Items.Clear();
                    // Each line's first space-separated token is a candidate. With a '*' in the
                    // box, the candidate is kept if it contains the text without stars: "*map"
                    // keeps any token containing "map". Without a '*', the candidate must start
                    // with the text.
                    foreach (var line in multilines)
                    {
                        var lineCompareparts = line.Trim().Split(new[] { " " }, StringSplitOptions.None);
                        var charPos = -1;
                        var compareString = lineCompareparts[0];
                        if (comboBoxConsole.Text.Contains("*"))
                        {
                            if (compareString.Contains(comboBoxConsole.Text.Replace("*", "")))
                            {
                                // Removes each '^' and the character after it, so "^1si_map"
                                // becomes "si_map" before it is added.
                                do
                                {
                                    if (charPos != -1)
                                    {
                                        compareString = compareString.Remove(charPos, 2);
                                    }
                                    charPos = compareString.IndexOf('^');
                                } while (charPos != -1);
                                comboBoxConsole.Items.Add(compareString);
                            }
                        }
                        else
                        {
                            if (compareString.StartsWith(comboBoxConsole.Text))
                            {
                                do
                                {
                                    if (charPos != -1)
                                    {
                                        compareString = compareString.Remove(charPos, 2);
                                    }
                                    charPos = compareString.IndexOf('^');
                                } while (charPos != -1);
                                comboBoxConsole.Items.Add(compareString);
                            }
                        }
                    }
                    // DropDown style marks suggestion mode, which comboBoxConsole_KeyPress leaves
                    // on Return. The caret moves to the end of the text.
                    comboBoxConsole.DropDownStyle = ComboBoxStyle.DropDown;
                    comboBoxConsole.Select(comboBoxConsole.Text.Length, 0);
                }
                else
                {
                    addConsole(results);
                }
            }
            // Resets the selection color to the theme default so that later appended text is not
            // left in the last reply color.
            if (Properties.Settings.Default.AltConsoleTheme)
            {
                richTextBoxConsole.SelectionColor = Color.Black;
            }
            else
            {
                richTextBoxConsole.SelectionColor = Color.Cyan;
            }
        }

        /// <summary>
        /// Prints reply lines with color. Each line is split on '^'. The first character of every
        /// piece is a color code for Tools.getColor, and the rest is appended. A line that does not
        /// start with '^' gets the theme default code prepended, so its first piece also has a
        /// code. "^1Hi ^7you" yields "", "1Hi " and "7you"; the empty piece is skipped, "Hi " gets
        /// color 1 and "you" color 7.
        /// </summary>
        private void addConsole(string[] outputLines)
        {

            foreach (var singleLine in outputLines)
            {
                var compareparts = singleLine.Split(new[] { "^" }, StringSplitOptions.None);

                // Lines that are exactly "\0" are skipped. Elsewhere NUL characters become spaces.
                if (singleLine != "\0")
                {
                    if (!singleLine.StartsWith("^"))
                    {
                        if (Properties.Settings.Default.AltConsoleTheme)
                        {
                            compareparts[0] = "0" + compareparts[0];
                        }
                        else
                        {
                            compareparts[0] = "u" + compareparts[0];
                        }
                    }

                    foreach (var part in compareparts)
                    {
                        if (part != "")
                        {
                            richTextBoxConsole.SelectionColor = Tools.getColor(part[0].ToString());
                            var coloredString = part.Remove(0, 1);
                            if (Properties.Settings.Default.pbprefix)
                            {
                                coloredString = coloredString.Replace(pbPrefix + ": ", "");
                            }
                            richTextBoxConsole.AppendText(coloredString.Replace("\0", " "));
                        }
                    }
                    richTextBoxConsole.AppendText("\n");
                    richTextBoxConsole.ScrollToCaret();
                    if (Properties.Settings.Default.AltConsoleTheme)
                    {
                        richTextBoxConsole.SelectionColor = Color.Black;
                    }
                    else
                    {
                        richTextBoxConsole.SelectionColor = Color.Cyan;
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the selection font with one of the same family and size: true gives Regular,
        /// false gives Bold. Nothing happens when SelectionFont is null, which RichTextBox returns
        /// for a selection with mixed fonts.
        /// </summary>
        private void ToggleBold(bool bold)
        {
            if (richTextBoxConsole.SelectionFont != null)
            {
                var currentFont = richTextBoxConsole.SelectionFont;
                FontStyle newFontStyle;
                if (bold)
                {
                    newFontStyle = FontStyle.Regular;
                }
                else
                {
                    newFontStyle = FontStyle.Bold;
                }
                richTextBoxConsole.SelectionFont = new Font(
                    currentFont.FontFamily, currentFont.Size, newFontStyle);
            }
        }

        /// <summary>
        /// Return sends the box text. If suggestions are showing, they are cleared, the Simple
        /// style comes back, and the saved history is restored. The caret then moves to the end.
        /// </summary>
        private void comboBoxConsole_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                SendConsole("send");
                if (comboBoxConsole.DropDownStyle == ComboBoxStyle.DropDown)
                {
                    comboBoxConsole.Items.Clear();
                    comboBoxConsole.DropDownStyle = ComboBoxStyle.Simple;
                    foreach (var item in consoleCommands)
                    {
                        comboBoxConsole.Items.Add(item);
                    }
                }
                comboBoxConsole.Select(comboBoxConsole.Text.Length, 0);
            }
        }

        /// <summary>
        /// A null command sets cvarError and sends nothing. On a ranked server, a command
        /// containing any Tools.unrakedOnly string returns silently. Otherwise the recorded value
        /// in Comunication.cvarChanges is updated and the command is sent.
        /// </summary>
        internal void SetVar(string varCommand)
        {
            if (varCommand == null)
            {
                ErrorMessage("Empty command at SetVar");
                cvarError = true;
                return;
            }

            if (ranked)
            {
                foreach (var str in Tools.unrakedOnly)
                {
                    if (varCommand.Contains(str))
                    {
                        return;
                    }
                }
            }
            var parts = varCommand.Split(' ');
            // Joins every word after the first into the value: "si_name My Server" gives parts[1]
            // = "My Server", with the trailing space removed.
            if (parts.Length > 2)
            {
                var command = string.Empty;
                for (var i = 1; i < parts.Length; i++)
                {
                    command = command + parts[i] + " ";
                }
                parts[1] = command.Remove(command.Length - 1);
            }
            // The loop runs over a clone because the original list has entries removed and
            // appended inside it.
            var temp = (ArrayList)Comunication.cvarChanges.Clone();
            int index = 0;
            foreach (Tools.cvarChangesItem stItem in temp)
            {
                if (stItem.Cvar == parts[0] && parts.Length > 1)
                {
                    // Quotes are stripped before comparing, so "\"1\"" matches a recorded 1. An
                    // unchanged value returns without sending when fastRefresh is on; otherwise
                    // that entry is skipped.
                    var requestString = parts[1].Replace("\"", "");
                    if (stItem.OldValue == requestString)
                    {
                        if (fastRefresh)
                        {
                            return;
                        }
                        else
                        {
                            index++;
                            continue;
                        }
                    }

                    // A changed entry gets the new value and moves to the end of cvarChanges.
                    var st = (Tools.cvarChangesItem)Comunication.cvarChanges[index];
                    st.OldValue = parts[1].Replace("\"", "");
                    Comunication.cvarChanges.RemoveAt(index);
                    Comunication.cvarChanges.Add(st);
                }
                index++;
            }

            var com = new Comunication();
            com.HOST = ServerCfg.activeServerProfile.HOST;
            com.port = ServerCfg.activeServerProfile.Port;
            com.rconpw = ServerCfg.activeServerProfile.Rcon;
            com.rcon = true;
            com.Send(varCommand, true);
            // This exact reply text sets cvarError. Nothing here clears it again.
            if (com.returnData == "Error in comunication.")
            {
                cvarError = true;

            }
            // Only read-only or write-protected replies are printed to the console.
            if (com.returnData.Contains("is read only.") || com.returnData.Contains("is write protected."))
            {
                richTextBoxConsole.AppendText(com.returnData + "\n");
            }
        }

        /// <summary>
        /// Same ranked filter and cvarChanges update as SetVar, with differences. There is no null
        /// check and no joining of multi-word values. Exceptions from the update step are
        /// swallowed. The command is sent between net_allowCheats 1 and 0.
        /// </summary>
        private void SetCheatVar(string varCommand)
        {
            // As in SetVar, unranked-only cvars are not sent to a ranked server.
            if (ranked)
            {
                foreach (var str in Tools.unrakedOnly)
                {
                    if (varCommand.Contains(str))
                    {
                        return;
                    }
                }
            }
            var parts = varCommand.Split(' ');
            var temp = (ArrayList)Comunication.cvarChanges.Clone();
            int index = 0;
            try
            {
                foreach (Tools.cvarChangesItem stItem in temp)
                {
                    if (stItem.Cvar == parts[0] && parts.Length > 1)
                    {
                        if (stItem.OldValue == parts[1].Replace("\"", ""))
                        {
                            if (fastRefresh)
                            {
                                return;
                            }
                            else
                            {
                                index++;
                                continue;
                            }
                        }
                        var st = (Tools.cvarChangesItem)Comunication.cvarChanges[index];
                        st.OldValue = parts[1].Replace("\"", "");
                        Comunication.cvarChanges.RemoveAt(index);
                        Comunication.cvarChanges.Add(st);
                    }
                    index++;
                }
            }
            catch (Exception)
            {
            }
            var com = new Comunication();
            com.HOST = ServerCfg.activeServerProfile.HOST;
            com.port = ServerCfg.activeServerProfile.Port;
            com.rconpw = ServerCfg.activeServerProfile.Rcon;
            com.rcon = true;

            com.Send("net_allowCheats 1", true);
            com.Send(varCommand, true);
            com.Send("net_allowCheats 0", true);
            // Starts backgroundWorkerDisableCheat only when it is idle.
            if (!backgroundWorkerDisableCheat.IsBusy)
            {
                backgroundWorkerDisableCheat.RunWorkerAsync();
            }
            // Error detection reads returnData after all three sends.
            if (com.returnData == "Error in comunication.")
            {
                cvarError = true;
            }
        }

        #endregion

        #region profile ---------------------------------------

        private void checkBoxUsePW_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxUsePW.Checked)
            {
                textBoxPass.Enabled = true;
            }
            else
            {
                textBoxPass.Enabled = false;
            }
        }

        /// <summary>
        /// Takes the profile at the selected tree node's index in serverList, so a node must be
        /// selected. connected is cleared, so a new connect is needed.
        /// </summary>
        private void comboBoxProfile_SelectedIndexChanged(object sender, EventArgs e)
        {
            var svr = (ServerCfgStruct)ServerCfg.serverList[frmServer.treeViewServer.SelectedNode.Index];
            changeProfile(svr);
            connected = false;
        }

        /// <summary>
        /// Enables the server form fields and fills them from the given profile.
        /// </summary>
        private void changeProfile(ServerCfgStruct selecedSever)
        {
            frmServer.textBoxRcon.Enabled = true;
            frmServer.textBoxHost.Enabled = true;
            frmServer.numericUpDownPort.Enabled = true;
            frmServer.checkBoxAllowRestart.Enabled = true;

            frmServer.textBoxRcon.Text = selecedSever.Rcon;
            frmServer.textBoxHost.Text = selecedSever.HOST;
            frmServer.numericUpDownPort.Value = selecedSever.Port;
            frmServer.checkBoxAllowRestart.Checked = selecedSever.Restart;
        }
        #endregion ---------------------------------------

        #region irc ---------------------------------------

        private void timerIRC_Tick(object sender, EventArgs e)
        {
            // false makes ListenOnce non-blocking, so each timer tick handles only IRC data that
            // is already waiting.
            irc.ListenOnce(false);
        }
        #endregion

        #region pb ---------------------------------------

        /// <summary>
        /// Returns the reply as plain text. Each line is split on '^', and the first character of
        /// each piece, its color code, is dropped. A line not starting with '^' first gets a "0"
        /// prepended so its real first character is kept. NULs become spaces and every line ends
        /// with "\n": "^1Hi" becomes "Hi\n".
        /// </summary>
        public string SendCommand(string command)
        {
            string returnString = "";
            Comunication com = new Comunication();
            com.HOST = ServerCfg.activeServerProfile.HOST;
            com.port = ServerCfg.activeServerProfile.Port;
            com.rconpw = ServerCfg.activeServerProfile.Rcon;
            com.rcon = true;
            com.Send(command, true);
            var results = com.returnData.Split(new[] { "\n" }, StringSplitOptions.None);
            foreach (var singleLine in results)
            {
                var compareparts = singleLine.Split(new[] { "^" }, StringSplitOptions.None);
                if (!singleLine.StartsWith("^"))
                {
                    compareparts[0] = "0" + compareparts[0];
                }
                foreach (var part in compareparts)
                {
                    if (part != "")
                    {
                        var coloredString = part.Remove(0, 1);
                        returnString += coloredString.Replace("\0", " ");
                    }
                }
                returnString += "\n";
            }
            return returnString;
        }

        /// <summary>
        /// Same parsing as SendCommand, but the command goes out through com.SendOnce.
        /// </summary>
        public string SendCommandOnce(string command)
        {
            string returnString = "";
            Comunication com = new Comunication();
            com.HOST = ServerCfg.activeServerProfile.HOST;
            com.port = ServerCfg.activeServerProfile.Port;
            com.rconpw = ServerCfg.activeServerProfile.Rcon;
            com.rcon = true;
            com.SendOnce(command);

            var results = com.returnData.Split(new[] { "\n" }, StringSplitOptions.None);
            foreach (var singleLine in results)
            {
                var compareparts = singleLine.Split(new[] { "^" }, StringSplitOptions.None);
                if (!singleLine.StartsWith("^"))
                {
                    compareparts[0] = "0" + compareparts[0];
                }
                foreach (var part in compareparts)
                {
                    if (part != "")
                    {
                        var coloredString = part.Remove(0, 1);
                        returnString += coloredString.Replace("\0", " ");
                    }
                }
                returnString += "\n";
            }
            return returnString;
        }

        private void buttonPbUpdate_Click(object sender, EventArgs e)
        {
            SetVar("PB_SV_Update");
        }

        private void buttonWritePbCfg_Click(object sender, EventArgs e)
        {
            SetVar("PB_SV_WriteCfg");
        }
        #endregion

        #region settings

        private void textBoxServername_TextChanged(object sender, EventArgs e)
        {
            servername = textBoxServername.Text;
        }

        /// <summary>
        /// "exit" is sent only after the user confirms with Yes.
        /// </summary>
        private void buttonStopServer_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Really want to stop server? \nYou need to start it manualy.", "QW Power Admin", MessageBoxButtons.YesNo, MessageBoxIcon.Stop) == DialogResult.Yes)
            {
                SendCommand("exit");
            }
        }

        private void checkBoxPbUseRcon_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxPbUseRcon.Checked)
            {
                textBoxPbPassword.Enabled = false;
            }
            else
            {
                textBoxPbPassword.Enabled = true;
            }

        }

        /// <summary>
        /// Checked enables the port and sets it to 28100 when it is 0. The password box is enabled
        /// only when rcon is not used. Unchecked disables all three controls.
        /// </summary>
        private void checkBoxPbWebinterface_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxPbWebinterface.Checked)
            {
                numericUpDownPbPort.Enabled = true;
                if (numericUpDownPbPort.Value == 0)
                {
                    numericUpDownPbPort.Value = 28100;
                }

                if (checkBoxPbUseRcon.Checked)
                {
                    textBoxPbPassword.Enabled = false;
                }
                else
                {
                    textBoxPbPassword.Enabled = true;
                }


                checkBoxPbUseRcon.Enabled = true;


            }
            else
            {
                numericUpDownPbPort.Enabled = false;
                textBoxPbPassword.Enabled = false;
                checkBoxPbUseRcon.Enabled = false;
            }
        }

        /// <summary>
        /// Sends an echo and looks for its text in the reply. Success shows OK with the connect
        /// image; failure disconnects and shows Fail. serverOk is set to true after either outcome.
        /// </summary>
        private void buttonTestRcon_Click(object sender, EventArgs e)
        {
            if (ipCheck())
            {
                var returnValue = SendCommand("echo QWPA Test");
                if (returnValue.Contains("QWPA Test"))
                {
                    toolStripStatusLabelImageConnected.ForeColor = Color.Green;
                    toolStripStatusLabelImageConnected.Text = "OK";
                    toolStripStatusLabelImageConnected.Image = Properties.Resources.connect;
                }
                else
                {
                    disconnect();
                    toolStripStatusLabelImageConnected.ForeColor = Color.Red;
                    toolStripStatusLabelImageConnected.Text = "Fail";
                }
                serverOk = true;
            }
            else
            {
                MessageBox.Show("Check Hostname/IPAdress", "QW Power Admin", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// A literal IP address passes at once. Otherwise the host must resolve through DNS on the
        /// calling thread. Any exception, such as an unknown host or an empty address list, returns
        /// false.
        /// </summary>
        public bool ipCheck()
        {
            IPAddress ipadress;
            if (IPAddress.TryParse(frmServer.textBoxHost.Text, out ipadress))
            {
                return true;
            }
            try
            {
                Dns.GetHostEntry(frmServer.textBoxHost.Text).AddressList[0].ToString();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        private void buttonRecordDemo_Click(object sender, EventArgs e)
        {
            SendCommand("recordNetDemo " + textBoxDemo.Text);
        }

        private void buttonStopDemo_Click(object sender, EventArgs e)
        {
            SendCommand("stopNetDemo");
        }

        /// <summary>
        /// Sends nextMap, waits 100 ms and then sets the update flags. The player update worker
        /// starts only if idle; if it is busy, the flags stay set.
        /// </summary>
        private void buttonNextMap_Click(object sender, EventArgs e)
        {
            if (!connected)
            {
                return;
            }
            var com = new Comunication();
            com.HOST = ServerCfg.activeServerProfile.HOST;
            com.port = ServerCfg.activeServerProfile.Port;
            com.rconpw = ServerCfg.activeServerProfile.Rcon;
            com.rcon = true;

            com.SendOnce("nextMap");
            Thread.Sleep(100);
            boolUpdatePlayerList = true;
            updateNextMap = true;
            if (!backgroundWorkerPlayerUpdate.IsBusy)
            {
                backgroundWorkerPlayerUpdate.RunWorkerAsync();
            }

        }

        /// <summary>
        /// Passes to the player update worker whether tab index 4 is selected, as its update-mods
        /// argument.
        /// </summary>
        private void buttonRestartMap_Click(object sender, EventArgs e)
        {
            if (!connected)
            {
                return;
            }
            SendCommand("serverMapRestart");
            Thread.Sleep(100);
            boolUpdatePlayerList = true;
            bool updateMods = tabControlServer.SelectedIndex == 4;
            if (!backgroundWorkerPlayerUpdate.IsBusy)
            {
                backgroundWorkerPlayerUpdate.RunWorkerAsync(updateMods);
            }
        }

        private void buttonRefreshMaps_Click(object sender, EventArgs e)
        {
            refreshMaps();
        }

        /// <summary>
        /// Asks the server for "dir maps .entities". Lines with the .entities extension are kept,
        /// and header, separator and file-count lines are dropped. The 9-character extension is cut
        /// off, so "mymap.entities" becomes "mymap". The map worker then starts if it is idle.
        /// </summary>
        private void refreshMaps()
        {
            listBoxMaps.Items.Clear();
            listBoxMapCycle.Items.Clear();
            var fullMapList = SendCommand("dir maps .entities");
            var resultMaps = fullMapList.Split(new[] { "\n" }, StringSplitOptions.None);
            mapList.Clear();
            foreach (var item in resultMaps)
            {
                if (Path.GetExtension(item) == ".entities" && !item.Contains("Listing of") &&
                    !item.Contains("------------") && !item.Contains("files"))
                {
                    var mapName = item.Remove(item.Length - 9);
                    mapList.Add(mapName);
                }
            }
            if (!backgroundWorkerMapUpdate.IsBusy)
            {
                backgroundWorkerMapUpdate.RunWorkerAsync();
            }
        }

    }
}
