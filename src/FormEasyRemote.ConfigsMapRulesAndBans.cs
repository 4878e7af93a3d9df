/*
 * Event handlers for the admin form, all talking to a game server through SendCommand and
 * Comunication.GetVar. They run or write server and local configs, read and edit the map cycle,
 * drop the connection, draw a server hitch graph from ucon data, and handle bans, mutes, download
 * options and TV settings. Background workers read cvars on a pool thread and pass their result
 * through e.Result to a completion handler on the UI thread. timerRefreshSettings serves as a
 * one-shot delay before refreshSettings, and the connected flag gates most actions. queueConsole
 * collects console text that timerConsole later writes out.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using Meebey.SmartIrc4net;
using QuakeWarsPowerAdmin.Properties;

namespace QuakeWarsPowerAdmin
{
    public partial class FormEasyRemote : Form
    {
        private void executeRemoteConfigToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The drop-down is closed first so the confirmation box and the wait cursor are not
            // covered by the still-open menu.
            toolStripDropDownButtonFile.HideDropDown();
            if (Settings.Default.AskExecRemoteCfg)
                if (MessageBox.Show("You are sure to execute " + e.ClickedItem.Text + "?", "QW Power Admin", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;
            // The clicked item's text is the config name as the server listed it, so it is passed
            // to exec unchanged.
            SendCommand("exec  " + e.ClickedItem.Text);
            Cursor = Cursors.WaitCursor;
            // A short 200 ms delay before refreshSettings; the tick handler stops the timer, so it
            // fires once per exec.
            timerRefreshSettings.Interval = 200;
            timerRefreshSettings.Start();
        }

        private void writeRemoteConfigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!connected)
                return;
            // Existing names are gathered from the exec menu so the dialog can offer them and the
            // overwrite check below can compare against them.
            string[] configNames = new string[executeRemoteConfigToolStripMenuItem.DropDownItems.Count];
            int i = 0;
            foreach (ToolStripDropDownItem item in executeRemoteConfigToolStripMenuItem.DropDownItems)
                configNames[i++] = item.Text;
            FormWriteRemoteConfig formWriteRemoteConfig = new FormWriteRemoteConfig(configNames);
            formWriteRemoteConfig.ShowDialog();
            String name = formWriteRemoteConfig.comboBoxConfigName.Text;
            // An empty name ends the handler whatever button closed the dialog.
            if (name == string.Empty) return;
            if (formWriteRemoteConfig.DialogResult == DialogResult.OK)
            {
                // Anything not ending exactly in ".cfg" gets it appended: "server" becomes
                // "server.cfg", and "server.txt" becomes "server.txt.cfg".
                if (Path.GetExtension(name) != ".cfg")
                    name += ".cfg";
                // The overwrite warning only appears when the final name, after ".cfg" is added,
                // matches a listed config exactly, including case.
                if (Settings.Default.AskBeforeOverWriteRemoteCfg)
                    foreach (string cfgName in configNames)
                        if (cfgName == name)
                            if (MessageBox.Show("You really want to overwrite the config? This can result in problems, if this config is executed at server start. ", "QW Power Admin", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                                return;
                // unbindall runs before WriteConfig, so the server's key bindings are cleared by
                // the time the file is written.
                if (Settings.Default.RemoveBinds)
                    SendCommand("unbindall");
                SendCommand("WriteConfig " + name);
                // The config list is read again so the exec menu shows the newly written file.
                listCfgs();
            }
        }

        private void timerRefreshSettings_Tick(object sender, EventArgs e)
        {
            // Stopping first makes every start of this timer a single delayed refresh; the
            // interval is put back to 10 ms after each use.
            timerRefreshSettings.Stop();
            timerRefreshSettings.Interval = 10;
            refreshSettings();
        }

        private void disconnectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            disconnect();
        }

        private void disconnect()
        {
            // CancelAsync only asks each worker to stop; a worker ends early only if its DoWork
            // checks CancellationPending, so one may still finish its current pass.
            backgroundWorkerAdvanced.CancelAsync();
            backgroundWorkerAdvanced2.CancelAsync();
            backgroundWorkerPlayerUpdate.CancelAsync();
            backgroundWorkerRefreshBots.CancelAsync();
            backgroundWorkerServer.CancelAsync();
            backgroundWorkerRefreshPunkbuster.CancelAsync();
            backgroundWorkerServerRestart.CancelAsync();
            backgroundWorkerTV.CancelAsync();
            backgroundWorkerCompetition.CancelAsync();
            timerRefreshSettings.Stop();
            timerPlayerList.Stop();
            timerPlayerListUpdate.Stop();
            // With connected false, the handlers that check it return at once; cvarError is set as
            // well.
            connected = false;
            cvarError = true;
            CursorReady();
            toolStripStatusLabelImageConnected.ForeColor = SystemColors.WindowText;
            toolStripStatusLabelImageConnected.Text = "Not Connected";
            toolStripStatusLabelImageConnected.Image = Resources.disconnect;
            Text = "QuakeWars Power Admin";
            // The ucon reconnect timer is stopped before uconDisconnect so it cannot reconnect
            // right after the disconnect.
            frmUconControl.timerUconReconnect.Stop();
            frmUconControl.uconDisconnect();
            // uconConnect(false) runs only while the ucon button does not read "Connect Ucon".
            if (frmUconControl.buttonUconConnect.Text != "Connect Ucon")
                frmUconControl.uconConnect(false);
        }

        private void comboBoxBotSkill_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The tactical and weapon skill boxes are usable only while the fifth entry (index 4)
            // of the bot skill list is selected.
            if (comboBoxBotSkill.SelectedIndex != 4)
            {
                labelBotTacticalSkill.Enabled = false;
                labelBotWeaponSkill.Enabled = false;
                comboBoxBotTacticalSkill.Enabled = false;
                comboBoxBotWeaponSkill.Enabled = false;
            }
            else
            {
                labelBotTacticalSkill.Enabled = true;
                labelBotWeaponSkill.Enabled = true;
                comboBoxBotTacticalSkill.Enabled = true;
                comboBoxBotWeaponSkill.Enabled = true;
            }
        }

        private void findConfigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike the drop-down path, this one does not check connected before it executes the
            // chosen file.
            if (openFileDialogLocalConfig.ShowDialog() == DialogResult.OK)
            {
                if (Settings.Default.AskExecLocalCfg)
                    if (MessageBox.Show("You are sure to execute " + openFileDialogLocalConfig.FileName + "?", "QW Power Admin", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        return;
                execLocal(openFileDialogLocalConfig.FileName);
            }
        }

        private void executeLocalConfigToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (!connected)
                return;
            // "Find Config..." shares this drop-down but is handled by its own Click handler, so
            // it is skipped here.
            if (e.ClickedItem.Text == "Find Config...")
                return;
            toolStripDropDownButtonFile.HideDropDown();
            if (Settings.Default.AskExecLocalCfg)
                if (MessageBox.Show("You are sure to execute " + e.ClickedItem.Text + "?", "QW Power Admin", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;
            // The path is relative to the working directory, so the file is read from its configs
            // folder.
            execLocal("configs/" + e.ClickedItem.Text);
        }

        private void execLocal(string filename)
        {
            StreamReader read = new StreamReader(filename);
            // Switches to the tab at index 6 before the lines are sent.
            tabControlServer.SelectedIndex = 6;
            string line = string.Empty;
            do
            {
                line = read.ReadLine();
                // Whole-line "//" comments are skipped; blank lines still reach SendConsole as
                // empty strings.
                if (line != null && !line.StartsWith("//"))
                {
                    // Cuts off a trailing comment, so "si_maxPlayers 24 // full" is sent as
                    // "si_maxPlayers 24 " with the space kept.
                    if (line.Contains("//"))
                        line = line.Remove(line.IndexOf("//"));
                    SendConsole(line);
                    // Update repaints the form after each line, so progress shows during a long
                    // file read on the UI thread.
                    Update();
                }
            }
            while (line != null);
            read.Close();
            Cursor = Cursors.WaitCursor;
            // Local configs get a 3000 ms delay before the refresh, against 200 ms for a remote
            // exec.
            timerRefreshSettings.Interval = 3000;
            timerRefreshSettings.Start();
        }

        private void toolStripDropDownButton3_DropDownOpening(object sender, EventArgs e)
        {
            listLocalCfgs();
        }

        private void comboBoxMapsRule_SelectedIndexChanged(object sender, EventArgs e)
        {
            ruleChanged();
        }

        private void ruleChanged()
        {
            // The list is rebuilt on each call, so switching rules replaces its content instead of
            // adding to it.
            listBoxMaps.Items.Clear();
            int index = comboBoxMapsRule.SelectedIndex;
            // Index 2 is "Campaign" in both item lists that the completion handler builds, so
            // campaigns are listed there and maps for every other rule.
            if (index == 2) //campaign
                foreach (string campaign in Tools.campaignList)
                    listBoxMaps.Items.Add(campaign);
            else
                foreach (string map in mapList)
                    listBoxMaps.Items.Add(map);
        }

        private void backgroundWorkerMapUpdate_DoWork(object sender, DoWorkEventArgs e)
        {
            // Walks the chain of map-cycle cvars off the UI thread. Each step's value is parsed
            // into [0] the name of the next cvar, [1] the rule and [2] the map path, which the
            // completion handler reads.
            List<String[]> maplist = new List<String[]>();
            String var = Comunication.GetVar("g_nextMap");
            String rule = Comunication.GetVar("si_rules");
            bool missionMode = false;
            int counter = 0;
            // The walk goes on while the current value still refers to g_nextMap.
            while (var.IndexOf("g_nextMap", StringComparison.CurrentCultureIgnoreCase) != -1)
            {
                // Caps the walk at 101 passes. This also ends it when an entry yields no next
                // name, because var is then never reassigned and the loop would not otherwise
                // advance.
                if (counter++ > 100)
                    break;
                String[] comands = Tools.getMapcycleCommands(var);
                // An entry without its own rule takes the server's current si_rules.
                if (comands[1] == string.Empty)
                    comands[1] = rule;
                if (comands[0] != string.Empty)
                {
                    bool missionEnds = false;
                    // Reaching a cvar name already collected means the cycle has closed, so the
                    // walk stops there.
                    foreach (String[] oldmap in maplist)
                        if (oldmap[0] == comands[0]) //mission end
                            missionEnds = true;
                    if (missionEnds)
                        break;
                    if (!missionMode)
                    {
                        // At the first campaign start ("m1" or "pa001") the entries gathered so
                        // far are dropped, so the list begins at that start; missionMode makes
                        // this happen once.
                        if (comands[0] == "m1" || comands[0] == "pa001")//campaign start
                        {
                            maplist.Clear();
                            missionMode = true;
                        }
                    }
                    maplist.Add(comands);
                    var = Comunication.GetVar(comands[0]);
                }
            }
            // The cycle is stored in mapcycles and also handed to RunWorkerCompleted through
            // e.Result.
            Tools.Mapcycle tmpMapcycle = new Tools.Mapcycle(maplist);
            tmpMapcycle.isActiv = true;
            mapcycles.Add(tmpMapcycle);
            e.Result = tmpMapcycle;
        }

        private void backgroundWorkerMapUpdate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string rule = Comunication.GetVar("si_rules");
            comboBoxMapsRule.Items.Clear();
            // "Competition" is offered as a fourth rule only for the competition rule or for the
            // etqwpro or Competition mod; the first three entries keep the same indices in both
            // lists.
            if (rule.Equals("sdGameRulesCompetition", StringComparison.InvariantCultureIgnoreCase) ||
                mod.Equals("etqwpro", StringComparison.InvariantCultureIgnoreCase) ||
                mod.Equals("Competition", StringComparison.InvariantCultureIgnoreCase))
                comboBoxMapsRule.Items.AddRange(new object[] { "StopWatch", "Objective", "Campaign", "Competition" });
            else
                comboBoxMapsRule.Items.AddRange(new object[] { "StopWatch", "Objective", "Campaign" });
            try
            {
                // The server rule is matched case-sensitively to a list index; an unknown rule
                // leaves nothing selected (-1).
                switch (rule)
                {
                    case "sdGameRulesStopWatch":
                        comboBoxMapsRule.SelectedIndex = 0;
                        break;
                    case "sdGameRulesObjective":
                        comboBoxMapsRule.SelectedIndex = 1;
                        break;
                    case "sdGameRulesCampaign":
                        comboBoxMapsRule.SelectedIndex = 2;
                        break;
                    case "sdGameRulesCompetition":
                        comboBoxMapsRule.SelectedIndex = 3;
                        break;
                    default:
                        comboBoxMapsRule.SelectedIndex = -1;
                        break;
                }
                // Called directly because setting SelectedIndex to its current value raises no
                // change event, so the map list would otherwise not be filled.
                ruleChanged();
                Tools.Mapcycle tmpMapcycle = (Tools.Mapcycle)e.Result;
                foreach (String[] maps in tmpMapcycle.maplist)
                {
                    // The map path is stripped to its short name and joined to the rule with a
                    // tab, then split again. For example, "maps/valley.entities" with
                    // "sdGameRulesStopWatch" gives the list item "valley" and the label
                    // "StopWatch".
                    string search = maps[2].Replace("maps/", "").Replace(".entities", "").Replace("campaign_", "").Trim().PadRight(30) + "\t" + maps[1].Replace("sdGameRules", "");
                    String[] result = search.Split('\t');
                    // The label is set on every pass, so it ends up showing the rule of the last
                    // entry in the cycle.
                    labelMapcycleRule.Text = result[1];
                    listBoxMapCycle.Items.Add(result[0].Trim());
                }
            }
            catch (Exception ex)
            {
                ErrorMessage(ex.Message);
            }
        }

        private void checkBoxAdminStart_CheckedChanged(object sender, EventArgs e)
        {
            // While admin start is checked, the auto-ready and ready-percent controls are
            // disabled; they are enabled again when it is cleared.
            if (checkBoxAdminStart.Checked)
            {
                labelAutoReadyPercent.Enabled = false;
                labelAutoReadyWait.Enabled = false;
                labelReadyPercent.Enabled = false;
                numericUpDownAutoReadyPercent.Enabled = false;
                numericUpDownAutoReadyWait.Enabled = false;
                numericUpDownReadyPercent.Enabled = false;
            }
            else
            {
                labelAutoReadyPercent.Enabled = true;
                labelAutoReadyWait.Enabled = true;
                labelReadyPercent.Enabled = true;
                numericUpDownAutoReadyPercent.Enabled = true;
                numericUpDownAutoReadyWait.Enabled = true;
                numericUpDownReadyPercent.Enabled = true;
            }
        }

        private void buttonSetNextmap_Click(object sender, EventArgs e)
        {
            if (!connected)
                return;
            // Exactly one map or campaign must be selected, because its text is written into the
            // command below.
            if (listBoxMaps.SelectedItems.Count != 1)
            {
                MessageBox.Show("Select One map/campaign on left side", "QW Power Admin", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string serverStart = Comunication.GetVar("g_nextMap");
            // When g_nextMap already holds a spawnServer and an si_rules part, both values are
            // rewritten in place and the rest of the string is kept. "si_rules
            // sdGameRulesObjective;spawnServer maps/area22" with "valley" and StopWatch becomes
            // "si_rules sdGameRulesStopWatch;spawnServer maps/valley".
            if (serverStart.IndexOf("spawnServer", StringComparison.CurrentCultureIgnoreCase) != -1 && serverStart.IndexOf("si_rules", StringComparison.CurrentCultureIgnoreCase) != -1)
            {
                // The offset 12 is the length of "spawnServer" (11) plus the space after it, so
                // startMap points at the map value.
                int startMap = serverStart.IndexOf("spawnServer", StringComparison.CurrentCultureIgnoreCase) + 12;
                int startMapEnd = serverStart.IndexOf(";", startMap);
                // The old map runs up to the next ";", or to the end of the string when no ";"
                // follows.
                if (startMapEnd != -1)
                    serverStart = serverStart.Remove(startMap, startMapEnd - startMap);
                else
                    serverStart = serverStart.Remove(startMap);
                if (comboBoxMapsRule.Text == "Campaign")
                    serverStart = serverStart.Insert(startMap, "campaign_" + listBoxMaps.SelectedItem.ToString());
                else
                    serverStart = serverStart.Insert(startMap, "maps/" + listBoxMaps.SelectedItem.ToString());
                // The rule is found after the map is replaced, so its offset also holds when it
                // comes after the map; with no ";" after it, it runs to the end as well.
                int startRule = serverStart.IndexOf("si_rules", StringComparison.CurrentCultureIgnoreCase) + 9;
                // The offset 9 above is the length of "si_rules" (8) plus one space.
                int startRuleEnd = serverStart.IndexOf(";", startRule);
                if (startRuleEnd != -1)
                    serverStart = serverStart.Remove(startRule, startRuleEnd - startRule);
                else
                    serverStart = serverStart.Remove(startRule);
                serverStart = serverStart.Insert(startRule, "sdGameRules" + comboBoxMapsRule.Text);
                // The edited string is sent back quoted, so its ";"-separated parts stay one value
                // of g_nextMap.
                SendCommand("g_nextMap \"" + serverStart + "\"");
                return;
            }
            //create new
            string setnext = string.Empty;
            // Without a selected rule no si_rules part is written and only spawnServer is set.
            if (comboBoxMapsRule.SelectedIndex != -1)
                setnext = "si_rules sdGameRules" + comboBoxMapsRule.Text + ";";
            // In this branch a plain map name is sent without a "maps/" prefix, while campaigns
            // get "campaign_".
            if (comboBoxMapsRule.Text == "Campaign")
                setnext += "spawnServer campaign_" + listBoxMaps.SelectedItem.ToString();
            else
                setnext += "spawnServer " + listBoxMaps.SelectedItem.ToString();
            SendCommand("g_nextMap \"" + setnext + "\"");
        }

        private void timerTimeleft_Tick(object sender, EventArgs e)
        {
            timerTimeleft.Interval = 1000; //set timeleft, sometimes it will be longer
            showTimeleft();
        }

        /// <summary>
        /// Starts the saved map cycle again, so a one-off next map is replaced by its first entry.
        /// </summary>
        private void buttonMapcycleActivate_Click(object sender, EventArgs e)
        {
            // Points g_nextMap back at $pa000 and then reloads the map view.
            if (!connected)
                return;
            SendCommand("set g_nextMap $pa000");
            refreshMaps();
        }

        private void backgroundWorkerDisableCheat_DoWork(object sender, DoWorkEventArgs e)
        {
            String netAllow = String.Empty;
            int i = 0;
            do
            {
                // Sends the command, waits, reads the cvar back, and repeats until it reads "0".
                // The wait grows by 10 s per pass: 0 s, 10 s, … 100 s, so there are at most 11
                // sends.
                SendCommand("net_allowCheats 0");
                Thread.Sleep(10000 * i);
                netAllow = Comunication.GetVar("net_allowCheats");
            }
            while (netAllow != "0" && i++ < 10);
        }

        private void punkbusterUconToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmUconControl.Show();
        }

        //enable/disable controls, that have no effect on ranked server
        private void setUnrankedControls(bool unranked)
        {
            // Each listed control is enabled only for unranked servers.
            numericUpDownTimelimit.Enabled = unranked;
            numericUpDownMinPlayers.Enabled = unranked;
            checkBoxUsePW.Enabled = unranked;
            textBoxPass.Enabled = unranked;
            // Private slots are capped at 32 unranked and 4 ranked; when the maximum is lowered,
            // NumericUpDown pulls a larger current Value down to it.
            if (unranked)
                numericUpDownPrivateSlots.Maximum = 32;
            else
                numericUpDownPrivateSlots.Maximum = 4;
            checkBoxPure.Enabled = unranked;
            radioButtonInternet.Enabled = unranked;
            radioButtonLan.Enabled = unranked;
            checkBoxAutoteam.Enabled = unranked;
            checkBoxTeamDamage.Enabled = unranked;
            checkBoxProficiency.Enabled = unranked;
            checkBoxSaveXP.Enabled = unranked;
            checkBoxMuteSpectators.Enabled = unranked;
            checkBoxDisableGlobalChat.Enabled = unranked;
            numericUpDownVotePercent.Enabled = unranked;
            numericUpDownComplaintLimit.Enabled = unranked;
            numericUpDownUniqueComplaintLimit.Enabled = unranked;
            numericUpDownWarningLimit.Enabled = unranked;
            numericUpDownWarmupLength.Enabled = unranked;
            numericUpDownReviewPause.Enabled = unranked;
            numericUpDownMaxSpectateTime.Enabled = unranked;
            numericUpDownVoteWait.Enabled = unranked;
            checkBoxMaskDestruction.Enabled = unranked;
            checkBoxConstraintKick.Enabled = unranked;
            checkBoxAllowServerMod.Enabled = unranked;
            panelBots.Enabled = unranked;
            comboBoxMapsRule.Enabled = unranked;
            checkBoxAdminStart.Enabled = unranked;
            numericUpDownReadyPercent.Enabled = unranked;
            checkBoxDisableVehicles.Enabled = unranked;
            checkBoxStopWatchMode.Enabled = unranked;
            buttonStartMatch.Enabled = unranked;
        }

        private void buttonConsoleSay_Click(object sender, EventArgs e)
        {
            // The chat text is wrapped in single quotes inside the say command.
            SendCommand("say '" + comboBoxConsole.Text + "'");
        }

        private void timerConsole_Tick(object sender, EventArgs e)
        {
            // One reused one-element array carries each dequeued line to addConsole.
            string[] outText = new string[1];
            // Drains every queued line, including those ErrorMessage adds, on each tick.
            while (queueConsole.Count > 0)
            {
                outText[0] = queueConsole.Dequeue();
                addConsole(outText);
            }
            // The selection colour is set back to the theme's default text colour after the lines
            // are written.
            if (Settings.Default.AltConsoleTheme)
                richTextBoxConsole.SelectionColor = Color.Black;
            else
                richTextBoxConsole.SelectionColor = Color.Cyan;
            // The cursor is reset here when cursorReady is set; the flag is cleared so this
            // happens once per request.
            if (cursorReady)
            {
                Cursor = Cursors.Default;
                cursorReady = false;
            }
        }

        private void timerHitch_Tick(object sender, EventArgs e)
        {
            // Old samples are cleared whenever ucon is not streaming, so the graph restarts when
            // streaming resumes.
            if (toolStripStatusLabelUcon.Text == "Ucon streaming")
                toolStripStatusLabelHitch.Visible = true;
            else
            {
                hitchList.Clear();
                hitchColorList.Clear();
            }
            int sum = 0;
            // The column colour is green with no new samples, yellow with any, and red once one
            // sample exceeds 66 ms (1000/15); red then stays for the tick.
            Pen pen = new Pen(Color.Green);
            int hitch;
            while (frmUconControl.hitchQueue.Count > 0)
            {
                if (pen.Color == Color.Green)
                    pen.Color = Color.Yellow;
                // The ucon output thread fills the queue, so it is taken from under its lock.
                lock (frmUconControl.hitchQueue) hitch = frmUconControl.hitchQueue.Dequeue();
                sum += hitch;
                if (hitch > (1000 / 15))
                    pen.Color = Color.Red;
            }
            // The summed milliseconds are divided by 33 (1000/30) to give a bar height. For
            // example, samples of 40 and 50 ms give 90 / 33 = 2.
            sum = sum / (1000 / 30);
            // At most 90 columns are kept; the oldest is dropped first so the graph scrolls left.
            if (hitchList.Count == 90) //remove index 0
            {
                hitchList.RemoveAt(0);
                hitchColorList.RemoveAt(0);
            }
            hitchList.Add(sum);
            hitchColorList.Add(pen.Color);
            // Each column is drawn as a vertical line from the bottom (y = 15) up to 14 minus its
            // height in a 90×15 bitmap.
            Bitmap bmp = new Bitmap(90, 15);
            Graphics g = Graphics.FromImage(bmp);
            for (int i = 0; i < hitchList.Count; i++)
            {
                pen.Color = hitchColorList[i];
                Point from = new Point(i, 15);
                Point to = new Point(i, 14 - hitchList[i]);
                g.DrawLine(pen, from, to);
            }
            g.Dispose();
            pen.Dispose();
            // The previous bitmap is disposed only after the new one is assigned, so the label
            // never holds a disposed image.
            Image oldImage = toolStripStatusLabelHitch.Image;
            toolStripStatusLabelHitch.Image = bmp;
            if (oldImage != null)
                oldImage.Dispose();
            if (toolStripStatusLabelUcon.Text == "Ucon streaming")
                toolStripStatusLabelHitch.Visible = true;
            else
            {
                hitchList.Clear();
                hitchColorList.Clear();
                toolStripStatusLabelHitch.Visible = false;
            }
        }

        private void buttonPunksBusted_Click(object sender, EventArgs e)
        {
            // The button text tells the two states apart: enabling opens the setup form, and
            // disabling clears the three log cvars.
            if (buttonPunksBusted.Text == "Enable PunksBusted")
            {
                FormPunksBusted formPunksBusted = new FormPunksBusted(this);
                formPunksBusted.Show();
                try
                {
                    // The clan ID box is prefilled from pb_sv_loguser; if the read fails, the box
                    // is simply left as it is.
                    formPunksBusted.textBoxClanID.Text = GetPbVar("pb_sv_loguser");
                }
                catch
                {
                }
            }
            else
            {
                SetVar("pb_sv_logaddr \"\"");
                SetVar("pb_sv_logport \"\"");
                SetVar("pb_sv_loguser \"\"");
                // A 300 ms pause before getPunksBusted reads the state back after the three SetVar
                // calls.
                Thread.Sleep(300);
                getPunksBusted();
            }
        }

        private void toolStripStatusLabelHitch_MouseHover(object sender, EventArgs e)
        {
            toolStripStatusLabelHelp.Text = "server cpu load, read help for more info";
        }

        private void toolStripStatusLabelHitch_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabelHelp.Text = "";
        }

        private void comboBoxConsole_DropDownClosed(object sender, EventArgs e)
        {
        }

        private void comboBoxConsole_SelectionChangeCommitted(object sender, EventArgs e)
        {
        }

        private void FormEasyRemote_LocationChanged(object sender, EventArgs e)
        {
            // Restores the default title whenever the window is moved or restored while not
            // minimized.
            if (WindowState != FormWindowState.Minimized)
                Text = "QuakeWars Power Admin";
        }

        private void timerNextMap_Tick(object sender, EventArgs e)
        {
            // While tab 4 is shown, updateNextMap is set on every tick. Otherwise it is set every
            // tenth tick: the counter climbs from 0 to 10, passes 9, and is reset to 0.
            if (tabControlServer.SelectedIndex == 4)
                couterNextMap = 10;
            else
                couterNextMap++;
            if (couterNextMap > 9)
            {
                updateNextMap = true;
                couterNextMap = 0;
            }
        }

        private void tabControlServer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Opening tab 4 asks for a next-map update at once and refreshes the map buttons.
            if (tabControlServer.SelectedIndex == 4)
            {
                updateNextMap = true;
                mapButtonState();
            }
            toolStripStatusLabelHelp.Text = string.Empty;
            if (sender is TabControl)
            {
                TabControl tabs = sender as TabControl;
                // Controls[name] gives null when the new page has no control of that name, so the
                // player grid selection is cleared only on the page that holds it directly.
                if (tabs.TabPages[tabs.SelectedIndex].Controls[dataGridViewPlayer.Name] is DataGridView)
                    dataGridViewPlayer.ClearSelection();
            }
        }

        private void buttonSearch_Enter(object sender, EventArgs e)
        {
            // Moves the caret to the end of the console text before "autoComp" is sent.
            comboBoxConsole.Select(comboBoxConsole.Text.Length, 0);
            SendConsole("autoComp");
        }

        private void buttonUnmuteChat_Click(object sender, EventArgs e)
        {
            // Column 1 of the player grid holds the player name used by the admin commands. The
            // server's command line has no escape for a quote, so quotes are left out of the name
            // to keep it one argument of one command.
            foreach (DataGridViewRow row in dataGridViewPlayer.SelectedRows)
                SendCommand("admin playerMute \"" + row.Cells[1].Value.ToString().Replace("\"", "") + "\" off");
            // The player list is reloaded once after all selected rows have been sent.
            updatePlayerList();
        }

        private void buttonMuteVoip_Click(object sender, EventArgs e)
        {
            // Uses the same quote-free name from column 1 as chat unmuting, one command per
            // selected row.
            foreach (DataGridViewRow row in dataGridViewPlayer.SelectedRows)
                SendCommand("admin playerVOIPMute \"" + row.Cells[1].Value.ToString().Replace("\"", "") + "\" on");
            updatePlayerList();
        }

        private void buttonUnmuteVoip_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dataGridViewPlayer.SelectedRows)
                SendCommand("admin playerVOIPMute \"" + row.Cells[1].Value.ToString().Replace("\"", "") + "\" off");
            updatePlayerList();
        }

        private void buttonPbClearBans_Click(object sender, EventArgs e)
        {
            SendCommand("PB_SV_BanEmpty");
        }

        public void ErrorMessage(string message)
        {
            // Errors reach the console only when the setting allows it; they are queued and
            // written out by timerConsole on its next tick.
            if (Settings.Default.ErrorMessagesConsole)
                queueConsole.Enqueue("Power Admin Error: " + message);
        }

        /// <summary>
        /// Each line of "admin listbans" starts with the ban id and ": ", then the entry text.
        /// Lines of 4 characters or fewer and the success line are skipped.
        /// </summary>
        private void comboBoxUnban_DropDown(object sender, EventArgs e)
        {
            try
            {
                // For a line "12: entry text", the drop-down shows "entry text" and the id "12"
                // goes into a list at the same index. That list is stored in Tag, so buttonUnban
                // can map SelectedIndex back to the id.
                comboBoxUnban.Items.Clear();
                List<string> bans = new List<string>();
                string answer = SendCommand("admin listbans");
                string[] names = answer.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string ban in names)
                    if (ban.Length > 4)
                        if (!ban.Contains("rcon command successful"))
                        {
                            comboBoxUnban.Items.Add(ban.Substring(ban.IndexOf(':') + 2));
                            // A line without ':' makes IndexOf return -1 and Remove throw, so the
                            // catch reports the error and Tag is not replaced.
                            bans.Add(ban.Remove(ban.IndexOf(':')));
                        }
                comboBoxUnban.Tag = bans;
            }
            catch (Exception ex)
            {
                ErrorMessage(ex.Message);
            }
        }

        private void buttonUnban_Click(object sender, EventArgs e)
        {
            List<string> bans = comboBoxUnban.Tag as List<string>;
            // Returns when no ban list was stored or the selection falls outside it, so the index
            // always matches an id.
            if (bans == null || comboBoxUnban.SelectedIndex < 0 || comboBoxUnban.SelectedIndex >= bans.Count)
                return;
            SendCommand("admin unban " + bans[comboBoxUnban.SelectedIndex]);
        }

        private void buttonPause_Click(object sender, EventArgs e)
        {
            SendCommand("pauseGame");
        }

        private void buttonUnPause_Click(object sender, EventArgs e)
        {
            SendCommand("unPauseGame");
        }

        private void updatePlayerListView()
        {
            // Passes the grid's first visible row index to ShowPlayerList.
            this.ShowPlayerList(this.dataGridViewPlayer.FirstDisplayedScrollingRowIndex);
        }

        private void comboBoxUnban_SelectedIndexChanged(object sender, EventArgs e)
        {
            toolTipQuickHelp.SetToolTip(comboBoxUnban, comboBoxUnban.Text);
        }

        private void comboBoxServerDownload_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The table checkbox colour is updated before the mode-specific controls are switched.
            checkBoxDownTable_Sate();
            // Indices 0–3 are off, pure http, http and server. Only server mode enables the global
            // and per-player limits, the default URL button and the port button, and only pure
            // http shows the redirect URL box.
            switch (comboBoxServerDownload.SelectedIndex)
            {
                case 0: //off
                    numericUpDownDlPort.Enabled = false;
                    textBoxDownloadURL.Enabled = false;
                    checkBoxDownloadTable.Enabled = false;
                    numericUpDownDlGlobal.Enabled = false;
                    numericUpDownDlPlayer.Enabled = false;
                    textBoxRedirectURL.Visible = false;
                    buttonDlUrlDefault.Visible = false;
                    buttonDlTest.Visible = false;
                    labelDlTest.Text = "";
                    buttonDlPort.Visible = false;
                    break;
                case 1: //pure http
                    numericUpDownDlPort.Enabled = false;
                    textBoxDownloadURL.Enabled = true;
                    checkBoxDownloadTable.Enabled = false;
                    numericUpDownDlGlobal.Enabled = false;
                    numericUpDownDlPlayer.Enabled = false;
                    textBoxRedirectURL.Visible = true;
                    buttonDlUrlDefault.Visible = false;
                    buttonDlTest.Visible = true;
                    labelDlTest.Text = "";
                    buttonDlPort.Visible = false;
                    break;
                case 2://http
                    numericUpDownDlPort.Enabled = false;
                    textBoxDownloadURL.Enabled = true;
                    checkBoxDownloadTable.Enabled = true;
                    numericUpDownDlGlobal.Enabled = false;
                    numericUpDownDlPlayer.Enabled = false;
                    textBoxRedirectURL.Visible = false;
                    buttonDlUrlDefault.Visible = false;
                    buttonDlTest.Visible = true;
                    labelDlTest.Text = "";
                    buttonDlPort.Visible = false;
                    break;
                case 3://server
                    numericUpDownDlPort.Enabled = false;
                    textBoxDownloadURL.Enabled = true;
                    checkBoxDownloadTable.Enabled = true;
                    numericUpDownDlGlobal.Enabled = true;
                    numericUpDownDlPlayer.Enabled = true;
                    textBoxRedirectURL.Visible = false;
                    buttonDlUrlDefault.Visible = true;
                    buttonDlTest.Visible = true;
                    labelDlTest.Text = "";
                    buttonDlPort.Visible = true;
                    // In server mode a failed dlTest sets the port button's text to "Apply".
                    if (!dlTest())
                        buttonDlPort.Text = "Apply";
                    break;
            }
        }

        private void checkBoxDownloadTable_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxDownTable_Sate();
        }

        private void checkBoxDownTable_Sate()
        {
            // The download table option is shown in red while it is unchecked.
            if (checkBoxDownloadTable.Checked)
                checkBoxDownloadTable.ForeColor = SystemColors.ControlText;
            else
                checkBoxDownloadTable.ForeColor = Color.Red;
        }

        private void buttonStartClientDemos_Click(object sender, EventArgs e)
        {
            if (!connected)
                return;
            SendCommand("serverStartDemos");
        }

        private void backgroundWorkerTV_DoWork(object sender, DoWorkEventArgs e)
        {
            // Reads 13 TV and repeater cvars one by one, in this fixed order, and returns them as
            // the worker result.
            ArrayList tvSettings = new ArrayList();
            Tools.cvarListItem item = new Tools.cvarListItem();
            item.Cvar = "net_spawnRepeater";
            item.Response = Comunication.GetVar(item.Cvar);
            tvSettings.Add(item);
            item.Cvar = "net_repeaterPort";
            item.Response = Comunication.GetVar(item.Cvar);
            tvSettings.Add(item);
            item.Cvar = "password";
            item.Response = Comunication.GetVar(item.Cvar);
            tvSettings.Add(item);
            item.Cvar = "ri_name";
            item.Response = Comunication.GetVar(item.Cvar);
            tvSettings.Add(item);
            item.Cvar = "ri_maxViewers";
            item.Response = Comunication.GetVar(item.Cvar);
            tvSettings.Add(item);
            item.Cvar = "ri_privateViewers";
            item.Response = Comunication.GetVar(item.Cvar);
            tvSettings.Add(item);
            item.Cvar = "ri_useViewerPass";
            item.Response = Comunication.GetVar(item.Cvar);
            tvSettings.Add(item);
            item.Cvar = "g_viewerPassword";
            item.Response = Comunication.GetVar(item.Cvar);
            tvSettings.Add(item);
            item.Cvar = "g_privateViewerPassword";
            item.Response = Comunication.GetVar(item.Cvar);
            tvSettings.Add(item);
            item.Cvar = "g_repeaterPassword";
            item.Response = Comunication.GetVar(item.Cvar);
            tvSettings.Add(item);
            item.Cvar = "net_clientRepeaterAutoDownload";
            item.Response = Comunication.GetVar(item.Cvar);
            tvSettings.Add(item);
            item.Cvar = "net_clientRepeaterDelay";
            item.Response = Comunication.GetVar(item.Cvar);
            tvSettings.Add(item);
            item.Cvar = "g_noTVChat";
            item.Response = Comunication.GetVar(item.Cvar);
            tvSettings.Add(item);
            e.Result = tvSettings;
        }
    }
}
