/*
 * Turns each server query result into the main window's status: ping, title, map, rules, game
 * state, time left, next map and player counts. backgroundWorkerPlayerUpdate_RunWorkerCompleted
 * reads a raw info buffer as ASCII key/NUL/value text plus trailing bytes at fixed offsets from
 * its end. It hands the player section to Serverinfo.QueryDecode and calls updatePlayerListView,
 * while ShowPlayerList rebuilds the grid from the shared playerlist. The shared timeleft field is
 * set from the buffer and counted down by showTimeleft, and ircFrm receives the map, rules, state,
 * time and player count. A timer tick starts the player-update worker, and the cvar workers query
 * server settings on a worker thread, with the bot worker applying them to controls when it
 * completes.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO.Compression;
using System.Text;
using System.Diagnostics;
using System.Threading;
using Meebey.SmartIrc4net;

namespace QuakeWarsPowerAdmin
{
    /// <summary>
    /// The main window
    /// </summary>
    public partial class FormEasyRemote : Form
    {
        #region Player List


        /// <summary>
        /// Update the player list
        /// </summary>
        private void backgroundWorkerPlayerUpdate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // e.Result is the UpdateArgs built by the worker: raw serverInfo bytes, the
                // measured ping and the nextMap text. data may be null while the ping is still
                // set, so the ping is handled first.
                UpdateArgs ua = ((UpdateArgs)(e.Result));
                byte[] data = ua.serverInfo;

                // Dirty Ping
                if (ua.ping < 1001)
                {
                    // Values up to 1000 count as a real reply and are shown with the figure from
                    // Tools.averageGamePing. For example, a ping of 85 gives "Ping 85 ø " followed
                    // by that figure.
                    currentGamePing = (int)ua.ping;
                    toolStripStatusLabelPing.Text = "Ping " + currentGamePing.ToString() + " ø " + Tools.averageGamePing(currentGamePing);
                }
                else
                {
                    // Anything above 1000 is capped at 1000 before being passed on. The label then
                    // says the server is down when the returned average is exactly 1000, and says
                    // timeout otherwise.
                    currentGamePing = 1000;
                    if (Tools.averageGamePing(currentGamePing) == 1000)
                        toolStripStatusLabelPing.Text = "Ping Game Server down";
                    else
                        toolStripStatusLabelPing.Text = "Ping timeout";
                }

                // drawPings runs before the null check, so the ping display is refreshed even when
                // no server info came back.
                drawPings();

                if (data == null)
                    return;

                // Encoding.ASCII gives one char per byte, so an index found in this string is also
                // the matching offset into data.
                string dataAsString = Encoding.ASCII.GetString(data);

                // A server counts as TV when either TV-only key appears anywhere in the info text.
                // Several byte offsets below shift on this flag.
                playerlist.TV = dataAsString.Contains("ri_origName") || dataAsString.Contains("ri_maxViewers");

                int endBuffer = 0;
                #region Find buffer end

                // endBuffer becomes the largest index of the three keys and is handed to the
                // decoder. A missing key returns -1 and never beats the starting 0, so endBuffer
                // stays 0 when none are found.
                foreach (string s in new string[] { ".entities", "si_map", "si_antiLag" })
                {
                    int indexOf = dataAsString.IndexOf(s);
                    if (indexOf > endBuffer)
                        endBuffer = indexOf;
                }
                #endregion

                int bufferSize = 0;

                #region Read Player List

                // In simple mode, the trailing fields are measured from the full buffer length.
                // The extended decoder instead returns the length that the trailing reads below
                // use.
                if (Properties.Settings.Default.SimplePlayerList)
                {
                    Serverinfo.QueryDecode.playerListUpdate(data, playerlist, endBuffer);
                    bufferSize = data.Length;
                }
                else
                    bufferSize = Serverinfo.QueryDecode.playerListUpdateExt(data, playerlist, endBuffer);

                // On TV servers the trailing fields sit 7 bytes earlier, so every data[bufferSize
                // - n] read below depends on this adjustment.
                if (playerlist.TV)
                    bufferSize = bufferSize - 7;

                // updatePlayerListView is called before any map parsing, so the player view is
                // updated even if a later Substring throws into the catch block.
                updatePlayerListView();

                #endregion
                #region Update the current and next map information
                // Each value follows its key and one NUL. The +12 skips "si_campaign" (11 chars)
                // plus that NUL, and the length runs to the next NUL. "campaign_x" becomes "x"
                // once the prefix is dropped.
                int campaignStart = dataAsString.IndexOf("si_campaign") + 12;
                int campaignEnd = dataAsString.IndexOf("\x00", campaignStart) - campaignStart;
                string campaign = dataAsString.Substring(campaignStart, campaignEnd).Replace("campaign_", "");
                string mapNext = string.Empty;

                // servername
                int tempStart = dataAsString.IndexOf("si_name") + 8;
                // The same key/NUL layout applies here: "si_name" is 7 chars, so +8 lands on the
                // first char of the server name.
                int tempEnd = (dataAsString.IndexOf("\0", tempStart) - tempStart);
                String title = (dataAsString.Substring(tempStart, tempEnd));
                int index;
                // Colour codes are a '^' plus one following character, and each pair is removed in
                // turn. For example, "^1Red^7Srv" becomes "RedSrv"; a lone '^' at the end goes alone.
                do
                {
                	index = title.IndexOf('^');
                	if(index != -1)
                		title = title.Remove(index, Math.Min(2, title.Length - index));	
                }
                while(index != -1);
                
               	// The title shows the colour-free server name, with a TV suffix when the TV keys
               	// were found.
               	this.Text = "QuakeWars Power Admin - " + title;
               	if (playerlist.TV)
               		this.Text = this.Text + " - TV Server";

                // map
                tempStart = dataAsString.IndexOf("si_map") + 7;
                // "si_map" plus its NUL is 7 chars. tempStart and tempEnd are kept for the
                // current-map text built further down.
                tempEnd = (dataAsString.IndexOf("\0", tempStart) - tempStart);

                //gameRules
                int tempStart2 = dataAsString.IndexOf("si_rules") + 9;
                int tempEnd2 = (dataAsString.IndexOf("\0", tempStart2) - tempStart2);
                // The value after "si_rules" loses its "sdGameRules" prefix, so
                // "sdGameRulesStopWatch" becomes "StopWatch". Later comparisons use these short
                // names.
                string gameRules = dataAsString.Substring(tempStart2, tempEnd2).Replace("sdGameRules", "");
                
                // Only the exact name "Competition" enables the competition panel. Any other rule
                // set disables it.
                competitionMod = gameRules == "Competition";
                panelCompetition.Enabled = competitionMod;
                #endregion

                #region Update the gameState
                // The third byte from the end of the used buffer holds game-state flags, decoded
                // further down.
                int typeProperties = data[bufferSize - 3];

				// The last byte of the used buffer is the count of waiting players.
				playerlist.PlayerWaiting = data[bufferSize - 1];

				if (playerlist.TV)
				{
					// The viewer count is read as two bytes starting at bufferSize - 1, in the
					// machine's byte order, as BitConverter.ToInt16 reads them.
					if (Properties.Settings.Default.SimplePlayerList)
						playerlist.ConnectedTVClients = BitConverter.ToInt16(data, bufferSize - 1);
					else 
						playerlist.ConnectedTVClients = BitConverter.ToInt16(data, bufferSize - 1) ;
					
				}
				if (playerlist.TV)
                    labelTvClients.Text = playerlist.ConnectedTVClients + " Viewer";
                else
                    labelTvClients.Text = string.Empty;
                
                #region Read ProData
                    
            	string typeString = string.Empty;
                // Stopwatch games get a round marker that starts as "(A)" and becomes "(B)" when
                // the 16 flag is set.
                if (gameRules == "StopWatch")
                    gameRules += " (A)";

                // Flags are peeled off from the high end. For example, 18 matches 16 and becomes
                // 2, giving "(B)". Then 2/4 is 0, 2/2 is 1 (Running), and the remaining 0 is not
                // Warmup. Each test only matches when the value is below twice its flag, so 16
                // matches only for values 16 to 31.
                if (typeProperties / 16 == 1)
                {
                    typeProperties -= 16;
                    gameRules = gameRules.Replace("(A)", "(B)");
                }

                if (typeProperties / 4 == 1)
                {
                    typeProperties -= 4;
                    // Each later match is put in front of what is already there, so value 6 yields
                    // "State           Running State           Review ".
                    typeString = "State           Review " + typeString;
                }

                if (typeProperties / 2 == 1)
                {
                    typeProperties -= 2;
                    typeString = "State           Running " + typeString;
                }

                if (typeProperties == 1)
                    typeString = "State           Warmup " + typeString;
                #endregion

                // The IRC form gets the states without the padded prefix or trailing space. For
                // example, "State           Warmup " becomes "Warmup", and the 6 example becomes
                // "Running Review".
                ircFrm.state = typeString.Replace("State           ", "").Trim();

                labelMapGameState.Text = typeString;
                #endregion

                #region Update Timeleft
                // The raw map value loses its folder and extension, so "maps/valley.entities"
                // becomes "valley". The same stripping is repeated for ircFrm.map.
                string mapCurrent = dataAsString.Substring(tempStart, tempEnd).Replace("maps/", "").Replace(".entities", "");
                labelMapCurrent.Text = "Map            " + mapCurrent;
                ircFrm.map = dataAsString.Substring(tempStart, tempEnd).Replace("maps/", "").Replace(".entities", "");
                labelMapRule.Text = "Rules         " + gameRules;

                // Stopping and then starting again after setting Interval makes the new interval
                // count from now rather than from the previous tick.
                timerTimeleft.Stop();
                // Four bytes starting seven from the end form a little-endian 32-bit time in
                // milliseconds. For example, bytes 16, 39, 0, 0 give 16 + 39*256 = 10000, which is
                // 10 seconds.
                timeleft = (data[bufferSize - 7] + data[bufferSize - 6] * 256 +
                        + data[bufferSize - 5] * 256 * 256 + data[bufferSize - 4] * 256 * 256 *256);

                #region Set the timer interval
                // The first tick lands on the next whole-second boundary. For example, 125300 ms
                // gives 300 + 1 = 301. An exact multiple such as 10000 gives 1, and the +1 keeps
                // Interval above zero, which Timer requires.
                timerTimeleft.Interval = timeleft % 1000 + 1;
                #endregion

                timerTimeleft.Start();

                #region Update next map
                // nextMap is command text, not NUL-separated. A next map is only taken from it
                // when it contains spawnServer, compared without regard to case.
                mapNext = ua.nextMap;

                if (mapNext.IndexOf("spawnServer", StringComparison.CurrentCultureIgnoreCase) != -1)
                {
                    // The +12 skips "spawnServer" (11 chars) and one separator. The map runs up to
                    // the next ';', or to the end of the text if there is none.
                    tempStart = mapNext.IndexOf("spawnServer", StringComparison.CurrentCultureIgnoreCase) + 12;
                    
                    int mapEnd = mapNext.IndexOf(";", tempStart);
                    if (mapEnd != -1)
                    {
                        mapNext = mapNext.Substring(tempStart, mapEnd - tempStart);
                    }
                    else
                    {
                        mapNext = mapNext.Substring(tempStart);
                    }	

                    // The next rules are read from "si_rules " up to the following ';'. For
                    // example, "si_rules sdGameRulesObjective; spawnServer maps/refinery.entities"
                    // gives rules "Objective" and the label "Next Map   refinery".
                    tempStart2 =
                        ua.nextMap.IndexOf("si_rules", StringComparison.CurrentCultureIgnoreCase) + 9;
                    int tempEnd3 = ua.nextMap.IndexOf(";", tempStart2);
                    string nextGameRules = ua.nextMap.Substring(tempStart2, tempEnd3 - tempStart2).Replace(
                        "sdGameRules", "");

                    if (nextGameRules == "Campaign")
                        labelMapNext.Text = "Next Cpn   " + mapNext.Replace("maps/", "").Replace(".entities", "").Replace("campaign_", "");
                    else
                        labelMapNext.Text = ("Next Map   " + mapNext.Replace("maps/", "").Replace(".entities", "")).Replace("Map   campaign_", "Cpn    ");
                  
                }
                else
                    if (gameRules == "Campaign")
                        labelMapNext.Text = "Next Cpn   " + campaign;
                    else
                        labelMapNext.Text = "Next Map   " + labelMapCurrent.Text.Replace("Map            ", "");

                // The campaign label is only filled for campaign games and is cleared otherwise.
                if (gameRules == "Campaign")
                    labelMapCampaign.Text = "Campaign " + campaign;
                else
                    labelMapCampaign.Text = string.Empty;

                // The IRC form gets the stopwatch round in words: "(A)" becomes "Round 1" and
                // "(B)" becomes "Round 2".
                ircFrm.rules = gameRules.Replace("(A)", "Round 1").Replace("(B)", "Round 2");

                // While minimized, the title is shortened to the row count, map and timeleftText.
                // timeleftText holds the value set by the last showTimeleft call, not the time
                // just read.
                if (this.WindowState == FormWindowState.Minimized)
                    this.Text = "QWPA " + dataGridViewPlayer.Rows.Count + " " + mapCurrent + " " + timeleftText;

                // The IRC player count is the number of grid rows, which comes from the player
                // view update above.
                ircFrm.playerCount = dataGridViewPlayer.Rows.Count;

                #endregion
                #endregion

                #region Update Player Count
                // The summary grows step by step, for example "12 Player (2 Bots) / 1 waiting  6
                // GDF 5 Strogg 1 Spectators". The waiting part is left out on TV servers, and the
                // team counts are only added in extended mode.
                string playerSummary = playerlist.PlayerOnServer + " Player";
                
                if (playerlist.BotsOnServer != 0)
	                playerSummary = playerSummary + " (" +  playerlist.BotsOnServer + " Bots)";

                if (!playerlist.TV && playerlist.PlayerWaiting != 0)
					playerSummary = playerSummary + " / " +  playerlist.PlayerWaiting + " waiting";
				
				if (!Properties.Settings.Default.SimplePlayerList)
					playerSummary = playerSummary + "  " + playerlist.GDF + " GDF " + playerlist.Strogg + " Strogg " + playerlist.Spectators + " Spectators";

                labelPlayerCount.Text = playerSummary;

                // The status bar only repeats the summary while the tab at index 3 is selected.
                if (tabControlServer.SelectedIndex == 3)
                    toolStripStatusLabelHelp.Text = playerSummary;
				// On a TV server the label turns green and the enable button is switched off.
				// Nothing here switches them back for a non-TV server.
				if (playerlist.TV)
				{
					labelETQWTV.Text = "ETQW:TV server";
					labelETQWTV.ForeColor = Color.Green;
					buttonTvEnable.Enabled = false;
				}
                #endregion
            }
            catch (Exception ex)
            {
                // Any failure shows only the message text. Labels and fields already updated
                // before the throw keep their new values.
                ErrorMessage(ex.Message);
            }
        }

        private void ShowPlayerList(int topItem)
        {
            // The alternating-row style is reset on every rebuild, so a change to the
            // PlayerListAltRows setting shows on the next call.
            if (Properties.Settings.Default.PlayerListAltRows)
                dataGridViewPlayer.AlternatingRowsDefaultCellStyle = new DataGridViewCellStyle() { BackColor = SystemColors.Control };
            else
                dataGridViewPlayer.AlternatingRowsDefaultCellStyle = new DataGridViewCellStyle();

            // The selection is remembered by the text in Cells[1], the Name column, because the
            // rows are rebuilt and rebound below.
            var selectedNames = new List<string>();
            foreach (DataGridViewRow row in dataGridViewPlayer.SelectedRows)
                selectedNames.Add(row.Cells[1].Value.ToString());

            // A sort column of "#" means the order is kept as stored, so Sort is skipped.
            if (playerlist.SortColumn != "#")
                playerlist.Sort();

            DataSet dataSet = new DataSet();
            DataTable dataTable = new System.Data.DataTable("Player");

            #region Create the player list column

            // Extended mode adds Team, XP, Kills and Death. Both branches append the same eight
            // global-stats columns when GlobalStats is on.
            if (!Properties.Settings.Default.SimplePlayerList)
            {

                dataTable.Columns.Add("#");

                dataTable.Columns.Add("Name");

                dataTable.Columns.Add("Ping");

                dataTable.Columns.Add("Team");

                dataTable.Columns.Add("Type");

                dataTable.Columns.Add("XP");

                dataTable.Columns.Add("Kills");

                dataTable.Columns.Add("Death");

                if (Properties.Settings.Default.GlobalStats)
                {

                    dataTable.Columns.Add("Military Rank");

                    dataTable.Columns.Add("Rank #");

                    dataTable.Columns.Add("Total XP");

                    dataTable.Columns.Add("Total Kills");

                    dataTable.Columns.Add("Kill/Death");

                    dataTable.Columns.Add("Kills/Min");

                    dataTable.Columns.Add("Accuracy");

                    dataTable.Columns.Add("Clan");
                }

                dataTable.Rows.Clear();
                var count = 0;

                #endregion

                #region add the player list row
                // Entries with Number 0 are skipped, and count numbers the shown rows
                // consecutively. For example, Numbers 0, 5 and 9 appear as rows 1 and 2, so "#" is
                // the row position rather than Number.
                for (var i = 0; i < playerlist.Count; i++)
                {
                    if (playerlist[i].Number == 0)
                        continue;

                    DataRow dr = dataTable.NewRow();
                    count++;

                    if (Properties.Settings.Default.GlobalStats)
                    {
                        // ItemArray values must follow the column order added above. Adding or
                        // moving a column means changing both lists together.
                        dr.ItemArray = new object[] {
                            count, 
                            playerlist.GetCompleteName(playerlist[i].Name), 
                            playerlist[i].Ping,
							playerlist[i].Team, 
                            playerlist[i].Type, 
                            Math.Truncate(playerlist[i].XP),
                            playerlist[i].Kills,
                            playerlist[i].Deaths, 
                            playerlist[i].StatsMilit, 
                            playerlist[i].StatsRank,
							Math.Truncate(playerlist[i].StatsXP),
                            playerlist[i].StatsKills, 
                            Math.Round(playerlist[i].StatsRatio, 3), 
                            Math.Round(playerlist[i].StatsKillsPerMin, 3), 
                            Math.Truncate(playerlist[i].StatsAccuracy) + "%",
                            Tools.GetColorFreeName(playerlist[i].StatsClan)
                        };
                    }
                    else
                    {
                        // Without global stats, only the eight extended-mode columns are filled,
                        // in their declared order.
                        dr.ItemArray = new object[] {
                            count, 
                            playerlist.GetCompleteName(playerlist[i].Name), 
                            playerlist[i].Ping,
							playerlist[i].Team, 
                            playerlist[i].Type, 
                            Math.Truncate(playerlist[i].XP),
                            playerlist[i].Kills,
                            playerlist[i].Deaths
                        };
                    }
                    dataTable.Rows.Add(dr);
                }
                #endregion
            }
            else
            {

                dataTable.Columns.Add("#");

                dataTable.Columns.Add("Name");

                dataTable.Columns.Add("Ping");

                dataTable.Columns.Add("Type");

                if (Properties.Settings.Default.GlobalStats)
                {

                    dataTable.Columns.Add("Military Rank");

                    dataTable.Columns.Add("Rank #");

                    dataTable.Columns.Add("Total XP");

                    dataTable.Columns.Add("Total Kills");

                    dataTable.Columns.Add("Kill/Death");

                    dataTable.Columns.Add("Kills/Min");

                    dataTable.Columns.Add("Accuracy");

                    dataTable.Columns.Add("Clan");
                }

                var count = 0;

                for (var i = 0; i < playerlist.Count; i++)
                {
                    if (playerlist[i].Number == 0)
                        continue;

                    DataRow dr = dataTable.NewRow();
                    count++;

                    if (Properties.Settings.Default.GlobalStats)
                    {
                        // Simple mode has no team, XP, kills or deaths, so the stats come straight
                        // after Type.
                        dr.ItemArray = new object[]{
                            count,
                            playerlist.GetCompleteName(playerlist[i].Name),
                            playerlist[i].Ping,
                            playerlist[i].Type,
							playerlist[i].StatsMilit,
                            playerlist[i].StatsRank,
                            Math.Truncate(playerlist[i].StatsXP),
                            playerlist[i].StatsKills,
                            Math.Round(playerlist[i].StatsRatio, 3),
                            Math.Round(playerlist[i].StatsKillsPerMin, 3),
                            Math.Truncate(playerlist[i].StatsAccuracy) + "%",
                            Tools.GetColorFreeName(playerlist[i].StatsClan)
                        };
                    }
                    else
                    {
                        dr.ItemArray = new object[]{
                            count,
                            playerlist.GetCompleteName(playerlist[i].Name),
                            playerlist[i].Ping,
                            playerlist[i].Type
                        };
                    }
                    dataTable.Rows.Add(dr);
                }
            }

            // Clearing the columns drops the endCol filler and the bound columns from the previous
            // call before the new DataSet is bound.
            dataGridViewPlayer.Columns.Clear();
            dataSet.Tables.Add(dataTable);
            // Mono rebinds a grid when its handle is created (the tab's first showing) and then puts the
            // bound columns after endCol; the handle is made before binding so Cells[1] stays the name.
            IntPtr gridHandle = dataGridViewPlayer.Handle;
            dataGridViewPlayer.DataSource = dataSet;
            // Mono clears DataMember when a created grid gets a new DataSource; it is set again so the grid shows the table.
            dataGridViewPlayer.DataMember = "Player";

            // Resizing is turned on only while the widths are set and is turned off again once
            // they are done.
            dataGridViewPlayer.AllowUserToResizeColumns = true;

            #region Set the Column Width
            // Bound columns take the DataTable column names, so these lookups must match the names
            // added above. The Team, XP and global-stats columns are only touched when they were
            // created.
            dataGridViewPlayer.Columns["#"].Width = 20;
            dataGridViewPlayer.Columns["Ping"].Width = 40;
            dataGridViewPlayer.Columns["Name"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewPlayer.Columns["Type"].Width = 50;

            if (!Properties.Settings.Default.SimplePlayerList)
            {
                dataGridViewPlayer.Columns["Team"].Width = 60;
                dataGridViewPlayer.Columns["XP"].Width = 40;
                dataGridViewPlayer.Columns["Kills"].Width = 40;
                dataGridViewPlayer.Columns["Death"].Width = 40;
            }
            if (Properties.Settings.Default.GlobalStats)
            {
                dataGridViewPlayer.Columns["Military Rank"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                dataGridViewPlayer.Columns["Rank #"].Width = 60;
                dataGridViewPlayer.Columns["Total XP"].Width = 60;
                dataGridViewPlayer.Columns["Total Kills"].Width = 60;
                dataGridViewPlayer.Columns["Kill/Death"].Width = 60;
                dataGridViewPlayer.Columns["Kills/Min"].Width = 60;
                dataGridViewPlayer.Columns["Accuracy"].Width = 60;
                dataGridViewPlayer.Columns["Clan"].Width = 100;
            }

            dataGridViewPlayer.AllowUserToResizeColumns = false;
            #endregion
            
            dataGridViewPlayer.ClearSelection();

            # region Add and element to scroll to next line
            // A wide, empty, non-autosizing column fills the space after the real columns at the
            // far right of the grid.
            DataGridViewColumn endColumn = new DataGridViewTextBoxColumn();
            endColumn.HeaderText = "";
            endColumn.Name = "endCol";
            endColumn.Width = 1000;
            endColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewPlayer.Columns.AddRange(new DataGridViewColumn[] { endColumn });
            #endregion

            // The saved names are matched against the new Name cells. Every row with a matching
            // name is reselected, so duplicate names are all selected.
            foreach (DataGridViewRow dr in dataGridViewPlayer.Rows)
            {
                foreach (String name in selectedNames)
                {
                    if (dr.Cells[1].Value != null && name == dr.Cells[1].Value.ToString())
                        dr.Selected = true;
                }
            }

            // The scroll position is only restored when there are more than 18 rows.
            if (dataTable.Rows.Count > 18)
                dataGridViewPlayer.FirstDisplayedScrollingRowIndex = topItem;
        }
        #endregion

        #region Timeleft Timer
        /// <summary>
        /// Reduce the timelimit by 1 sec
        /// </summary>
        private void showTimeleft()
        {
            // Each call removes one second. The value is clamped at 0, so the display stops at
            // 0:00 instead of going negative.
            timeleft = timeleft - 1000;

            if (timeleft < 0)
                timeleft = 0;

            // Milliseconds are turned into m:ss. For example, 125300 - 1000 = 124300, which gives
            // 124 s, shown as "2:04", with the seconds zero-padded.
            int timeLeftNow = timeleft / 1000;
            int timeleftmin = timeLeftNow / 60;
            int timeleftsec = timeLeftNow % 60;
            string timeleftsecString = timeleftsec.ToString();
            if (timeleftsec < 10)
                timeleftsecString = "0" + timeleftsecString;

            // The same text goes to the label, the IRC form and timeleftText, which the minimized
            // title uses.
            labelMapTimeleft.Text = "Timeleft      " + timeleftmin + ":" + timeleftsecString;
            ircFrm.timeleft = timeleftmin + ":" + timeleftsecString;
            timeleftText = timeleftmin + ":" + timeleftsecString;
        }
        #endregion

        #region Tabpage: Server

        #region Timer player list
        private void timerPlayerList_Tick(object sender, EventArgs e)
        {
			// When NoUpdateOnInactive is set, ticks do nothing while the form is not active.
			if (Properties.Settings.Default.NoUpdateOnInactive && !active)
                return;

			// The IsBusy check stops a second run from starting while one is still going, since
			// RunWorkerAsync throws InvalidOperationException on a busy worker.
			if (!backgroundWorkerPlayerUpdate.IsBusy)
                backgroundWorkerPlayerUpdate.RunWorkerAsync();
        }
        #endregion
        #endregion

        #region Help, Options and Quit

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Tools.OpenPage("QWPA_Help.html");
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox aBoutForm = new AboutBox();
            aBoutForm.Show();
        }

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormOptions optionsForm = new FormOptions(this);
            optionsForm.Show();
        }

        public void pingServerChanged(bool pingServer)
        {
            // The status-bar ping label follows the ping-server option: shown when true, hidden
            // when false.
            if (pingServer)
            {
                toolStripStatusLabelPing.Visible = true;
                toolStripStatusLabelPing.Visible = true;
            }
            else
            {
                toolStripStatusLabelPing.Visible = false;
                toolStripStatusLabelPing.Visible = false;
            }
        }

        #endregion

        #region Web and IRC Bot

        private void iRCBotToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ircFrm.Show();
        }

        public void IrcDisconnect()
        {
            // Disconnect is only called while the IRC client reports a connection.
            if (irc.IsConnected)
                irc.Disconnect();
        }

        #endregion

        #region Web and IRC Bot

        private void webToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Tools.OpenPage("http://www.qwpa-homepage.example/index.php?option=com_content&task=blogcategory&id=24&Itemid=51");
        }

        #endregion

        #region Background refresh

        /// <summary>
        /// This runs on the worker thread. It walks the bot panel on tab index 2, queries each
        /// IPAControl's cvar through Comunication.GetVar, and collects cvar/response pairs as the
        /// result.
        /// </summary>
        private void backgroundWorkerRefreshBots_DoWork(object sender, DoWorkEventArgs e)
        {
            ArrayList aL = new ArrayList();
            Tools.cvarListItem t = new Tools.cvarListItem();

            foreach (Control c in tabControlServer.TabPages[2].Controls["panelBots"].Controls)
            {
                if (c is IPAControl)
                {
                    IPAControl paControl = c as IPAControl;
                    t.Cvar = paControl.CVar;
                    t.Response = Comunication.GetVar(t.Cvar);
                    aL.Add(t);
                }
            }

            e.Result = aL;
        }

        private void backgroundWorkerRefreshBots_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The completion handler runs on the UI thread and matches each result back to the
            // control with the same CVar. A response of "Error" sets cvarError instead of being
            // applied.
            ArrayList aL = (ArrayList)e.Result;

            foreach (Tools.cvarListItem t in aL)
            {
                try
                {
                    foreach (Control c in tabControlServer.TabPages[2].Controls["panelBots"].Controls)
                    {
                        if (c is IPAControl)
                        {
                            IPAControl paControl = c as IPAControl;
                            if (paControl.CVar == t.Cvar)
                            {
                                if (t.Response == "Error")
                                    cvarError = true;
                                else
                                    paControl.SetCVar(t.Response);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // Abort disconnects and ends the handler. Retry disconnects and then starts
                    // timerRefreshSettings. Ignore skips to the next cvar.
                    switch (MessageBox.Show("Error on prase cvar " + t.Cvar + " with value " + t.Response + "\n", "QW Power Admin", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Warning))
                    {
                        case DialogResult.Abort:
                            disconnect();
                            return;
                        case DialogResult.Retry:
                            disconnect();
                            timerRefreshSettings.Start();
                            return;
                        case DialogResult.Ignore:
                            break; 
                    }
                }
            }

            // Without FastRefresh, the chain continues with the competition worker when it is
            // idle. With FastRefresh, the refresh ends here and the cursor is reset.
            if (!Properties.Settings.Default.FastRefresh)
            {
                if (!backgroundWorkerCompetition.IsBusy)
                    backgroundWorkerCompetition.RunWorkerAsync();
            }
            else
                CursorReady();
        }

        /// <summary>
        /// A fixed list of advanced cvars is queried one after another with Comunication.GetVar.
        /// The pairs are returned in this order as the worker result.
        /// </summary>
        private void backgroundWorkerRefreshAdvanced_DoWork(object sender, DoWorkEventArgs e)
        {
            ArrayList aL = new ArrayList();
            Tools.cvarListItem t = new Tools.cvarListItem();

            t.Cvar = "bot_minclients";
            t.Response = Comunication.GetVar(t.Cvar);
            aL.Add(t);

            t.Cvar = "si_teamForceBalance";
            t.Response = Comunication.GetVar(t.Cvar);
            aL.Add(t);

            t.Cvar = "si_spectators";
            t.Response = Comunication.GetVar(t.Cvar);
            aL.Add(t);

            t.Cvar = "g_warmupDamage";
            t.Response = Comunication.GetVar(t.Cvar);
            aL.Add(t);

            t.Cvar = "si_teamDamage";
            t.Response = Comunication.GetVar(t.Cvar);
            aL.Add(t);

            t.Cvar = "si_noProficiency";
            t.Response = Comunication.GetVar(t.Cvar);
            aL.Add(t);

            t.Cvar = "g_xpSave";
            t.Response = Comunication.GetVar(t.Cvar);
            aL.Add(t);

            t.Cvar = "si_disableVoting";
            t.Response = Comunication.GetVar(t.Cvar);
            aL.Add(t);

            t.Cvar = "g_muteSpecs";
            t.Response = Comunication.GetVar(t.Cvar);
            aL.Add(t);

            t.Cvar = "si_disableGlobalChat";
            t.Response = Comunication.GetVar(t.Cvar);
            aL.Add(t);

            t.Cvar = "si_allowLateJoin";
            t.Response = Comunication.GetVar(t.Cvar);
            aL.Add(t);

            t.Cvar = "g_execMapConfigs";
            t.Response = Comunication.GetVar(t.Cvar);
            aL.Add(t);

            t.Cvar = "si_gameReviewReadyWait";
            t.Response = Comunication.GetVar(t.Cvar);
            aL.Add(t);

            t.Cvar = "g_allowComplaint_charge";
            t.Response = Comunication.GetVar(t.Cvar);
            aL.Add(t);

            t.Cvar = "g_allowComplaint_explosives";
            t.Response = Comunication.GetVar(t.Cvar);
            aL.Add(t);

            t.Cvar = "g_allowComplaint_firesupport";
            t.Response = Comunication.GetVar(t.Cvar);
            aL.Add(t);

            t.Cvar = "g_allowComplaint_vehicles";
            t.Response = Comunication.GetVar(t.Cvar);
            aL.Add(t);

            t.Cvar = "si_readyPercent";
            t.Response = Comunication.GetVar(t.Cvar);
            aL.Add(t);

            t.Cvar = "g_autoReadyPercent";
            t.Response = Comunication.GetVar(t.Cvar);
            aL.Add(t);

            t.Cvar = "g_autoReadyWait";
            t.Response = Comunication.GetVar(t.Cvar);
            aL.Add(t);

            t.Cvar = "g_votePassPercentage";
            t.Response = Comunication.GetVar(t.Cvar);
            aL.Add(t);

            t.Cvar = "g_complaintLimit";
            t.Response = Comunication.GetVar(t.Cvar);
            aL.Add(t);

            t.Cvar = "g_complaintGUIDLimit";
            t.Response = Comunication.GetVar(t.Cvar);
            aL.Add(t);

            t.Cvar = "g_maxPlayerWarnings";
            t.Response = Comunication.GetVar(t.Cvar);
            aL.Add(t);
			
			t.Cvar = "g_warmup";
            t.Response = Comunication.GetVar(t.Cvar);
            aL.Add(t);
			
			t.Cvar = "g_gameReviewPause";
            t.Response = Comunication.GetVar(t.Cvar);
            aL.Add(t);

            e.Result = aL;
        }
        #endregion
    }
}
