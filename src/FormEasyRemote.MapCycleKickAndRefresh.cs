/*
 * Manages the map cycle, player moderation, config file menus, a ping graph and the full settings
 * refresh of the remote admin form. Map cycle edits happen only in the right-hand list; saving
 * writes one chained server cvar per map. Player actions read the name from the second cell of
 * each selected grid row, send one command per row, and most end with updatePlayerList.
 * refreshSettings probes the server with an echo, reads fs_game and serverInfo, fixes the ranked
 * state, then starts background workers and reads cvars. Any cvar read that returns "Error" sets
 * cvarError; at the end this cancels the background refresh and offers a retry through
 * timerRefreshSettings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using QuakeWarsPowerAdmin.Serverinfo;
using System.Collections;
using Meebey.SmartIrc4net;
using System.Drawing.Imaging;
using QuakeWarsPowerAdmin.Properties;

namespace QuakeWarsPowerAdmin
{
    public partial class FormEasyRemote : Form
    {
        /// <summary>
        /// Server window that the split button on the tool strip shows and restores.
        /// </summary>
        internal ServerFrm frmServer;

        /// <summary>
        /// Set true only at the end of a successful refreshSettings; the save, change, remove and
        /// add map buttons do nothing while it is false.
        /// </summary>
        internal bool connected;
        internal bool serverOk;
        /// <summary>
        /// Reset at the start of each refresh and set by any cvar read that returns "Error";
        /// checked and cleared again at the end of refreshSettings.
        /// </summary>
        internal bool cvarError;

        /// <summary>
        /// True when serverInfo starts with "ranked server" or the ForceRanked setting is on; once
        /// true, later refreshes skip the ranked warning.
        /// </summary>
        internal bool ranked = false;

        /// <summary>
        /// Used by the PunkBuster buttons to turn a grid cell value into the name sent to the
        /// server.
        /// </summary>
        public Playerlist playerlist = new Playerlist();

        private ListBox listBoxMapCycle;
        private ListBox listBoxMaps;
        private CheckBox checkBoxBufferLog;
        private TextBox textBoxLogfile;
        private CheckBox checkBoxLogfile;
        private ToolStripStatusLabel toolStripStatusLabelImageConnected;
        /// <summary>
        /// Kick length sent as the second argument of PB_SV_Kick.
        /// </summary>
        private NumericUpDown numericUpDownPbKickLen;
        private CheckBox checkBoxEnableBots;
        /// <summary>
        /// Its text is passed unchanged as the argument of admin shuffleTeams.
        /// </summary>
        private ComboBox comboBoxShuffle;
        private BackgroundWorker backgroundWorkerPlayerUpdate;
        private ToolStripProgressBar toolStripProgressBar;
        private BackgroundWorker backgroundWorkerRefreshBots;
        private BackgroundWorker backgroundWorkerAdvanced;
        private BackgroundWorker backgroundWorkerServer;
        private BackgroundWorker backgroundWorkerAdvanced2;
        internal System.Windows.Forms.Timer timerPlayerList;
        internal System.Windows.Forms.Timer timerPlayerListUpdate;
        private ToolStripMenuItem executeRemoteConfigToolStripMenuItem;
        private System.Windows.Forms.Timer timerRefreshSettings;
        private ToolStripMenuItem executeLocalConfigToolStripMenuItem;
        /// <summary>
        /// Game rule picked for the left list; it selects the change-map command and becomes the
        /// rule of maps added to the cycle.
        /// </summary>
        private ComboBox comboBoxMapsRule;
        /// <summary>
        /// Holds the one rule shared by every map in the cycle; empty when the cycle is empty.
        /// </summary>
        private Label labelMapcycleRule;
        private BackgroundWorker backgroundWorkerDisableCheat;
        private Label labelRanked;
        private ToolStripStatusLabel toolStripStatusLabelPing;
        private TextBox textBoxPbReason;
        private Label labelMod;
        private BackgroundWorker backgroundWorkerTV;
        private BackgroundWorker backgroundWorkerCompetition;
        /// <summary>
        /// Player grid; every player action reads the name from Cells[1] of each selected row.
        /// </summary>
        private DataGridView dataGridViewPlayer;
        private Panel panelPro;
        private BackgroundWorker backgroundWorkerPro;
        private Label labelProMod;

        /// <summary>
        /// Stores the cycle as user cvars pa000, pa001 and so on; each holds a quoted command
        /// string that points g_nextMap at the next entry, sets the rules and spawns its map. With
        /// maps A, B, C under Objective, pa000 becomes "set g_nextMap $pa001;set si_rules
        /// sdGameRulesObjective;spawnServer maps/A" and pa002 points back to $pa000, so the cycle
        /// loops.
        /// </summary>
        private void buttonSaveCycle_Click(object sender, EventArgs e)
        {
            if (!connected)
                return;
            if (listBoxMapCycle.Items.Count == 0)
                return;
            for (int i = 0; i < listBoxMapCycle.Items.Count; i++)
            {
                
                string mapcmd = string.Empty;
                string[] map = { listBoxMapCycle.Items[i].ToString(), labelMapcycleRule.Text };
                string spawnCommand = string.Empty;
                // The last entry links back to the first, closing the loop.
                if (i == listBoxMapCycle.Items.Count-1)
                    mapcmd = "\"set g_nextMap $pa000";
                else
                    mapcmd = "\"set g_nextMap $pa00" + (i+1);
                // Campaigns are spawned by their campaign_ name, every other rule by a path under
                // maps/.
                if (map[1] == "Campaign")
                    spawnCommand = ";spawnServer campaign_";
                else
                    spawnCommand = ";spawnServer maps/";

                // One rule label serves all entries because buttonAddMaps refuses to mix rules in
                // a cycle.
                mapcmd = mapcmd + ";set si_rules sdGameRules" + map[1] + spawnCommand + map[0].Trim() + "\"";

                SendCommand("setu pa00" + i + " " + mapcmd);

            }
            // Points g_nextMap at the first entry so the next map change enters the cycle at its
            // start.
            SendCommand("set g_nextMap $pa000");

            // Started only when idle; a second save while it runs does not queue another run.
            if (!backgroundWorkerDisableCheat.IsBusy)
                backgroundWorkerDisableCheat.RunWorkerAsync();
                
                
            refreshMaps();
        }

        /// <summary>
        /// Builds one admin command from the selected map and the rule box; only the texts
        /// Campaign, Objective, StopWatch and Competition add anything to the command.
        /// </summary>
        private void buttonChangeMap_Click(object sender, EventArgs e)
        {
            if (!connected)
                return;
            // Exactly one map must be selected, because the command takes a single map name.
            if (listBoxMaps.SelectedItems.Count != 1)
            {
                MessageBox.Show("Select One map/campaign on left side", "QW Power Admin", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string map = string.Empty;
            if (comboBoxMapsRule.Text == "Campaign")
                map = map + "admin setCampaign campaign_" + listBoxMaps.SelectedItem;
            if (comboBoxMapsRule.Text == "Objective")
                map = map + "admin setObjectiveMap " + listBoxMaps.SelectedItem;
            if (comboBoxMapsRule.Text == "StopWatch")
                map = map + "admin setStopWatchMap " + listBoxMaps.SelectedItem;
            if (comboBoxMapsRule.Text == "Competition")
                map = map + "admin setCompetitionMap " + listBoxMaps.SelectedItem;

            // Sent over a separate one-shot connection, built from the active profile's host, port
            // and rcon password, not through SendCommand.
            Comunication com = new Comunication();
            com.HOST = ServerCfg.activeServerProfile.HOST;
            com.port = ServerCfg.activeServerProfile.Port;
            com.rconpw = ServerCfg.activeServerProfile.Rcon;
            com.rcon = true;
            com.SendOnce(map);
        }

        /// <summary>
        /// Removes every selected cycle entry; an emptied cycle also clears the rule label so maps
        /// of another rule can be added.
        /// </summary>
        private void buttonRemoveMaps_Click(object sender, EventArgs e)
        {
            if (!connected)
                return;
            ArrayList al = new ArrayList();
            // Inserting each index at the front reverses the ascending selection, e.g. selected 1
            // and 3 give [3, 1]. Removing the higher index first keeps the lower one pointing at
            // the same item, and copying avoids changing the list while enumerating its selection.
            foreach (int i in listBoxMapCycle.SelectedIndices)
            {
                al.Insert(0, i);
            }
            foreach (int i in al)
            {
                listBoxMapCycle.Items.RemoveAt(i);
            }
            if (listBoxMapCycle.Items.Count == 0)
                labelMapcycleRule.Text = string.Empty;
        }

        /// <summary>
        /// Appends the selected maps to the cycle under the current rule, but only if the cycle is
        /// empty or already uses that rule.
        /// </summary>
        private void buttonAddMaps_Click(object sender, EventArgs e)
        {
            if (!connected)
                return;
            mapButtonState();
            bool otherRule;
            // An empty cycle accepts any rule; a non-empty one must match labelMapcycleRule
            // exactly.
            if (listBoxMapCycle.Items.Count != 0)
            {
                otherRule = true;
                if (labelMapcycleRule.Text == comboBoxMapsRule.Text)
                    otherRule = false;
                if (otherRule)
                {
                    MessageBox.Show("Clear the mapcycle before you use other game rule.", "Power Admin", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // Maps are appended in ascending index order; duplicates of maps already in the cycle
            // are allowed.
            foreach (int i in listBoxMaps.SelectedIndices)
            {
                listBoxMapCycle.Items.Add(listBoxMaps.Items[i].ToString());
            }
            // The rule is recorded only after maps are added, so it describes the whole cycle.
            labelMapcycleRule.Text = comboBoxMapsRule.Text;
        }

        /// <summary>
        /// The item is inserted one slot above and the original, now shifted down by one to i + 2,
        /// is then removed by that index. The selection follows the item to index i.
        /// </summary>
        private void buttonUpCycle_Click(object sender, EventArgs e)
        {
            if (listBoxMapCycle.SelectedIndices.Count != 1)
            {
                MessageBox.Show("Select one Map on right side", "QW Power Admin", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // i is the slot above; at index 0 it is -1 and nothing moves.
            int i = listBoxMapCycle.SelectedIndex - 1;
            if (i >= 0)
            {
                listBoxMapCycle.Items.Insert(i, listBoxMapCycle.SelectedItem);
                listBoxMapCycle.Items.RemoveAt(i + 2);
                listBoxMapCycle.SelectedIndex = i;
            }
        }

        private void buttonDownCycle_Click(object sender, EventArgs e)
        {
            if (listBoxMapCycle.SelectedIndices.Count != 1)
            {
                MessageBox.Show("Select one Map on right side", "QW Power Admin", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // i is the slot below; the last entry cannot move further down.
            int i = listBoxMapCycle.SelectedIndex + 1;
            if (i <= listBoxMapCycle.Items.Count - 1)
            {
                // Inserting a copy after the next item leaves the selected index unchanged, so the
                // original is then removed by it. With A, B, C and A selected: insert at 2 gives
                // A, B, A, C, removing 0 gives B, A, C and A is selected at 1.
                listBoxMapCycle.Items.Insert(i + 1, listBoxMapCycle.SelectedItem);
                listBoxMapCycle.Items.RemoveAt(listBoxMapCycle.SelectedIndex);
                listBoxMapCycle.SelectedIndex = i;
            }
        }

        /// <summary>
        /// Rebuilds the remote config menu from the server's dirtree listing of .cfg files.
        /// </summary>
        private void listCfgs()
        {
            executeRemoteConfigToolStripMenuItem.DropDownItems.Clear();
            // The reply is split on newline only; each line is checked on its own.
            string[] lines = SendCommand("dirtree / .cfg").Split(new string[] { "\n" }, StringSplitOptions.None);
            foreach (string line in lines)
            {
                // Only lines ending in .cfg count, and the header line containing "Listing of" is
                // skipped.
                if (Path.GetExtension(line) == ".cfg" && !line.Contains("Listing of"))
                {
                    // The first character of each listed path is dropped before it becomes a menu
                    // item.
                    string item = line.Remove(0, 1);
                    executeRemoteConfigToolStripMenuItem.DropDownItems.Add(item);
                }
            }
        }

        /// <summary>
        /// Rebuilds the local config menu from *.cfg files in the configs folder, which is relative
        /// to the working directory.
        /// </summary>
        private void listLocalCfgs()
        {
            // remove all files names
            while (executeLocalConfigToolStripMenuItem.DropDownItems.Count > 2)
            {
                // The first two menu entries are kept; only file entries after them are removed.
                executeLocalConfigToolStripMenuItem.DropDownItems.RemoveAt(2);
            }
            try
            {
                 
                // check if config folder exist
                string[] files = Directory.GetFiles("configs", "*.cfg");
                // list all files ending in ".cfg"
                foreach (string file in files)
                {
                    string filename = Path.GetFileName(file);
                    executeLocalConfigToolStripMenuItem.DropDownItems.Add(filename);
                }
            }
            catch (Exception)
            {
                // if folder not exist then create it
                 
                
                try
                {
                    // Any error creating the folder is ignored, leaving the menu with just its
                    // first two entries.
                    Directory.CreateDirectory("configs");
                }
                catch (Exception)
                {  }
            }
        }

        private void buttonKick_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dataGridViewPlayer.SelectedRows)
            {
                // Double quotes are removed from the name because the name itself is wrapped in
                // quotes.
                SendCommand("admin kick \"" + row.Cells[1].Value.ToString().Replace("\"", "") + "\"");
            }
            // Asks for a fresh player list after all kicks are sent.
            updatePlayerList();
        }

        private void buttonPbKick_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dataGridViewPlayer.SelectedRows)
            {
                // The PunkBuster commands take the name from playerlist.GetName rather than the
                // raw cell value. It is sent unquoted, followed by the length and reason, so a ';'
                // that would end the command is left out of it.
                string name = playerlist.GetName(row.Cells[1].Value.ToString()).Replace(";", "");
                // The reason text is appended as it is, after the length in minutes from the
                // up-down box.
                SendCommand("PB_SV_Kick " + name + " " + numericUpDownPbKickLen.Value + " " + textBoxPbReason.Text);
            }

            updatePlayerList();
        }

        private void buttonPbBan_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dataGridViewPlayer.SelectedRows)
            {
                // Same name handling as the kick, but a ban takes no length.
                string name = playerlist.GetName(row.Cells[1].Value.ToString()).Replace(";", "");
                SendCommand("PB_SV_Ban " + name + " " + textBoxPbReason.Text);
            }
            updatePlayerList();
        }

        /// <summary>
        /// For each selected player, fetches the PunkBuster player list, finds every line holding
        /// the quoted name, and sends PB_SV_GetSs with the first word of that line.
        /// </summary>
        private void buttonPbSS_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dataGridViewPlayer.SelectedRows)
            {
                string name = playerlist.GetName(row.Cells[1].Value.ToString());
                // The list is fetched again for every selected row, so each lookup sees the
                // current list.
                string response = SendCommand("pb_sv_plist");
                string[] lines = response.Split('\n');
                foreach (string line in lines)
                {
                    if (line.Contains("\"" + name + "\""))
                    {
                        // pbPrefix and all colons are removed and leading spaces trimmed, so the
                        // first space-separated word is the one sent.
                        string entry = line.Replace(pbPrefix, "").Replace(":", "").TrimStart();
                        string[] entryWords = entry.Split(' ');
                        // A name matching several lines triggers one request per line.
                        SendCommand("PB_SV_GetSs " + entryWords[0]);
                    }
                }
            }
        }

        private void buttonTeamChange_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dataGridViewPlayer.SelectedRows)
            {
                // Moves each selected player to the spectator team, with quotes removed from the
                // name as in the kick.
                SendCommand("admin setTeam \"" + row.Cells[1].Value.ToString().Replace("\"", "") + "\" \"spectator\"");
            }
        }

        private void buttonShuffleTeams_Click(object sender, EventArgs e)
        {
            SendCommand("admin shuffleTeams " + comboBoxShuffle.Text);
        }

        private void buttonBanPlayer_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dataGridViewPlayer.SelectedRows)
            {
                // Same quoting as the kick; the list is refreshed once after all bans are sent.
                SendCommand("admin ban \"" + row.Cells[1].Value.ToString().Replace("\"", "") + "\"");
            }
            updatePlayerList();
        }

        #region changed

        /// <summary>
        /// 
        /// Settings CheckBox
        /// 
        /// </summary>

        private void checkBoxLogfile_CheckedChanged(object sender, EventArgs e)
        {
            // The file name and buffer options only apply while logging is on, so they follow its
            // check box.
            if (checkBoxLogfile.Checked)
            {
                textBoxLogfile.Enabled = true;
                checkBoxBufferLog.Enabled = true;
            }
            else
            {
                textBoxLogfile.Enabled = false;
                checkBoxBufferLog.Enabled = false;
            }
        }

        #endregion

        #region ping

        /// <summary>
        /// Draws the last 90 ping samples as a 90 by 15 bar graph, one pixel column per sample, and
        /// shows it in the status strip.
        /// </summary>
        private void drawPings()
        {
            Bitmap imgPing = new Bitmap(90, 15);
            Graphics g = Graphics.FromImage(imgPing);
            int firstSample;
            // With 90 or more samples, starts at Count - 90 so the newest samples fill the width;
            // with 120 samples drawing starts at 30.
            if (Tools.gamePingArray.Count > 89)
            { firstSample = Tools.gamePingArray.Count - 90; }
            else
            { firstSample = 0; }

            int linepoint = 0;

            for (int i = firstSample; i < Tools.gamePingArray.Count; i++)
            {
                int ping = Tools.gamePingArray[i];
                Pen PingPen;
                // Below 151 is green, 151 to 400 yellow, 401 and above red.
                if (ping < 151)
                { PingPen = new Pen(Color.Green); }
                else if (ping < 401)
                { PingPen = new Pen(Color.Yellow); }
                else
                { PingPen = new Pen(Color.Red); }

                // Bars start at y 16, just below the 15-pixel-high image, and grow upward.
                Point ori_start = new Point(linepoint, 16);
                Point ori_end;
                // A zero sample ends at y 15, outside the visible rows 0 to 14, so its column
                // stays empty.
                if (ping == 0)
                {
                    ori_end = new Point(linepoint++, 15);
                }
                else
                {
                    // Each 15 ms of ping is one pixel, at least one. A 90 ms ping gives 6 and ends
                    // at y 9; pings of 225 and above reach y 0 or beyond and fill the column.
                    int line = ping / 15;
                    if (line == 0)
                    {
                        line++;
                    }
                    ori_end = new Point(linepoint++, 15 - (line));
                }
                g.DrawLine(PingPen, ori_start, ori_end);
                PingPen.Dispose();
            }
            g.Dispose();
            // The graph drawn last time is released once the new one replaces it.
            Image oldPing = toolStripStatusLabelPing.Image;
            toolStripStatusLabelPing.Image = imgPing;
            if (oldPing != null)
                oldPing.Dispose();
        }

        #endregion

        /// <summary>
        /// Sets boolUpdatePlayerList and starts the player worker if idle; when the worker is busy
        /// only the flag is set.
        /// </summary>
        private void updatePlayerList()
        {
            boolUpdatePlayerList = true;
            if (!backgroundWorkerPlayerUpdate.IsBusy)
                backgroundWorkerPlayerUpdate.RunWorkerAsync();
        }

        /// <summary>
        /// 
        /// Server Frame ToolStrip Functions
        /// 
        /// </summary>

        private void toolStripSplitButton1_ButtonClick(object sender, EventArgs e)
        {
            frmServer.Visible = true;
            frmServer.WindowState = FormWindowState.Normal;
        }

        private void toolStripLabelRefresh_Click(object sender, EventArgs e)
        {
            // Starts the refresh timer at 20 ms, so the refresh runs on a timer tick instead of
            // inside the click.
            timerRefreshSettings.Interval = 20;
            timerRefreshSettings.Start();
        }

        private void toolStripLabelApply_Click(object sender, EventArgs e)
        {
            // Sends the settings with the argument true.
            applySettings(true);
        }

        #region refreshSettings()

        /// <summary>
        /// Checks the profile and host, then probes the server with an echo command; on success
        /// reads mod and ranked state, starts the background refresh and marks the form connected,
        /// otherwise disconnects and shows Fail.
        /// </summary>
        public void refreshSettings()
        {
            // Anzeigen/Aktualisieren
            Comunication.cvarChanges.Clear();
            // A missing host or rcon password, or port 0, stops the refresh before anything is
            // sent.
            if (ServerCfg.activeServerProfile.HOST == null || ServerCfg.activeServerProfile.Rcon == null || ServerCfg.activeServerProfile.Port == 0)
            {
                MessageBox.Show("Check Server Profile", "QW Power Admin", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (!ipCheck())
            {
                MessageBox.Show("Check Hostname/IPAdress", "QW Power Admin", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            Cursor = Cursors.WaitCursor;
            // return code for cvar error 
            cvarError = false;
            // Command test
            string str = SendCommand("echo QWPA Test");
            // The echoed text coming back proves rcon commands work; any other reply takes the
            // Fail branch.
            if (str.Contains("QWPA Test"))
            {
                // check fs_game 
                string run_mod;
                try
                {
                    run_mod = Comunication.GetVar("fs_game");
                    // An empty fs_game or etqw in either case means the base game, and the mod
                    // label is cleared.
                    if (run_mod == "" || run_mod == "etqw" || run_mod == "ETQW")
                    {
                        mod = "etqw";
                        labelMod.Text = "";
                    }
                    else
                    {
                        mod = run_mod;
                        labelMod.Text = "Mod             " + run_mod;
                    }
                    // activate ET:QW Pro Panel
                    panelPro.Enabled = mod.Equals("etqwpro", StringComparison.InvariantCultureIgnoreCase);
                    if (panelPro.Enabled)
                        labelProMod.Text = Comunication.GetVar("es_proversion");
                    else
                        labelProMod.Text = "";

                }
                catch (Exception ex)
                {
                    // A failed mod read is shown but does not stop the refresh.
                    ErrorMessage(ex.Message);
                }

                // try to test if server is loaded with a map
                string serverinfo = SendCommand("serverInfo");
                // The reply must match this exact text, including the trailing newline, space and
                // newline.
                if (serverinfo == "no server found\n \n")
                {
                    DialogResult dr = MessageBox.Show("No map loaded!\nThis is normal for tv repeater.\nLoad campaign and refresh again?\nCancel will abort connecting.", "QW Power Admin", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                    // Yes loads a campaign and retries later, Cancel aborts with the normal
                    // cursor, and No continues the refresh with no map loaded.
                    if (dr == DialogResult.Yes)
                    {
                        // Load campaign and try again
                        SendCommandOnce("admin setCampaign campaign_northamerica");
                        // Polls up to ten times, 10 s apart, on a worker thread, so the window
                        // stays responsive for the up to about 100 s the map may take to load.
                        // The refresh then starts again through the timer.
                        BackgroundWorker waitLoaded = new BackgroundWorker();
                        waitLoaded.DoWork += delegate
                        {
                            for (int i = 0; i < 10; i++)
                            {
                                Thread.Sleep(10000);
                                str = SendCommand("echo QWPA Test");
                                if (str.Contains("QWPA Test"))
                                    break;
                            }
                        };
                        waitLoaded.RunWorkerCompleted += delegate { timerRefreshSettings.Start(); };
                        waitLoaded.RunWorkerAsync();
                        // The wait cursor stays on; the retried refresh decides it.
                        return;
                    }
                    else if (dr == DialogResult.Cancel)
                    {
                        Cursor = Cursors.Default;
                        return;
                    }
                }

                if (serverinfo.StartsWith("ranked server"))
                {
                    // The warning shows only when WarnRanked is set and the server was not already
                    // known as ranked; Cancel stops the refresh here.
                    if (QuakeWarsPowerAdmin.Properties.Settings.Default.WarnRanked && !ranked && (MessageBox.Show("This is a ranked server, not all options available.\nMaybe your server can crash using Power Admin." , "QW Power Admin", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel))
                    {
                        Cursor = Cursors.Default;
                        return;
                    }
                    ranked = true;
                    labelRanked.Text = "ranked";
                    
                }
                else
                {
                    ranked = false;
                    labelRanked.Text = "unranked";
                }
                // to force rankedstate
                if (QuakeWarsPowerAdmin.Properties.Settings.Default.ForceRanked)
                {
                    ranked = true;
                    labelRanked.Text = "ranked";
                }
                // Controls that only apply to unranked servers are enabled or disabled from the
                // final ranked state, after ForceRanked.
                setUnrankedControls(!ranked);
                // servertest ok
                toolStripStatusLabelImageConnected.ForeColor = Color.Green;
                toolStripStatusLabelImageConnected.Text = "OK";
                toolStripStatusLabelImageConnected.Image = Resources.connect;
                Refresh();



                string tempvar;

                // bot part needs a lot time to parse all cvars
                // FastRefresh part 1
                if (QuakeWarsPowerAdmin.Properties.Settings.Default.FastRefresh)
                {
                    // With FastRefresh the advanced, server, advanced2, TV, competition and Pro
                    // workers all start now and run alongside the rest of the refresh; each starts
                    // only if idle.
                    if (!backgroundWorkerAdvanced.IsBusy)
                        backgroundWorkerAdvanced.RunWorkerAsync();

                    if (!backgroundWorkerServer.IsBusy)
                        backgroundWorkerServer.RunWorkerAsync();

                    if (!backgroundWorkerAdvanced2.IsBusy)
                        backgroundWorkerAdvanced2.RunWorkerAsync();

                    if (!backgroundWorkerTV.IsBusy)
                        backgroundWorkerTV.RunWorkerAsync();

                    if (!backgroundWorkerCompetition.IsBusy)
                        backgroundWorkerCompetition.RunWorkerAsync();

                    if (!backgroundWorkerPro.IsBusy)
                        backgroundWorkerPro.RunWorkerAsync();

                    getPunkbuster();

                    // The bot worker is started only when bot_enable is "1"; any other value
                    // except "Error" unchecks bots.
                    tempvar = Comunication.GetVar("bot_enable");
                    if (tempvar == "Error")
                        cvarError = true;
                    else
                        if (tempvar == "1")
                        {
                            checkBoxEnableBots.Checked = true;
                            if (!backgroundWorkerRefreshBots.IsBusy)
                                backgroundWorkerRefreshBots.RunWorkerAsync();
                        }
                        else
                            checkBoxEnableBots.Checked = false;
                }

                listCfgs();

                #region check logfile
                // logFile 0 turns both boxes off, 1 turns on logging and buffering, 2 turns on
                // logging without buffering; the file name is read only for 1 and 2, and other
                // values leave the boxes unchanged.
                tempvar = Comunication.GetVar("logFile");
                if (tempvar == "Error")
                    cvarError = true;
                else
                    switch (tempvar)
                    {
                        case "0":
                            checkBoxBufferLog.Checked = false;
                            checkBoxLogfile.Checked = false;
                            break;
                        case "1":
                            checkBoxBufferLog.Checked = true;
                            checkBoxLogfile.Checked = true;
                            textBoxLogfile.Text = Comunication.GetVar("logFileName");
                            break;
                        case "2":
                            checkBoxBufferLog.Checked = false;
                            checkBoxLogfile.Checked = true;
                            textBoxLogfile.Text = Comunication.GetVar("logFileName");
                            break;
                        default:
                            break;
                    }
                #endregion

                #region bot part
                // FastRefresh part 2
                if (!QuakeWarsPowerAdmin.Properties.Settings.Default.FastRefresh)
                {
                    tempvar = Comunication.GetVar("bot_enable");
                    if (tempvar == "Error")
                        cvarError = true;
                    else
                        if (tempvar == "1")
                        {
                            checkBoxEnableBots.Checked = true;
                            if (!backgroundWorkerRefreshBots.IsBusy)
                                backgroundWorkerRefreshBots.RunWorkerAsync();
                        }
                        else
                        {
                            checkBoxEnableBots.Checked = false;

                            if (!backgroundWorkerAdvanced.IsBusy)
                                backgroundWorkerAdvanced.RunWorkerAsync();

                        }
                }
                #endregion

                autoUpdateChanged();
                refreshMaps();
                // connected and serverOk become true only after all cvar reads and worker starts
                // have been issued.
                connected = true;


                // Create a Connection Image as switch
                toolStripStatusLabelImageConnected.Image = Resources.connect;
                serverOk = true;
                

            }
            else
            {
                // A failed echo probe disconnects and shows Fail with the disconnect image.
                disconnect();
                toolStripStatusLabelImageConnected.ForeColor = Color.Red;
                toolStripStatusLabelImageConnected.Text = "Fail";
                toolStripStatusLabelImageConnected.Image = Resources.disconnect;
            }
            // hide ProgressBar
            toolStripProgressBar.Visible = false;
            // A cvar read error cancels the background refresh; Retry starts the refresh timer
            // again after 5 s with the wait cursor.
            if (cvarError)
            {
                stopBgRefresh();
                cvarError = false;
                if (DialogResult.Retry == MessageBox.Show("Error in comunication with server.\nDon't get all settings from server.", "QW Power Admin", MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning))
                {
                    Cursor = Cursors.WaitCursor;
                    timerRefreshSettings.Interval = 5000;
                    timerRefreshSettings.Start();
                }
            }
        }

        #endregion

        /// <summary>
        /// Runs the player worker once if idle, then sets both player list timers from the
        /// settings.
        /// </summary>
        private void autoUpdateChanged()
        {
            // to get at least one time the server infos
            if (!backgroundWorkerPlayerUpdate.IsBusy)
                backgroundWorkerPlayerUpdate.RunWorkerAsync();
            if (Properties.Settings.Default.PingServer)
            {
                // The setting is in seconds, so 30 becomes a 30000 ms interval.
                timerPlayerListUpdate.Interval = (int)QuakeWarsPowerAdmin.Properties.Settings.Default.AutoPlayerListUpdateSeconds * 1000;
                // With PingServer on, timed list updates follow the autoUpdatePlayerList setting;
                // with it off they are always enabled.
                timerPlayerListUpdate.Enabled = QuakeWarsPowerAdmin.Properties.Settings.Default.autoUpdatePlayerList;
                timerPlayerList.Interval = 2000;
                timerPlayerList.Enabled = true;
                pingServerChanged(Properties.Settings.Default.PingServer);
            }
            else
            {
                timerPlayerListUpdate.Interval = (int)QuakeWarsPowerAdmin.Properties.Settings.Default.AutoPlayerListUpdateSeconds * 1000;
                timerPlayerListUpdate.Enabled = true;
                timerPlayerList.Interval = 2000;
                timerPlayerList.Enabled = true;
                pingServerChanged(Properties.Settings.Default.PingServer);
            }
        }

        /// <summary>
        /// Requests cancellation of four workers; the TV, competition, Pro, player and cheat
        /// workers are not cancelled here, and each worker must check CancellationPending to stop.
        /// </summary>
        private void stopBgRefresh()
        {
            backgroundWorkerAdvanced.CancelAsync();
            backgroundWorkerAdvanced2.CancelAsync();
            backgroundWorkerRefreshBots.CancelAsync();
            backgroundWorkerServer.CancelAsync();
        }




    }
}
