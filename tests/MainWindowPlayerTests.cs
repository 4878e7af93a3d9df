/*
 * Tests the main window against a GameServer through one shared ConnectedWindow class fixture. The
 * fixture opens a FormEasyRemote, connects it through the server drop-down and waits until all
 * five players are listed. Each test class constructor calls Reset: from the second test on it
 * restarts the GameServer on the same port so the data file starts over, then reconnects if needed
 * and refreshes the list, so tests may kick, ban and change settings freely. Tests find controls
 * by field name through TestEnv.Get, select grid rows by the name in cell 1, click buttons on
 * their shown tab, and wait for the GameServer's output or for the grid to change.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using QuakeWarsPowerAdmin.Properties;
using Xunit;

namespace QuakeWarsPowerAdmin.Tests
{
    /// <summary>
    /// One main window connected to the game server stand-in for a whole test class. Each test
    /// gets a fresh stand-in on the same port (so the window's profile stays valid) with the
    /// first state of its data file: five players (Alpha GDF, [QW]Bravo Strogg, Charlie=TAG= GDF,
    /// the bot Gunner Strogg, Delta Echo spectator), map area22 in warmup, one ban "Cheater".
    /// </summary>
    public sealed class ConnectedWindow : IDisposable
    {
        /// <summary>
        /// Replaced by Restart and by tests that start a server with other data, so it is read at
        /// each use.
        /// </summary>
        public GameServer Gs;
        public Ui Ui;
        public FormEasyRemote Main;
        /// <summary>
        /// Fixed for the fixture's life, so the window's profile keeps reaching each new
        /// GameServer.
        /// </summary>
        readonly int port;
        /// <summary>
        /// False until the first Reset, so the first test uses the server opened by the constructor
        /// without a restart.
        /// </summary>
        bool used;

        public ConnectedWindow()
        {
            // A free UDP port, since the game server is reached over UDP.
            port = TestEnv.FreeUdpPort();
            // secret is the rcon password that Reset puts back into the profile.
            Gs = new GameServer(port, "secret", "");
            TestEnv.UseProfile(Gs);
            Open();
        }

        /// <summary>Opens the window and connects it; its Players tab is not shown yet.</summary>
        public void Open()
        {
            Ui = Ui.Start(() => new FormEasyRemote());
            Main = (FormEasyRemote)Ui.Form;
            Connect();
        }

        /// <summary>Connects through the tool bar's profile menu, as a user picks a server there.</summary>
        public void Connect()
        {
            // Clicks the first entry of the server drop-down, as a user picks a server there.
            Ui.Do(() => Main.toolStripSplitButtonServer.DropDownItems[0].PerformClick());
            // Allows up to 30 s for the connect. The full player list and an idle window are then
            // awaited, so no test starts mid-read.
            Assert.True(Ui.WaitFor(() => Main.connected, 30000), "connected");
            AllListed();
            Assert.True(Ui.WaitIdle(), "settings read");
        }

        /// <summary>Called by each test: a fresh stand-in and the window's usual settings.</summary>
        public void Reset()
        {
            // Undoes what a test may have changed: no auto restart, the right rcon password,
            // unranked, and asking before a server restart.
            ServerCfg.activeServerProfile.Restart = false;
            ServerCfg.activeServerProfile.Rcon = "secret";
            Ui.Do(() => Main.ranked = false);
            Settings.Default.AskServerRestart = true;
            // From the second test on, the window must be idle before the server is replaced, so
            // that the data file starts from its first state.
            if (used)
            {
                Assert.True(Ui.WaitIdle(), "idle");
                Restart();
            }
            used = true;
            // A test may have disconnected, or set connected to false itself.
            if (!Ui.Do(() => Main.connected))
                Connect();
            // A refresh brings back players that the previous test kicked or banned, now present
            // again on the restarted server.
            Click("buttonUpdatePlayers");
            AllListed();
            // No row stays selected from the refresh or from the previous test.
            Ui.Do(() => Grid.ClearSelection());
        }

        void AllListed()
        {
            // Ordinal sort, the order AllPlayers is written in: 'A' 0x41, 'C', 'D', 'G', then '['
            // 0x5B after all upper case letters. So [QW]Bravo comes last and Charlie=TAG= sorts
            // before Delta Echo.
            Assert.True(TestEnv.WaitUntil(() => Names().OrderBy(n => n, StringComparer.Ordinal).SequenceEqual(AllPlayers)), "player list");
        }

        /// <summary>Starts the stand-in again on the same port, as a server that restarts by itself.</summary>
        public void Restart()
        {
            // The old process is disposed first so the port is free for the new one; the window is
            // not told and has to find the server again.
            Gs.Dispose();
            Gs = new GameServer(port, "secret", "");
        }

        static readonly string[] AllPlayers = { "Alpha", "Charlie=TAG=", "Delta Echo", "Gunner", "[QW]Bravo" };

        public DataGridView Grid
        {
            // Looked up on every get, because Open replaces Main.
            get { return TestEnv.Get<DataGridView>(Main, "dataGridViewPlayer"); }
        }

        public T Get<T>(string field)
        {
            return TestEnv.Get<T>(Main, field);
        }

        public string Text(string label)
        {
            return Ui.Do(() => Get<Control>(label).Text);
        }

        /// <summary>Shows the page holding the control (a hidden button doesn't click).</summary>
        public void Show(string control)
        {
            Ui.Do(() =>
            {
                // Walks up from the control and selects every enclosing TabPage in its TabControl,
                // so nested tabs are all brought to the front.
                for (Control c = Get<Control>(control); c != null; c = c.Parent)
                    if (c is TabPage)
                        ((TabControl)c.Parent).SelectedTab = (TabPage)c;
            });
        }

        public void Click(string button, bool wait = true)
        {
            Show(button);
            // Do is used when the click must finish before returning. Post returns at once, which
            // the tests need when a click opens a dialog that ui.CloseDialog then answers.
            if (wait)
                Ui.Do(() => Get<Button>(button).PerformClick());
            else
                Ui.Post(() => Get<Button>(button).PerformClick());
        }

        /// <summary>Selects the players' rows in the grid, then clicks the button.</summary>
        public void ClickFor(string button, params string[] players)
        {
            Show(button);
            Ui.Do(() =>
            {
                Grid.ClearSelection();
                // Cell 1 holds the name. Every row is assigned, so rows not named end unselected.
                foreach (DataGridViewRow r in Grid.Rows)
                    r.Selected = players.Contains(r.Cells[1].Value.ToString());
            });
            Click(button);
        }

        public string[] Names()
        {
            // Names in the grid's present row order, which a column sort changes.
            return Ui.Do(() => Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()).ToArray());
        }

        /// <summary>A player's row as "name;ping;team;type;xp;kills;deaths", null when not listed.</summary>
        public string Row(string player)
        {
            // Skip(1).Take(7) leaves out the first cell and joins the next seven: name, ping,
            // team, type, xp, kills and deaths. For example, Alpha gives
            // Alpha;48;GDF;Player;120;12;4.
            return Ui.Do(() => Grid.Rows.Cast<DataGridViewRow>().Where(r => r.Cells[1].Value.ToString() == player)
                .Select(r => string.Join(";", r.Cells.Cast<DataGridViewCell>().Skip(1).Take(7).Select(c => c.Value))).FirstOrDefault());
        }

        /// <summary>Refreshes the player list with its button and waits until the player's row is as given.</summary>
        public bool Refreshed(string player, Func<string, bool> row)
        {
            Click("buttonUpdatePlayers");
            // The predicate is tried on each poll for up to 10 s; it gets null while the player is
            // not listed.
            return TestEnv.WaitUntil(() => row(Row(player)), 10000);
        }

        public bool Team(string player, string team)
        {
            // Field 2 of the row is the team; a missing row gives false rather than an exception.
            return Refreshed(player, r => r != null && r.Split(';')[2] == team);
        }

        public void Dispose()
        {
            // closing the window saves the settings: leave them as found
            Settings.Default.AskServerRestart = true;
            // The window is disposed before the server it talks to.
            Ui.Dispose();
            Gs.Dispose();
        }
    }

    /// <summary>Connecting, the refreshed view of the server, the console and the player actions.</summary>
    public class MainWindowPlayerTests : IClassFixture<ConnectedWindow>
    {
        readonly ConnectedWindow w;
        readonly Ui ui;

        /// <summary>
        /// xUnit builds a new test class instance for each test, so Reset runs before every test on
        /// the shared window.
        /// </summary>
        public MainWindowPlayerTests(ConnectedWindow window)
        {
            w = window;
            ui = w.Ui;
            w.Reset();
        }

        [Fact]
        public void ConnectingShowsTheServersStateAndItsPlayersWithTeamsXpAndKills()
        {
            // Disconnecting from the menu clears connected and sets the status label before the
            // reconnect.
            ui.Do(() => w.Get<ToolStripMenuItem>("disconnectToolStripMenuItem").PerformClick());
            Assert.False(ui.Do(() => w.Main.connected));
            Assert.Equal("Not Connected", ui.Do(() => w.Get<ToolStripStatusLabel>("toolStripStatusLabelImageConnected").Text));

            w.Connect();
            Assert.Equal("OK", ui.Do(() => w.Get<ToolStripStatusLabel>("toolStripStatusLabelImageConnected").Text));
            Assert.Equal("QuakeWars Power Admin - PowerAdmin Test", ui.Do(() => w.Main.Text));
            Assert.Equal("unranked", w.Text("labelRanked"));
            // The labels hold fixed runs of spaces between caption and value and are compared
            // exactly; only the state label is trimmed.
            Assert.Equal("Map            area22", w.Text("labelMapCurrent"));
            Assert.Equal("Rules         Objective", w.Text("labelMapRule"));
            Assert.Equal("State           Warmup", w.Text("labelMapGameState").Trim());
            Assert.Equal("Next Map   salvage", w.Text("labelMapNext"));
            // From the five players: Alpha and Charlie GDF, Bravo and Gunner Strogg, Delta Echo
            // spectating, and Gunner the one bot.
            Assert.Equal("5 Player (1 Bots)  2 GDF 2 Strogg 1 Spectators", w.Text("labelPlayerCount"));
            Assert.Equal("Alpha;48;GDF;Player;120;12;4", w.Row("Alpha"));
            Assert.Equal("[QW]Bravo;63;Strogg;Player;85;7;9", w.Row("[QW]Bravo"));
            Assert.Equal("Charlie=TAG=;35;GDF;Player;40;3;2", w.Row("Charlie=TAG="));
            Assert.Equal("Gunner;0;Strogg;Bot;15;2;5", w.Row("Gunner"));
            Assert.Equal("Delta Echo;80;Spectators;Player;0;0;0", w.Row("Delta Echo"));

            // the time left of the 20 minute match counts down between queries
            Assert.True(ui.WaitFor(() => w.Text("labelMapTimeleft").StartsWith("Timeleft      19:5")));
            var shown = w.Text("labelMapTimeleft");
            // A different text within 3 s shows that the label moves on its own while the window
            // runs.
            Assert.True(ui.WaitFor(() => w.Text("labelMapTimeleft") != shown, 3000));

            // a server with no map: Yes loads a campaign; the window answers while it waits for it
            ui.Do(() => w.Get<ToolStripMenuItem>("disconnectToolStripMenuItem").PerformClick());
            // A separate Comunication sends reloadEngine over rcon, so the GameServer has no map
            // when the window connects again.
            new Comunication { HOST = "127.0.0.1", port = w.Gs.Port, rconpw = "secret", rcon = true }.Send("reloadEngine", true);
            // Posted, because the connect opens the No map loaded! dialog, which CloseDialog
            // answers with Yes within 15 s.
            ui.Post(() => w.Main.toolStripSplitButtonServer.DropDownItems[0].PerformClick());
            Assert.Contains("No map loaded!", ui.CloseDialog(DialogResult.Yes, 15000));
            Assert.True(w.Gs.WaitForOutput("rcon: admin setCampaign campaign_northamerica"));
            ui.Do(() => { });
            Assert.DoesNotContain("rcon: echo QWPA Test", w.Gs.Output.SkipWhile(l => !l.Contains("setCampaign")));
            // Allows up to 40 s for connected to become true again after the campaign is set.
            Assert.True(ui.WaitFor(() => w.Main.connected, 40000));
        }

        [Fact]
        public void UpdatingThePlayerListShowsWhatChangedOnTheServer()
        {
            // Both list timers are stopped, so only the button's refresh updates the view; the
            // labels therefore still show the old state after the server changes.
            ui.Do(() => { w.Main.timerPlayerList.Stop(); w.Main.timerPlayerListUpdate.Stop(); });
            try
            {
                Assert.True(w.Ui.WaitIdle());
                // another admin changes map and rules and moves a player
                var other = new Comunication { HOST = "127.0.0.1", port = w.Gs.Port, rconpw = "secret", rcon = true };
                // Three commands joined by ';' are sent in one rcon message, and all of them take
                // effect.
                other.Send("si_rules sdGameRulesStopWatch;spawnServer maps/valley;admin setTeam \"Delta Echo\" gdf", true);
                // Not refreshed yet, so the old map is still shown.
                Assert.Equal("Map            area22", w.Text("labelMapCurrent"));

                // One refresh brings the moved player, the new map, the rules and the new counts.
                Assert.True(w.Refreshed("Delta Echo", r => r.Contains(";GDF;")));
                Assert.Equal("Map            valley", w.Text("labelMapCurrent"));
                Assert.Equal("Rules         StopWatch (A)", w.Text("labelMapRule"));
                Assert.Equal("5 Player (1 Bots)  3 GDF 2 Strogg 0 Spectators", w.Text("labelPlayerCount"));
                // On the new map Alpha's kills and deaths are back to 0, while ping, team and xp
                // stay the same.
                Assert.Equal("Alpha;48;GDF;Player;120;0;0", w.Row("Alpha"));
            }
            finally
            {
                // Restarted in finally, so later tests on the shared window still get automatic
                // updates.
                ui.Do(() => { w.Main.timerPlayerList.Start(); w.Main.timerPlayerListUpdate.Start(); });
            }
        }

        [Fact]
        public void ClickOnTheDeathHeaderSortsByDeaths()
        {
            // The header click is raised through the grid's protected OnColumnHeaderMouseClick,
            // with row index -1 as a real header click gives.
            ui.Do(() => TestEnv.Call(w.Grid, "OnColumnHeaderMouseClick", new DataGridViewCellMouseEventArgs(w.Grid.Columns["Death"].Index, -1, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0))));
            // Ascending by deaths: Delta Echo 0, Charlie 2, Alpha 4, Gunner 5, Bravo 9.
            Assert.Equal(new[] { "0", "2", "4", "5", "9" }, ui.Do(() => w.Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Death"].Value.ToString()).ToArray()));
        }

        [Fact]
        public void ConsoleSendsTheTypedCommandAndShowsTheReply()
        {
            var console = w.Get<RichTextBox>("richTextBoxConsole");
            // The command is typed into the combo box's text; the reply holding the cvar's value
            // 24 lands in the console box.
            ui.Do(() => w.Get<ComboBox>("comboBoxConsole").Text = "si_maxPlayers");
            w.Click("buttonSend");

            Assert.True(w.Gs.WaitForOutput("rcon: si_maxPlayers"));
            Assert.Contains("\"si_maxPlayers\" is:\"24\"", ui.Do(() => console.Text));
            // Sent commands are kept as items of the same combo box.
            Assert.Contains("si_maxPlayers", ui.Do(() => w.Get<ComboBox>("comboBoxConsole").Items.Cast<string>().ToList()));
        }

        [Fact]
        public void ConsoleTellsRefusedAndEmptyRepliesAndSendsNothingWhenDisconnected()
        {
            var console = w.Get<RichTextBox>("richTextBoxConsole");
            var box = w.Get<ComboBox>("comboBoxConsole");

            // The profile's Rcon is changed directly; the next send uses it, and the server
            // refuses it.
            ServerCfg.activeServerProfile.Rcon = "wrong";
            ui.Do(() => box.Text = "si_name");
            w.Click("buttonSend");
            // Replies are appended with a newline, so EndsWith checks the latest one.
            Assert.EndsWith("Bad rcon password.\n", ui.Do(() => console.Text));

            ServerCfg.activeServerProfile.Rcon = "secret";
            // A command that gets an empty reply is shown as rcon command successful.
            ui.Do(() => box.Text = "set g_testValue 1");
            w.Click("buttonSend");
            Assert.EndsWith("rcon command successful.\n", ui.Do(() => console.Text));
            // Selects five characters inside that line; comparing their colour with the background
            // shows the text is not drawn invisibly.
            ui.Do(() => console.Select(console.Text.Length - 10, 5));
            Assert.NotEqual(ui.Do(() => console.BackColor), ui.Do(() => console.SelectionColor));

            // With connected false a send must not reach the server; false after 1.5 s shows
            // nothing arrived.
            ui.Do(() => w.Main.connected = false);
            ui.Do(() => box.Text = "echo unsent");
            w.Click("buttonSend");
            Assert.False(w.Gs.WaitForOutput("echo unsent", 1500));
        }

        [Fact]
        public void CompletionListsMatchingNamesAndEnterSendsAndRestoresTheHistory()
        {
            var box = w.Get<ComboBox>("comboBoxConsole");
            // Completion is started by the search button's OnEnter, and its result is the combo
            // box's items.
            Func<string, string[]> complete = text =>
            {
                ui.Do(() => box.Text = text);
                ui.Do(() => TestEnv.Call(w.Get<Button>("buttonSearch"), "OnEnter", EventArgs.Empty));
                return ui.Do(() => box.Items.Cast<string>().ToArray());
            };
            // The items before any completion, which the final assertion expects back with one
            // addition.
            var history = ui.Do(() => box.Items.Cast<string>().ToList());

            Assert.Equal(new[] { "si_maxPlayers" }, complete("si_max"));
            // A completion with results switches the box to DropDown so its list can open.
            Assert.Equal(ComboBoxStyle.DropDown, ui.Do(() => box.DropDownStyle));
            // with a '*' the text matches inside names
            Assert.Equal(new[] { "si_maxPlayers", "si_minPlayers" }, complete("*Players").OrderBy(s => s).ToArray());
            // The server is asked with listcvars and the typed pattern; the leading '*' matches
            // Players anywhere in a name.
            Assert.True(w.Gs.WaitForOutput("rcon: listcvars *Players"));

            ui.Do(() => box.Text = "si_minPlayers 2");
            // Enter is raised as a KeyPress of the Return character on the box itself.
            ui.Do(() => TestEnv.Call(box, "OnKeyPress", new KeyPressEventArgs((char)Keys.Return)));
            Assert.True(w.Gs.WaitForOutput("rcon: si_minPlayers 2"));
            // After Enter the text is sent as typed and the box is back to Simple.
            Assert.Equal(ComboBoxStyle.Simple, ui.Do(() => box.DropDownStyle));
            Assert.Contains("si_max", ui.Do(() => box.Items.Cast<string>().ToList()));
            Assert.DoesNotContain("si_minPlayers", ui.Do(() => box.Items.Cast<string>().ToList()));
            // the second completion's suggestions are not kept as history
            Assert.Equal(history.Concat(new[] { "si_max" }), ui.Do(() => box.Items.Cast<string>().ToList()));
        }

        [Fact]
        public void SaySendsTheConsoleTextAsChat()
        {
            ui.Do(() => w.Get<ComboBox>("comboBoxConsole").Text = "map change soon");
            w.Click("buttonConsoleSay");
            // The GameServer echoes the chat text in quotes.
            Assert.True(w.Gs.WaitForOutput("server: 'map change soon'"));
        }

        [Fact]
        public void KickRemovesTheSelectedPlayersWithTheirClanTags()
        {
            // Both rows are selected before one click; the output names the players without their
            // [QW] and =TAG= tags.
            w.ClickFor("buttonKick", "[QW]Bravo", "Charlie=TAG=");
            Assert.True(w.Gs.WaitForOutput("Bravo was kicked"));
            Assert.True(w.Gs.WaitForOutput("Charlie was kicked"));
            // Three of the five remain once the window has refreshed after the kick.
            Assert.True(ui.WaitFor(() => w.Names().Length == 3));
            Assert.Null(w.Row("[QW]Bravo"));
        }

        [Fact]
        public void BanRemovesThePlayerAndPutsHimOnTheBanList()
        {
            w.ClickFor("buttonBanPlayer", "Alpha");
            Assert.True(w.Gs.WaitForOutput("Alpha was banned"));
            Assert.True(ui.WaitFor(() => w.Row("Alpha") == null));

            var unban = w.Get<ComboBox>("comboBoxUnban");
            // Raising OnDropDown fills the list; the new ban follows Cheater.
            ui.Do(() => TestEnv.Call(unban, "OnDropDown", EventArgs.Empty));
            Assert.Equal(new[] { "Cheater", "Alpha" }, ui.Do(() => unban.Items.Cast<string>().ToArray()));
        }

        [Fact]
        public void UnbanLiftsTheBanPickedFromTheList()
        {
            var unban = w.Get<ComboBox>("comboBoxUnban");
            // nothing picked yet: nothing is sent
            w.Click("buttonUnban");
            ui.Do(() => TestEnv.Call(unban, "OnDropDown", EventArgs.Empty));
            Assert.Equal(new[] { "Cheater" }, ui.Do(() => unban.Items.Cast<string>().ToArray()));

            ui.Do(() => unban.SelectedIndex = 0);
            w.Click("buttonUnban");
            Assert.True(w.Gs.WaitForOutput("Cheater unbanned"));
            // Single over all output shows that the first click sent nothing.
            Assert.Single(w.Gs.Output, l => l.StartsWith("rcon: admin unban"));
            ui.Do(() => TestEnv.Call(unban, "OnDropDown", EventArgs.Empty));
            Assert.Empty(ui.Do(() => unban.Items.Cast<string>().ToArray()));

            // with eleven bans, ban 10 is lifted
            w.Gs.Dispose();
            // A new server on the same port, so the profile still reaches it, with data giving
            // eleven bans named Ban0 to Ban10.
            w.Gs = TestEnv.StartGameServer(new[] { "[bans]\nCheater", "[bans]\n" + string.Join("\n", Enumerable.Range(0, 11).Select(i => "Ban" + i)) }, port: w.Gs.Port);
            ui.Do(() => TestEnv.Call(unban, "OnDropDown", EventArgs.Empty));
            // Index 10 is Ban10, a two-digit entry; the output check shows its whole name was
            // sent.
            ui.Do(() => unban.SelectedIndex = 10);
            Assert.Equal("Ban10", ui.Do(() => unban.Text));
            w.Click("buttonUnban");
            Assert.True(w.Gs.WaitForOutput("Ban10 unbanned"));
        }

        [Fact]
        public void WarnWarnsEachSelectedPlayer()
        {
            // Each selected player gets a warning; (1) is that player's first.
            w.ClickFor("buttonWarnPlayer", "Alpha", "Delta Echo");
            Assert.True(w.Gs.WaitForOutput("Alpha was warned (1)"));
            Assert.True(w.Gs.WaitForOutput("Delta Echo was warned (1)"));
        }

        [Fact]
        public void WarnRightAfterThePlayersTabIsFirstShownWarnsTheSelectedPlayer()
        {
            // The window is disposed and opened again, so the Players tab is shown for the first
            // time in this test.
            w.Ui.Dispose();
            w.Open();
            w.Show("buttonWarnPlayer");
            // Row 1 as first shown, whichever player that is; its name is read so the warn line
            // can be matched.
            var name = ui.Do(() => { w.Grid.Rows[1].Selected = true; return w.Grid.Rows[1].Cells["Name"].Value.ToString(); });
            w.Click("buttonWarnPlayer");
            // The name is quoted in the rcon command, since names may contain spaces.
            Assert.True(w.Gs.WaitForOutput("rcon: admin warn \"" + name + "\""), "warned " + name);
        }

        [Fact]
        public void ChatAndVoiceAreMutedAndUnmuted()
        {
            // Chat and voice have separate mute and unmute buttons, each acting on the selected
            // player.
            w.ClickFor("buttonMutePlayer", "Alpha");
            Assert.True(w.Gs.WaitForOutput("Alpha chat muted"));
            w.ClickFor("buttonUnmuteChat", "Alpha");
            Assert.True(w.Gs.WaitForOutput("Alpha chat unmuted"));
            w.ClickFor("buttonMuteVoip", "Alpha");
            Assert.True(w.Gs.WaitForOutput("Alpha voice muted"));
            w.ClickFor("buttonUnmuteVoip", "Alpha");
            Assert.True(w.Gs.WaitForOutput("Alpha voice unmuted"));
        }

        [Fact]
        public void TeamButtonsMoveThePlayerToSpectatorsStroggAndGdf()
        {
            // buttonTeamChange moves the player to Spectators; each move is checked by the team
            // column after a refresh.
            w.ClickFor("buttonTeamChange", "Alpha");
            Assert.True(w.Team("Alpha", "Spectators"));
            w.ClickFor("buttonMakeStrogg", "Alpha");
            Assert.True(w.Team("Alpha", "Strogg"));
            w.ClickFor("buttonMakeGDF", "Alpha");
            Assert.True(w.Team("Alpha", "GDF"));
        }

        [Fact]
        public void ShuffleUsesTheChosenMode()
        {
            ui.Do(() => w.Get<ComboBox>("comboBoxShuffle").SelectedItem = "swap");
            w.Click("buttonShuffleTeams");
            Assert.True(w.Gs.WaitForOutput("teams shuffled (swap)"));
            // Swap exchanges GDF and Strogg and leaves spectators alone. One Team call refreshes
            // the list, and the rows below are read from that same refresh.
            Assert.True(w.Team("Alpha", "Strogg"));
            Assert.Equal("Strogg", w.Row("Charlie=TAG=").Split(';')[2]);
            Assert.Equal("GDF", w.Row("[QW]Bravo").Split(';')[2]);
            Assert.Equal("Spectators", w.Row("Delta Echo").Split(';')[2]);
        }

        [Fact]
        public void SetGroupPutsThePlayerInTheTypedUserGroup()
        {
            // The group is typed into the combo box rather than picked from it.
            ui.Do(() => w.Get<ComboBox>("comboBoxGroup").Text = "admins");
            w.ClickFor("buttonGroup", "[QW]Bravo");
            Assert.True(w.Gs.WaitForOutput("Bravo is now in group admins"));
        }

        [Fact]
        public void PunkBusterKickSendsNameLengthAndReason()
        {
            // 5 is the kick length and spam the reason; the sent command names Bravo without his
            // tag.
            ui.Do(() => { w.Get<NumericUpDown>("numericUpDownPbKickLen").Value = 5; w.Get<TextBox>("textBoxPbReason").Text = "spam"; });
            w.ClickFor("buttonPbKick", "[QW]Bravo");
            Assert.True(w.Gs.WaitForOutput("rcon: PB_SV_Kick Bravo 5 spam"));
            Assert.True(w.Gs.WaitForOutput("Kick issued for Bravo (spam)"));
            // A PunkBuster kick removes the row as well.
            Assert.True(ui.WaitFor(() => w.Row("[QW]Bravo") == null));
        }

        [Fact]
        public void PunkBusterBanSendsNameAndReason()
        {
            ui.Do(() => w.Get<TextBox>("textBoxPbReason").Text = "aimbot");
            w.ClickFor("buttonPbBan", "Alpha");
            Assert.True(w.Gs.WaitForOutput("rcon: PB_SV_Ban Alpha aimbot"));
            Assert.True(w.Gs.WaitForOutput("Ban issued for Alpha (aimbot)"));
            Assert.True(ui.WaitFor(() => w.Row("Alpha") == null));
        }

        [Fact]
        public void PunkBusterScreenshotsAreTakenOfTheSelectedPlayerByHisSlotOrOfAll()
        {
            w.ClickFor("buttonPbSS", "Charlie=TAG=");
            // PB_SV_GetSs gets a slot number, 3 for Charlie=TAG=, not a name.
            Assert.True(w.Gs.WaitForOutput("rcon: PB_SV_GetSs 3"));
            Assert.True(w.Gs.WaitForOutput("Screenshot requested from 1 players"));
            w.Click("buttonPbScreenAll");
            // The screenshot for all reports 4 players, one fewer than the five listed.
            Assert.True(w.Gs.WaitForOutput("Screenshot requested from 4 players"));
        }

        [Fact]
        public void ContextMenuCopiesTheNameTheNickOrTheWholeRow()
        {
            // Each copy clears the clipboard, right-clicks inside column 2 of Bravo's row through
            // OnMouseDown so that row is the menu's row, clicks the item and returns the clipboard
            // text.
            Func<string, string> copy = item => ui.Do(() =>
            {
                Clipboard.Clear();
                int row = w.Grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[1].Value.ToString() == "[QW]Bravo").Index;
                var cell = w.Grid.GetCellDisplayRectangle(2, row, false);
                TestEnv.Call(w.Grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, cell.X + 5, cell.Y + 5, 0));
                w.Get<ToolStripMenuItem>(item).PerformClick();
                return Clipboard.GetText();
            });
            Assert.Equal("[QW]Bravo", copy("copyNameToolStripMenuItem"));
            // The nick is the name without its clan tag: [QW]Bravo gives Bravo.
            Assert.Equal("Bravo", copy("copyNickToolStripMenuItem"));
            // The whole row in the same form as Row: seven cells joined by ';'.
            Assert.Equal("[QW]Bravo;63;Strogg;Player;85;7;9", copy("copyAllToolStripMenuItem"));
            // refresh stats on a column header: no row, nothing to do
            ui.Do(() =>
            {
                // Row index -1 is the column header.
                TestEnv.Call(w.Grid, "OnCellContextMenuStripNeeded", new DataGridViewCellContextMenuStripNeededEventArgs(2, -1));
                w.Get<ToolStripMenuItem>("refreshOnlineStatsToolStripMenuItem").PerformClick();
            });
        }

        [Fact]
        public void GlobalStatsShowEachPlayersRankAndClanFromTheStatsSite()
        {
            // the stats site's replies come from stubs/web, through a proxy on this machine
            var site = new TcpListener(IPAddress.Loopback, 0);
            site.Start();
            new Thread(() => AnswerFromStubsWeb(site)) { IsBackground = true }.Start();
            var proxy = WebRequest.DefaultWebProxy;
            // DefaultWebProxy is process wide, so every WebRequest goes through the local
            // listener; the old proxy is put back in finally.
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", ((IPEndPoint)site.LocalEndpoint).Port);
            Settings.Default.GlobalStats = true;
            try
            {
                w.Click("buttonUpdatePlayers");
                // Returns null while the stats columns do not exist yet, so the wait below keeps
                // polling instead of throwing.
                Func<string, string, string> stat = (player, column) => ui.Do(() => w.Grid.Columns.Contains(column)
                    ? w.Grid.Rows.Cast<DataGridViewRow>().Where(r => r.Cells[1].Value.ToString() == player).Select(r => r.Cells[column].Value.ToString()).FirstOrDefault()
                    : null);
                // Allows up to 40 s for all three players' ranks to arrive.
                Assert.True(TestEnv.WaitUntil(() => stat("Alpha", "Military Rank") == "Sergeant" && stat("Charlie=TAG=", "Military Rank") == "Private"
                    && stat("Delta Echo", "Military Rank") == "Not Available", 40000), "stats of Alpha, Charlie and Delta Echo");
                Assert.Equal("Test Clan", stat("Alpha", "Clan"));
            }
            finally
            {
                // Put back in finally, since Settings.Default and the default proxy are shared
                // with all other tests.
                Settings.Default.GlobalStats = false;
                WebRequest.DefaultWebProxy = proxy;
                site.Stop();
            }
        }

        /// <summary>Answers each proxied request by the file of stubs/web at its path, 404 where there is none.</summary>
        static void AnswerFromStubsWeb(TcpListener site)
        {
            // Serves one connection at a time until the listener is stopped.
            while (true)
            {
                TcpClient client;
                try
                {
                    client = site.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return; // the listener was stopped
                }
                try
                {
                    using (client)
                    using (var stream = client.GetStream())
                    {
                        var head = new StreamReader(stream, Encoding.ASCII);
                        var path = Uri.UnescapeDataString(new Uri(head.ReadLine().Split(' ')[1]).AbsolutePath);
                        // The rest of the request header is read up to the blank line and ignored.
                        while (!string.IsNullOrEmpty(head.ReadLine())) { }
                        var file = Path.Combine(TestEnv.Root, "stubs", "web" + path);
                        var body = File.Exists(file) ? File.ReadAllBytes(file) : new byte[0];
                        // A file that exists is sent as text/xml with 200; otherwise the answer is
                        // 404 with an empty body.
                        var status = File.Exists(file) ? "200 OK\r\nContent-Type: text/xml" : "404 Not Found";
                        // HTTP/1.0 with Content-Length and Connection: close, so the reply ends
                        // with this connection.
                        var reply = Encoding.ASCII.GetBytes("HTTP/1.0 " + status + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
                        stream.Write(reply, 0, reply.Length);
                        stream.Write(body, 0, body.Length);
                    }
                }
                catch (IOException)
                {
                    // the program gave up on this request
                }
            }
        }
    }

    /// <summary>Demos and stopping, restarting and reloading the server.</summary>
    public class MainWindowServerControlTests : IClassFixture<ConnectedWindow>
    {
        readonly ConnectedWindow w;
        readonly Ui ui;

        public MainWindowServerControlTests(ConnectedWindow window)
        {
            w = window;
            ui = w.Ui;
            // Reset runs before each test here too, since xUnit builds one instance per test.
            w.Reset();
        }

        [Fact]
        public void DemoIsRecordedUnderTheTypedNameAndStopped()
        {
            ui.Do(() => w.Get<TextBox>("textBoxDemo").Text = "final");
            w.Click("buttonRecordDemo");
            // The typed name gets the demos/ folder and the .ndm extension in the server's output.
            Assert.True(w.Gs.WaitForOutput("recording net demo demos/final.ndm"));
            w.Click("buttonStopDemo");
            Assert.True(w.Gs.WaitForOutput("stopped recording demos/final.ndm"));
        }

        [Fact]
        public void ClientDemosStartOnAllClients()
        {
            w.Click("buttonStartClientDemos");
            Assert.True(w.Gs.WaitForOutput("demo recording started on 4 clients"));
        }

        [Fact]
        public void StopServerAsksFirstAndShutsTheServerDown()
        {
            // wait is false because the click opens a confirmation that CloseDialog answers.
            w.Click("buttonStopServer", false);
            Assert.Contains("Really want to stop server?", ui.CloseDialog(DialogResult.No));
            // After No, no exit command may reach the server within 1 s.
            Assert.False(w.Gs.WaitForOutput("rcon: exit", 1000));

            w.Click("buttonStopServer", false);
            Assert.NotNull(ui.CloseDialog(DialogResult.Yes));
            Assert.True(w.Gs.WaitForOutput("Shutting down server"));
            // The GameServer's process ends after the shutdown.
            Assert.True(TestEnv.WaitUntil(() => w.Gs.Process.HasExited, 5000));
            w.Click("buttonUpdatePlayers");
            var ping = w.Get<ToolStripStatusLabel>("toolStripStatusLabelPing");
            // Either text is accepted for a refresh against the stopped server.
            Assert.True(ui.WaitFor(() => ping.Text == "Ping timeout" || ping.Text == "Ping Game Server down"));
        }

        [Fact]
        public void ServerMenuOffersStopAndReloadOrRestartAfterTheProfile()
        {
            var menu = w.Get<ToolStripDropDownButton>("toolStripDropDownButton2");
            var restart = w.Get<ToolStripMenuItem>("restartServerToolStripMenuItem");
            var reload = w.Get<ToolStripMenuItem>("reloadServerToolStripMenuItem");

            // The profile's Restart flag decides the menu each time it opens: with it, Restart
            // Server and no reload item; without it, Stop Server and a visible reload item.
            ServerCfg.activeServerProfile.Restart = true;
            ui.Do(() => menu.ShowDropDown());
            Assert.Equal("Restart Server", ui.Do(() => restart.Text));
            Assert.False(ui.Do(() => reload.Visible));
            ui.Do(() => menu.HideDropDown());

            ServerCfg.activeServerProfile.Restart = false;
            ui.Do(() => menu.ShowDropDown());
            Assert.Equal("Stop Server", ui.Do(() => restart.Text));
            Assert.True(ui.Do(() => reload.Visible));
            ui.Post(() => restart.PerformClick());
            // Without auto restart the item only stops the server, and its dialog says it must be
            // started by hand.
            Assert.Contains("You need to start it manualy", ui.CloseDialog(DialogResult.Yes));
            Assert.True(w.Gs.WaitForOutput("Shutting down server"));
            ui.Do(() => menu.HideDropDown());
        }

        [Fact]
        public void RestartExitsTheServerWaitsForItAndReadsItAgain()
        {
            ServerCfg.activeServerProfile.Restart = true;
            ui.Post(() => w.Get<ToolStripMenuItem>("restartServerToolStripMenuItem").PerformClick());
            Assert.Contains("Really want to restart server?", ui.CloseDialog(DialogResult.Yes));
            // Allows up to 8 s for the shutdown to show after Yes.
            Assert.True(w.Gs.WaitForOutput("Shutting down server", 8000));
            Assert.True(TestEnv.WaitUntil(() => w.Gs.Process.HasExited, 5000));

            // the server comes back by itself; the window finds it and reads it again
            w.Restart();
            // The window finds the restarted server by its echo QWPA Test and then reads it again
            // with serverInfo.
            Assert.True(w.Gs.WaitForOutput("rcon: echo QWPA Test", 15000));
            Assert.True(w.Gs.WaitForOutput("rcon: serverInfo", 15000));
            Assert.True(ui.WaitFor(() => w.Main.connected));
        }

        [Fact]
        public void ReloadReloadsTheEngineLoadsACampaignAndReadsTheServerAgain()
        {
            ui.Post(() => w.Get<ToolStripMenuItem>("reloadServerToolStripMenuItem").PerformClick());
            Assert.Contains("complete server reload", ui.CloseDialog(DialogResult.Yes));
            Assert.True(w.Gs.WaitForOutput("reloading engine", 8000));
            Assert.True(w.Gs.WaitForOutput("rcon: admin setCampaign campaign_northamerica", 15000));
            Assert.True(w.Gs.WaitForOutput("rcon: serverInfo", 20000));
            // After the reload the window shows map quarry with campaign northamerica.
            Assert.True(ui.WaitFor(() => w.Text("labelMapCurrent") == "Map            quarry", 10000));
            Assert.Equal("Campaign northamerica", w.Text("labelMapCampaign"));
        }

        [Fact]
        public void RankedServerWithoutAutoRestartIsOnlyWarned()
        {
            // Ranked, without asking before a restart: the reload item only shows a warning, which
            // OK closes, and no reloadEngine reaches the server within 4 s.
            ui.Do(() => w.Main.ranked = true);
            Settings.Default.AskServerRestart = false;
            ui.Do(() => w.Get<ToolStripMenuItem>("reloadServerToolStripMenuItem").PerformClick());
            Assert.Contains("Ranked server need to be restarted!", ui.CloseDialog(DialogResult.OK));
            Assert.False(w.Gs.WaitForOutput("reloadEngine", 4000));
        }
    }
}
