/*
 * Pushes the form's server settings to a game server over remote console, switches the active
 * server profile and reconnects, and handles the player, bot and PunkBuster ucon buttons.
 * applySettings first checks the active profile and ipCheck, then sends an echo probe. Only when
 * the echo comes back does it send the settings through SetVar, SetVarText and SetCheatVar,
 * followed by PunkBuster, the bots and the IPAControl panels. The shared cvarError flag is cleared
 * before the batch and read after it, and fastRefresh is true only while the batch runs. Choosing
 * a profile resolves its host, copies it into ServerCfg.activeServerProfile and calls
 * connectServer, which resets the player state; a background worker polls server info and times
 * the query.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Net;
using System.Net.NetworkInformation;
using QuakeWarsPowerAdmin.Properties;
using QuakeWarsPowerAdmin.Serverinfo;
using System.Threading;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;

namespace QuakeWarsPowerAdmin
{
    public partial class FormEasyRemote : Form
    {
        #region Form

        /// <summary>
        /// Sends every setting on the form to the server in a fixed order: profile check, IP check,
        /// echo probe, general cvars, PunkBuster, bots, then the competition and pro panels. The
        /// fast argument only lives in fastRefresh for the length of this call.
        /// </summary>
        private void applySettings(bool fast)
        {
            // A null host, a null rcon password or a port of 0 counts as an incomplete profile,
            // and the method stops before any command is sent or the cursor changes.
            if (ServerCfg.activeServerProfile.HOST == null || ServerCfg.activeServerProfile.Rcon == null || ServerCfg.activeServerProfile.Port == 0)
            {
                MessageBox.Show("Check Server Profile", "QW Power Admin", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            #region CHECK
            // A false result from ipCheck also ends the method before the cursor or any cvar is
            // touched.
            if (!ipCheck())
            {
                return;
            }
            #endregion

            // fastRefresh is reset to false at the end on both the success and the failure branch,
            // so a fast apply never leaks into later calls.
            fastRefresh = fast;

            Cursor = Cursors.WaitCursor;
            // The flag is read after the batch, so clearing it here keeps a failure from an
            // earlier run from being reported again.
            cvarError = false;

            // The probe only passes if the reply contains the echoed text. Any other reply takes
            // the Fail branch, and none of the settings below are sent.
            string ProofServer = SendCommand("echo QWPA Test");
            if (ProofServer.Contains("QWPA Test"))
            {
                #region IMAGE CONNECT
                toolStripStatusLabelImageConnected.ForeColor = Color.Green;
                toolStripStatusLabelImageConnected.Text = "OK";
                toolStripStatusLabelImageConnected.Image = Resources.connect;
                // Forces a repaint so the green status shows before the long run of blocking sends
                // starts.
                tabControlServer.Refresh();
                #endregion

                #region Settings
                // Logging maps to three values. Unchecked sends logFile 0. Checked sets the file
                // name first, then sends logFile 1 when buffering is on and logFile 2 when it is
                // off.
                if (checkBoxLogfile.Checked)
                {
                    this.SetVar("logFileName " + textBoxLogfile.Text);
                    if (checkBoxBufferLog.Checked)
                    {
                        this.SetVar("logFile 1");
                    }
                    else
                    {
                        this.SetVar("logFile 2");
                    }
                }
                else
                {
                    SetVar("logFile 0");
                }
                // The name comes from the servername field, not a text box, and is wrapped in
                // quotes so spaces stay part of one value.
                this.SetVar("si_name \"" + servername + "\"");

                this.SetVar("si_maxplayers " + numericUpDownMaxplayers.Value.ToString());
                this.SetVar("si_minPlayers " + numericUpDownMinPlayers.Value.ToString());
                this.SetVar("si_needPass " + Tools.boolToValue(checkBoxUsePW.Checked));
                // An empty password is sent as an explicit "" so the server clears it. A non-empty
                // password is sent without quotes.
                if (textBoxPass.Text == "")
                {
                    this.SetVar("g_password \"\"");
                }
                else
                {
                    this.SetVar("g_password " + textBoxPass.Text);
                }
                if (textBoxPrivatePass.Text == "")
                {
                    this.SetVar("g_privatePassword \"\"");
                }
                else
                {
                    this.SetVar("g_privatePassword " + textBoxPrivatePass.Text);
                }
                this.SetVar("si_privateClients " + numericUpDownPrivateSlots.Value.ToString());
                // decimal.ToString follows the current culture, so a value such as 20,5 becomes
                // 20.5 before it is sent. Every fractional setting below uses the same Replace.
                this.SetVar("si_timelimit " + numericUpDownTimelimit.Value.ToString().Replace(",", "."));
                this.SetVar("si_pure " + Tools.boolToValue(checkBoxPure.Checked));
                this.SetVar("net_LANServer " + Tools.boolToValue(radioButtonLan.Checked));
                // The selected index is sent as the cvar value, so the combo box items must stay
                // in the order of the server's values.
                this.SetVar("net_serverDownload " + comboBoxServerDownload.SelectedIndex.ToString());
                // The table is only sent when the box is checked. Unchecking it sends nothing and
                // leaves the server's current value in place.
                if (checkBoxDownloadTable.Checked)
                {
                    this.SetVar("net_serverDlTable *");
                }
                this.SetVarText(textBoxDownloadURL, "net_serverDlBaseURL");
                this.SetVarText(textBoxRedirectURL, "si_serverURL");
                this.SetVar("net_httpServerGlobalBW " + numericUpDownDlGlobal.Value.ToString());
                this.SetVar("net_httpServerPlayerBW " + numericUpDownDlPlayer.Value.ToString());

                SetVarText(textBoxTvConnectPassword, "password");
                SetVarText(textBoxTvName, "ri_name");
                this.SetVar("ri_maxViewers " + numericUpDownTvMaxViewer.Value.ToString());
                this.SetVar("ri_privateViewers " + numericUpDownTvPrivateViewer.Value.ToString());
                this.SetVar("ri_useViewerPass " + Tools.boolToValue(checkBoxTvUseViewerPass.Checked));
                this.SetVarText(textBoxTVPassword, "g_viewerPassword");
                SetVarText(textBoxTvPrivatePassword, "g_privateViewerPassword");
                SetVarText(textBoxTvRepeaterPw, "g_repeaterPassword");
                this.SetVar("net_clientRepeaterAutoDownload " + Tools.boolToValue(checkBoxTvAutoDownload.Checked));
                this.SetVar("net_clientRepeaterDelay " + numericUpDownTvDelay.Value.ToString().Replace(",", "."));
                this.SetVar("g_noTVChat " + Tools.boolToValue(checkBoxTvNoChat.Checked));
                this.SetVar("si_teamForceBalance " + Tools.boolToValue(checkBoxAutoteam.Checked));
                this.SetVar("si_spectators " + Tools.boolToValue(checkBoxSpectrators.Checked));
                this.SetVar("g_warmupDamage " + Tools.boolToValue(checkBoxWarmupDamage.Checked));
                this.SetVar("si_teamDamage " + Tools.boolToValue(checkBoxTeamDamage.Checked));
                // The check box is inverted here: a checked proficiency box sends si_noProficiency
                // 0.
                this.SetVar("si_noProficiency " + Tools.boolToValue(!checkBoxProficiency.Checked));
                this.SetVar("g_xpSave " + Tools.boolToValue(checkBoxSaveXP.Checked));
                this.SetVar("si_disableVoting " + Tools.boolToValue(checkBoxDisableVoting.Checked));
                this.SetVar("g_muteSpecs " + Tools.boolToValue(checkBoxMuteSpectators.Checked));
                this.SetVar("si_disableGlobalChat " + Tools.boolToValue(checkBoxDisableGlobalChat.Checked));
                this.SetVar("si_allowLateJoin " + Tools.boolToValue(checkBoxAllowLateJoin.Checked));
                this.SetVar("g_execMapConfigs " + Tools.boolToValue(checkBoxExecMapCfg.Checked));
                this.SetVar("si_gameReviewReadyWait " + Tools.boolToValue(checkBoxReviewReady.Checked));
                this.SetVar("g_allowComplaint_charge " + Tools.boolToValue(checkBoxComplaintCharge.Checked));
                this.SetVar("g_allowComplaint_explosives " + Tools.boolToValue(checkBoxComplaintExplosives.Checked));
                this.SetVar("g_allowComplaint_firesupport " + Tools.boolToValue(checkBoxComplaintFireSupport.Checked));
                this.SetVar("g_allowComplaint_vehicles " + Tools.boolToValue(checkBoxComplaintVehicles.Checked));
                this.SetVar("si_adminStart " + Tools.boolToValue(checkBoxAdminStart.Checked));
                this.SetVar("si_readyPercent " + numericUpDownReadyPercent.Value.ToString());
                this.SetVar("g_autoReadyPercent " + numericUpDownAutoReadyPercent.Value.ToString());
                this.SetVar("g_autoReadyWait " + numericUpDownAutoReadyWait.Value.ToString().Replace(",", "."));
                this.SetVar("g_votePassPercentage " + numericUpDownVotePercent.Value.ToString());
                this.SetVar("g_complaintLimit " + numericUpDownComplaintLimit.Value.ToString());
                this.SetVar("g_complaintGUIDLimit " + numericUpDownUniqueComplaintLimit.Value.ToString());
                this.SetVar("g_maxPlayerWarnings " + numericUpDownWarningLimit.Value.ToString());
                this.SetVar("g_warmup " + numericUpDownWarmupLength.Value.ToString().Replace(",", "."));
                this.SetVar("g_gameReviewPause " + numericUpDownReviewPause.Value.ToString().Replace(",", "."));
                // The review pause is also copied to ircFrm.reviewPause as the raw decimal, with
                // no culture replacement.
                ircFrm.reviewPause = numericUpDownReviewPause.Value;
                this.SetVar("g_timeoutToSpec " + numericUpDownTimeoutToSpec.Value.ToString().Replace(",", "."));
                this.SetVar("g_maxSpectateTime " + numericUpDownMaxSpectateTime.Value.ToString().Replace(",", "."));
                this.SetVar("g_disableGlobalAudio " + Tools.boolToValue(checkBoxDisableVoIP.Checked));
                this.SetVar("g_voteWait " + numericUpDownVoteWait.Value.ToString().Replace(",", "."));
                this.SetVar("g_noRouteMaskDestruction " + Tools.boolToValue(checkBoxMaskDestruction.Checked));
                this.SetVar("g_disableVehicleSpawns " + Tools.boolToValue(checkBoxDisableVehicles.Checked));
                // Stopwatch mode goes through SetCheatVar, while every other setting in this batch
                // uses SetVar.
                this.SetCheatVar("g_stopWatchMode " + Tools.boolToValue(checkBoxStopWatchMode.Checked));
                this.SetVar("g_noRouteConstraintKick " + Tools.boolToValue(checkBoxConstraintKick.Checked));
                this.SetVar("net_serverAllowServerMod " + Tools.boolToValue(checkBoxAllowServerMod.Checked));

                // Free-text fields are wrapped in quotes so multi-word text arrives as a single
                // value.
                this.SetVar("si_motd_1 \"" + textBoxMotd1.Text + "\"");
                this.SetVar("si_motd_2 \"" + textBoxMotd2.Text + "\"");
                this.SetVar("si_motd_3 \"" + textBoxMotd3.Text + "\"");
                this.SetVar("si_motd_4 \"" + textBoxMotd4.Text + "\"");
                this.SetVar("si_email \"" + textBoxEMail.Text + "\"");
                this.SetVar("si_adminname \"" + textBoxAdminName.Text + "\"");
                this.SetVar("si_irc \"" + textBoxIRC.Text + "\"");
                this.SetVar("si_website \"" + textBoxWebsite.Text + "\"");
                #endregion
                // PunkBuster is applied after all general cvars and before the bot settings.
                setPunkbuster();

                #region Bots
                // Enabling bots sends bot_enable 1 and then the panelBots controls through
                // setBots. Disabling bots sends bot_enable 0 and also kicks every bot already on
                // the server.
                if (checkBoxEnableBots.Checked)
                {
                    this.SetVar("bot_enable 1");
                    setBots();
                }
                else
                {
                    this.SetVar("bot_enable 0");
                    this.SendCommand("admin kickAllBots");
                }
                #endregion

                // competitionMod is set in connectServer. Only IPAControls that sit directly
                // inside a GroupBox of panelCompetition on tab index 7 are sent, and each one's
                // ToString result is passed to SetVar as the cvar line.
                if (competitionMod)
                {
                    foreach (Control con in tabControlServer.TabPages[7].Controls["panelCompetition"].Controls)
                    {
                        if (con is GroupBox)
                        {
                            foreach (Control control in con.Controls)
                            {
                                if (control is IPAControl)
                                {
                                    IPAControl ipaContol = control as IPAControl;
                                    //set the changed data
                                    SetVar(ipaContol.ToString());
                                }
                            }
                        }
                    }
                }
                // The pro panel on tab index 8 is walked the same way, gated by whether panelPro
                // is enabled.
                if (panelPro.Enabled)
                {
                    foreach (Control con in tabControlServer.TabPages[8].Controls["panelPro"].Controls)
                    {
                        if (con is GroupBox)
                        {
                            foreach (Control control in con.Controls)
                            {
                                if (control is IPAControl)
                                {
                                    IPAControl ipaContol = control as IPAControl;
                                    //set the changed data
                                    SetVar(ipaContol.ToString());
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // On a failed probe only the status label changes; no setting has been sent.
                toolStripStatusLabelImageConnected.ForeColor = Color.Red;
                toolStripStatusLabelImageConnected.Text = "Fail";
                toolStripStatusLabelImageConnected.Image = Resources.disconnect;
            }
            // Both probe outcomes reach this point, so the cursor is always restored once the
            // early checks have passed.
            Cursor = Cursors.Default;
            fastRefresh = false;
            // The warning is shown after the cursor is restored, and the flag is cleared again
            // after it.
            if (cvarError == true)
            {
                MessageBox.Show("Error in comunication whith server.\nNot all settings applied", "QW Power Admin", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                cvarError = false;
            }
        }

        /// <summary>
        /// Sends a text box as a quoted cvar value. For example, textBoxTvName holding My TV
        /// produces ri_name "My TV", and an empty box produces ri_name "".
        /// </summary>
        private void SetVarText(TextBox textBox, string var)
        {
            if (textBox.Text == "")
            {
                SetVar(var + " \"\"");
            }
            else
            {
                SetVar(var + " \"" + textBox.Text + "\"");
            }
        }

        /// <summary>
        /// Handles a pick from the server drop-down. It selects the first tree node in frmServer
        /// whose text matches, copies the matching profile from ServerCfg.serverList into the
        /// active profile, then reconnects.
        /// </summary>
        private void toolStripSplitButtonServer_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            foreach (TreeNode profile in frmServer.treeViewServer.Nodes)
            {
                if (profile.Text == e.ClickedItem.Text)
                {
                    frmServer.treeViewServer.SelectedNode = profile;
                    break;
                }
            }
            foreach (ServerCfgStruct cfg in ServerCfg.serverList)
            {
                if (cfg.Profile == e.ClickedItem.Text)
                {
                    IPAddress address;
                    string ipAdress = cfg.HOST;
                    // A literal IP address is kept as typed. A host name is resolved through DNS
                    // and its first address is used. A lookup failure shows a message and returns
                    // before connectServer runs.
                    if (!IPAddress.TryParse(cfg.HOST, out address))
                    {
                        try
                        {
                            ipAdress = Dns.GetHostEntry(cfg.HOST).AddressList[0].ToString();
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Check Hostname/IPAdress", "QW Power Admin", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                    }
                    // The resolved address replaces the host name in the active profile, so later
                    // sends go to the IP directly.
                    ServerCfg.activeServerProfile.HOST = ipAdress;
                    ServerCfg.activeServerProfile.Profile = cfg.Profile;
                    ServerCfg.activeServerProfile.Port = cfg.Port;
                    ServerCfg.activeServerProfile.Rcon = cfg.Rcon;
                    break;
                }
            }
            // This is reached even when no profile name matched, in which case the previous active
            // profile is reconnected.
            connectServer();
        }

        /// <summary>
        /// Resets per-server state and reconnects. It creates a new player list, zeroes the ucon
        /// session count, clears the ping history, drops the ucon link, detects competition mode,
        /// refreshes the settings, rebinds the grid to an empty table and clears the TV client
        /// list.
        /// </summary>
        internal void connectServer()
        {
            playerlist = new QuakeWarsPowerAdmin.Serverinfo.Playerlist();
            frmUconControl.sessionFull = 0;
            Tools.gamePingArray.Clear();
            frmUconControl.uconDisconnect();
            try
            {
                //Competition Mode
                competitionMod = (Comunication.GetVar("si_rules") == "sdGameRulesCompetition");
                competitionMod = competitionMod || Comunication.GetVar("fs_game").Contains("ompetition");
            }
            catch (Exception ex) { ErrorMessage(ex.Message); }
            panelCompetition.Enabled = competitionMod;

            refreshSettings();
            // The grid is bound to a DataSet with a single empty Player table, so it shows no rows
            // until the next player update fills it.
            DataSet _DataSet = new DataSet();
            DataTable _playerTable = new DataTable("Player");

            _DataSet.Tables.Add(_playerTable);
            // The old columns are cleared first, as in ShowPlayerList: Mono fails to rebind while a
            // column still sizes itself to its cells.
            dataGridViewPlayer.Columns.Clear();
            dataGridViewPlayer.DataSource = _DataSet;
            listViewTVClients.Clear();
            // uconDisconnect above already dropped the ucon link; the reconnect timer only
            // restarts it when the user setting asks for automatic ucon.
            if (QuakeWarsPowerAdmin.Properties.Settings.Default.AutoConnectUcon)
            {
                frmUconControl.timerUconReconnect.Start();
            }
        }

        #endregion

        #region Control Action

        private void buttonGetRconIP_Click(object sender, EventArgs e)
        {
            // After a profile switch this host is the resolved IP, not the name typed into the
            // profile.
            textBoxPbIp.Text = ServerCfg.activeServerProfile.HOST;
        }

        private void buttonWarnPlayer_Click(object sender, EventArgs e)
        {
            // Column 1 of each selected row holds the player name. Double quotes are stripped so
            // the name can be quoted in the command, e.g. Bob"X is sent as "BobX".
            foreach (DataGridViewRow item in dataGridViewPlayer.SelectedRows)
            {
                SendCommand("admin warn \"" + item.Cells[1].Value.ToString().Replace("\"", "") + "\"");
            }
        }

        private void buttonMakeStrogg_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow item in dataGridViewPlayer.SelectedRows)
            {
                // Same name handling as the warn button, with the team name quoted as a second
                // argument.
                SendCommand("admin setTeam \"" + item.Cells[1].Value.ToString().Replace("\"", "") + "\" \"strogg\"");
            }
        }

        private void buttonMakeGDF_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow item in dataGridViewPlayer.SelectedRows)
            {
                // Same as the Strogg button, moving each selected player to the other team.
                SendCommand("admin setTeam \"" + item.Cells[1].Value.ToString().Replace("\"", "") + "\" \"gdf\"");
            }
        }

        private void buttonEnablePunkbuster_Click(object sender, EventArgs e)
        {
            SendCommand("net_serverPunkbusterEnabled 1");
            // The 200 ms pause gives the server time to switch PunkBuster on before getPunkbuster
            // reads its state; it blocks the UI thread.
            Thread.Sleep(200);
            getPunkbuster();
        }

        private void buttonStartMatch_Click(object sender, EventArgs e)
        {
            if (!connected)
            {
                return;
            }
            SendCommand("admin startMatch");
            Thread.Sleep(100);
            // The flag asks the worker for a player list update. If the worker is already running,
            // no second run is started here; only the flag is set.
            boolUpdatePlayerList = true;
            if (!backgroundWorkerPlayerUpdate.IsBusy)
            {
                backgroundWorkerPlayerUpdate.RunWorkerAsync();
            }
        }

        #endregion //CONTROL ACTIONS

        private void buttonGroup_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow item in dataGridViewPlayer.SelectedRows)
            {
                // Each selected player's quote-stripped name is sent with the group name from
                // comboBoxGroup, both quoted.
                SendCommand("admin changeUserGroup \"" + item.Cells[1].Value.ToString().Replace("\"", "") + "\"  \"" + comboBoxGroup.Text + "\"");
            }
        }

        /// <summary>
        /// Shows or hides the bot panel. When connected, the current bot values are read in the
        /// background unless that worker is already busy. When disconnected, the three skill combos
        /// fall back to their first entries.
        /// </summary>
        private void checkBoxEnableBots_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxEnableBots.Checked == true)
            {
                panelBots.Visible = true;
                if (connected)
                {
                    if (!backgroundWorkerRefreshBots.IsBusy)
                    {
                        backgroundWorkerRefreshBots.RunWorkerAsync();
                    }
                }
                else
                {
                    //Disconnected use same values as connected =)
                    comboBoxBotTacticalSkill.SelectedIndex = 0;
                    comboBoxBotWeaponSkill.SelectedIndex = 0;
                    comboBoxBotSkill.SelectedIndex = 0;
                }
            }
            else
            {
                panelBots.Visible = false;
            }
        }

        /// <summary>
        /// Sends only the IPAControls that are direct children of panelBots on tab index 2. Each
        /// control's ToString gives the cvar line for SetVar.
        /// </summary>
        private void setBots()
        {
            foreach (Control con in tabControlServer.TabPages[2].Controls["panelBots"].Controls)
            {
                if (con is IPAControl)
                {
                    IPAControl ipaContol = con as IPAControl;
                    //set the changed data
                    SetVar(ipaContol.ToString());
                }
            }
        }

        private void buttonActivateUcon_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Enable Punkbuster ucon beta support? \nLeave this off, if you don't know what it is.\nTo disable it delete pbucon.use in pb folder.", "QW Power Admin", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.Cursor = Cursors.WaitCursor;
                // Writing pbucon.use and restarting PunkBuster come before the 20-second pause.
                // The pause runs on the UI thread, so the form is unresponsive until getPunkbuster
                // re-reads the state.
                SendCommand("pb_sv_writecfg pbucon.use");
                SendCommand("pb_sv_restart");
                Thread.Sleep(20000);
                getPunkbuster();
                this.Cursor = Cursors.Default;
            }
        }

        private void buttonUconRemove_Click(object sender, EventArgs e)
        {
            // The selected slots are taken first and deleted from the last one, as the server
            // renumbers the entries after each deletion; the list is re-read once at the end.
            var slots = new System.Collections.Generic.List<string>();
            foreach (var item in listViewUCon.SelectedIndices)
            {
                // Insert at position 0 reverses the selection order, so selecting rows 1 and 3
                // deletes row 3's slot first. The item text is the server's slot number, not the
                // list index.
                slots.Insert(0, listViewUCon.Items[(int)item].Text);
            }
            foreach (var slot in slots)
            {
                SendCommand("pb_sv_ucondel " + slot);
            }
            getUcon();
        }

        private void buttonUconClear_Click(object sender, EventArgs e)
        {
            // Removes every ucon entry, then re-reads the list so the view matches the server.
            SendCommand("pb_sv_UconEmpty");
            getUcon();
        }

        /// <summary>
        /// Opens the ucon dialog with blank fields; edit = -1 tells uconAddEdit to add a new entry
        /// without deleting one.
        /// </summary>
        private void buttonUconNew_Click(object sender, EventArgs e)
        {
            uconFrm.Show();
            uconFrm.numericUpDownUconType.Value = 0;
            uconFrm.textBoxUconMask.Text = String.Empty;
            uconFrm.textBoxUconName.Text = String.Empty;
            uconFrm.textBoxUconPassword.Text = String.Empty;
            uconFrm.edit = -1;
        }

        private void buttonUconEdit_Click(object sender, EventArgs e)
        {
            if (listViewUCon.SelectedItems.Count != 0)
            {
                uconFrm.Show();
                // Subitems 1, 2 and 3 hold type, mask and name. The password is left blank because
                // it is not listed. Both Parse calls throw if the cells are not numeric.
                uconFrm.numericUpDownUconType.Value = Decimal.Parse(listViewUCon.SelectedItems[0].SubItems[1].Text);
                uconFrm.textBoxUconMask.Text = listViewUCon.SelectedItems[0].SubItems[2].Text;
                uconFrm.textBoxUconName.Text = listViewUCon.SelectedItems[0].SubItems[3].Text;
                uconFrm.textBoxUconPassword.Text = String.Empty;
                // The slot number from the item text is stored so uconAddEdit deletes this entry
                // before re-adding it.
                uconFrm.edit = Int32.Parse(listViewUCon.SelectedItems[0].Text);
            }
        }

        /// <summary>
        /// Saves the ucon dialog. An edit first deletes the old slot, then adds type, mask, name
        /// and password as space-separated arguments, e.g. edit 2 sends pb_sv_ucondel 2 followed by
        /// pb_sv_uconadd 1 mask name pass. An edited entry is therefore re-added rather than
        /// changed in place.
        /// </summary>
        public void uconAddEdit()
        {
            int edit = uconFrm.edit;
            if (uconFrm.edit != -1)
            {
                SendCommand("pb_sv_ucondel " + edit);
            }
            SendCommand("pb_sv_uconadd "
                + uconFrm.numericUpDownUconType.Value + " "
                + uconFrm.textBoxUconMask.Text + " "
                + uconFrm.textBoxUconName.Text + " "
                + uconFrm.textBoxUconPassword.Text);
            getUcon();
        }

        /// <summary>
        /// After confirmation, sets up ucon streaming and automatic ban-list updates for an
        /// external service. It enables ucon if needed, sizes the session limit, adds fixed
        /// entries, turns on ban updates and writes the PunkBuster config.
        /// </summary>
        private void buttonUconGgc_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("You really want to support Gemeinsam gegen Cheater?\nI cant give any warranty or support. \nThis only activates streaming and ban list update at your server.\nYou have to register on there website and add your server.\nwww.gemeinsam-gegen-cheater.de", "QW Power Admin", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.Cursor = Cursors.WaitCursor;
                // While the activate button is visible, this runs the same pbucon.use write,
                // restart and 20-second wait as buttonActivateUcon_Click before adding entries.
                if (buttonActivateUcon.Visible)
                {
                    SendCommand("pb_sv_writecfg pbucon.use");
                    SendCommand("pb_sv_restart");
                    Thread.Sleep(20000);
                }
                // The session limit is the current entry count plus 5, capped at 10. For example,
                // 3 entries give 8, and 7 entries give 12, which is capped to 10.
                int sessionsize = listViewUCon.Items.Count + 5;
                if (sessionsize > 10)
                {
                    sessionsize = 10;
                }
                SendCommand("pb_sv_USessionLimit " + sessionsize);

                // Four fixed entries of type 1 are added in a row, each with the same password
                // argument.
                SendCommand("pb_sv_uconadd 1 87.106.128.186 ggc_87.106.128.186 etqw");
                SendCommand("pb_sv_uconadd 1 85.214.107.154 ggc_85.214.107.154 etqw");
                SendCommand("pb_sv_uconadd 1 85.214.107.155 ggc_85.214.107.155 etqw");
                SendCommand("pb_sv_uconadd 1 85.214.107.156 ggc_85.214.107.156 etqw");
                SendCommand("pb_sv_AutoUpdBan 1");
                // The config is written after the entries and ban updates, so they are kept across
                // a PunkBuster restart.
                SendCommand("pb_sv_writecfg");
                Thread.Sleep(50);
                getPunkbuster();
                this.Cursor = Cursors.Default;
            }
        }

        private void buttonPbRestart_Click(object sender, EventArgs e)
        {
            // The restart is sent through SetVar rather than SendCommand, unlike the other
            // PunkBuster buttons.
            SetVar("PB_SV_Restart");
        }

        private void buttonMutePlayer_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow item in dataGridViewPlayer.SelectedRows)
            {
                // Each selected player is muted by quote-stripped name, and the player list is
                // then refreshed synchronously on the UI thread.
                SendCommand("admin playerMute \"" + item.Cells[1].Value.ToString().Replace("\"", "") + "\" on");
            }
            updatePlayerList();
        }

        private void buttonPbScreenAll_Click(object sender, EventArgs e)
        {
            SendCommand("PB_SV_GetSs");
        }

        private void checkBoxDisableVoting_CheckedChanged(object sender, EventArgs e)
        {
            labelVotePercent.Enabled = !checkBoxDisableVoting.Checked;
            numericUpDownVotePercent.Enabled = !checkBoxDisableVoting.Checked;
        }

        /// <summary>
        /// Manual bot mode disables the minimum-bots field and sets it to -1. When connected, it
        /// also sends bot_enable 1 and bot_minClients -1 right away. Unchecking re-enables the
        /// field but does not restore its value.
        /// </summary>
        private void checkBoxBotsManual_CheckedChanged(object sender, EventArgs e)
        {
            labelBotMin.Enabled = !checkBoxBotsManual.Checked;
            numericUpDownBots.Enabled = !checkBoxBotsManual.Checked;
            if (checkBoxBotsManual.Checked)
            {
                numericUpDownBots.Value = -1;
                if (connected)
                {
                    SendCommand("bot_enable 1");
                    SendCommand("bot_minClients -1");
                }
            }
            // The add-bot panel is usable only in manual mode.
            panelBotsAdd.Enabled = checkBoxBotsManual.Checked;
        }

        private void buttonKickAllBots_Click(object sender, EventArgs e)
        {
            if (connected)
            {
                SendCommand("admin kickAllBots");
            }
        }

        private void comboBoxBotRace_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is GDF and any other index gets the Strogg classes. Both branches select the
            // first class, so addbot always has a class name after a race change.
            if (comboBoxBotRace.SelectedIndex == 0)//GDF
            {
                comboBoxBotClass.Items.Clear();
                comboBoxBotClass.Items.Add("soldier");
                comboBoxBotClass.Items.Add("medic");
                comboBoxBotClass.Items.Add("engineer");
                comboBoxBotClass.Items.Add("fieldops");
                comboBoxBotClass.Items.Add("covertops");
                comboBoxBotClass.SelectedIndex = 0;
            }
            else//Strogg
            {
                comboBoxBotClass.Items.Clear();
                comboBoxBotClass.Items.Add("aggressor");
                comboBoxBotClass.Items.Add("technician");
                comboBoxBotClass.Items.Add("constructor");
                comboBoxBotClass.Items.Add("oppressor");
                comboBoxBotClass.Items.Add("infiltrator");
                comboBoxBotClass.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Turns a ping result into a round-trip time in milliseconds and a colour. Cancellation,
        /// an error, a timeout or a time above 1000 ms give 1001 and red; for example 250 ms stays
        /// 250 in black, while 1200 ms becomes 1001 in red. The Ping sender is disposed on every
        /// path.
        /// </summary>
        public void PingCompletedCallback(object sender, PingCompletedEventArgs e)
        {
            string ip = String.Empty;

            int ret = 0;
            Color color = Color.Black;
            PingReply reply = e.Reply;
            // A missing reply ends the handler early; the Ping object is disposed first.
            if (reply == null)
            {
                ((Ping)sender).Dispose();
                return;
            }

            if (e.Cancelled == true)
            {
                ret = 1001;
                color = Color.Red;
            }

            else if (e.Error != null)
            {
                e.Error.ToString();
                ret = 1001;
                color = Color.Red;
            }

            else if (reply.Status == IPStatus.TimedOut)
            {
                reply.Status.ToString();
                ret = 1001;
                color = Color.Red;
            }
            else
            {
                ret = (int)reply.RoundtripTime;
                if (ret > 1000)
                {
                    color = Color.Red;
                    ret = 1001;
                }
            }

            ((Ping)sender).Dispose();
        }

        private void buttonAddBot_Click(object sender, EventArgs e)
        {
            if (connected)
            {
                // The race and class are sent as the visible combo box texts, so they must match
                // names the server accepts.
                SendCommand("admin addbot " + comboBoxBotRace.Text + " " + comboBoxBotClass.Text);
            }
        }

        private void buttonUpdatePlayers_Click(object sender, EventArgs e)
        {
            // Same update request as the one at the end of buttonStartMatch_Click, without sending
            // a command first.
            boolUpdatePlayerList = true;
            if (!backgroundWorkerPlayerUpdate.IsBusy)
            {
                backgroundWorkerPlayerUpdate.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Runs on the worker thread with its own Comunication, aimed at the active profile's host
        /// and port. It times the server info query, keeps g_nextMap cached between runs, and hands
        /// everything to the completion handler through e.Result.
        /// </summary>
        private void backgroundWorkerPlayerUpdate_DoWork(object sender, DoWorkEventArgs e)
        {
            Comunication com = new Comunication();
            com.HOST = ServerCfg.activeServerProfile.HOST;
            com.port = ServerCfg.activeServerProfile.Port;
            UpdateArgs args = new UpdateArgs();
            Stopwatch sw = new Stopwatch();
            sw.Start();
            // The user setting chooses between the plain and the extended server info query.
            if (QuakeWarsPowerAdmin.Properties.Settings.Default.SimplePlayerList)
            {
                args.serverInfo = com.getServerInfo();
            }
            else
            {
                args.serverInfo = com.getExtServerInfo();
            }
            sw.Stop();
            // The elapsed time covers the whole query, including parsing, not just network
            // transit.
            args.ping = sw.ElapsedMilliseconds;
            if (args.serverInfo == null)
            {
                // A null server info is reported with the same 1001 ms value that
                // PingCompletedCallback uses for an unreachable server.
                args.ping = 1001;
            }
            // g_nextMap is only queried when updateNextMap is set, and the flag is cleared right
            // after. Other runs reuse the cached nextMap, so each request costs one extra query.
            if (updateNextMap)
            {
                args.nextMap = Comunication.GetVar("g_nextMap");
                nextMap = args.nextMap;
                updateNextMap = false;
            }
            else
            {
                args.nextMap = nextMap;
            }
            e.Result = args;
        }
    }
}
