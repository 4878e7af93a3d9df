/*
 * Drives the admin program's main window in UI tests against a separate game server process, and
 * checks both the rcon commands each control sends and the values a refresh reads back.
 * SettingsWindow starts the server, sets up a profile for it and starts the form on its own thread
 * through Ui.Start. It then selects the first server in the tree and connects. Tests act through
 * Ui.Do, which blocks until done, or through Post, which does not block and is meant for handlers
 * that open a modal dialog; Answer then closes that dialog. Mark records the length of the
 * server's output, so that Sent and Printed see only what came after it. MainWindowSettingsTests
 * shares one connected window across its tests, so each test sets the state it checks;
 * MainWindowServerModeTests builds a fresh window for each test from edited server data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace QuakeWarsPowerAdmin.Tests
{
    /// <summary>
    /// A main window connected through the server window to its own game server stand-in, and
    /// the steps the tests take on it: clicking controls on their tab page, waiting until every
    /// refresh worker is done, reading what the stand-in received.
    /// </summary>
    public sealed class SettingsWindow : IDisposable
    {
        /// <summary>
        /// The server process. Mark, Sent and Printed read its Output list, and Dispose disposes it
        /// last.
        /// </summary>
        public readonly GameServer Gs;
        /// <summary>
        /// Runs code on the form's thread. Every touch of a control goes through its Do, Post or
        /// WaitFor.
        /// </summary>
        public readonly Ui Ui;
        /// <summary>
        /// The main form, cast from Ui.Form. Get looks up the form's fields by name on this object.
        /// </summary>
        public readonly FormEasyRemote Main;

        /// <summary>
        /// Leaves the server's data file unchanged, adds no extra options and connects at once.
        /// </summary>
        public SettingsWindow() : this(null, null) { }

        /// <param name="data">pairs of text to replace in the stand-in's data file (null: as it is)</param>
        /// <param name="args">more stand-in options</param>
        /// <param name="connect">false: the test connects itself, to answer a dialog on the way</param>
        internal SettingsWindow(string[] data, string args, bool connect = true)
        {
            // With data null, StartGameServer is called with only args, so the data file is left
            // as it is.
            Gs = data != null ? TestEnv.StartGameServer(data, args) : TestEnv.StartGameServer(args: args);
            try
            {
                TestEnv.UseProfile(Gs);
                Ui = Ui.Start(() => new FormEasyRemote());
                Main = (FormEasyRemote)Ui.Form;
                // Runs on the form's thread. Connect clicks a button in this server window and
                // acts on the node selected here.
                Ui.Do(() =>
                {
                    Main.frmServer.Show();
                    Main.frmServer.treeViewServer.SelectedNode = Main.frmServer.treeViewServer.Nodes[0];
                });
                // With connect false, the constructor returns still disconnected. The test can
                // then Post Connect itself and Answer the dialog that the first refresh opens.
                if (connect)
                {
                    Connect();
                    // WaitIdle needs connected, no busy worker and a stopped refresh timer, so a
                    // failure here means the first full read did not finish within 30 seconds.
                    Assert.True(WaitIdle(), "connected and refreshed");
                }
            }
            catch
            {
                // No caller ever gets the half-built object, so it is disposed here before the
                // exception goes on. Dispose copes with Ui still being null.
                Dispose();
                throw;
            }
        }

        /// <summary>
        /// The event of the most recent Post. It starts set, so Answer never blocks when nothing
        /// was posted. Only the latest event is kept, so Answer always waits for the last posted
        /// step.
        /// </summary>
        ManualResetEvent posted = new ManualResetEvent(true);

        /// <summary>Clicks Connect in the server window (without waiting).</summary>
        public void Connect()
        {
            // Posted rather than run with Do, because the click can open a modal dialog (the
            // ranked-server warning) that would block a waiting call until it is answered.
            Post(() => TestEnv.Get<Button>(Main.frmServer, "buttonConnect").PerformClick());
        }

        /// <summary>Runs a step that opens a dialog, without waiting; Answer waits for its end.</summary>
        public void Post(Action step)
        {
            // A new unset event replaces posted before the step is queued, so an Answer called
            // straight after waits for this step and not an earlier one.
            var done = posted = new ManualResetEvent(false);
            Ui.Post(() =>
            {
                try
                {
                    step();
                }
                finally
                {
                    // Set in finally, so Answer stops waiting even when the step throws.
                    done.Set();
                }
            });
        }

        /// <summary>
        /// Looks up a field of the main form by name through TestEnv.Get and returns it as T.
        /// </summary>
        public T Get<T>(string field)
        {
            return TestEnv.Get<T>(Main, field);
        }

        /// <summary>Clicks a button (after showing its tab page, as a user would) or a tool strip item.</summary>
        public void Click(string name)
        {
            // Runs on the form's thread and returns only after the click handler has finished.
            Ui.Do(() => ClickNow(name));
        }

        /// <summary>Click for handlers that open a dialog: does not wait.</summary>
        public void PostClick(string name)
        {
            Post(() => ClickNow(name));
        }

        /// <summary>
        /// Handles only tool strip items and buttons; any other control fails at the Button cast.
        /// </summary>
        void ClickNow(string name)
        {
            object o = Get<object>(name);
            if (o is ToolStripItem)
            {
                ((ToolStripItem)o).PerformClick();
                return;
            }
            // Button.PerformClick raises Click only when the button can be selected, which needs
            // it visible, so its tab page is brought forward first.
            ShowPage((Control)o);
            ((Button)o).PerformClick();
        }

        /// <summary>Selects the tab page that holds c.</summary>
        public void ShowPage(Control c)
        {
            // Walks every ancestor, so a page inside a nested tab control and the outer page that
            // holds it are both selected. The parent of a TabPage is taken to be a TabControl.
            for (Control p = c.Parent; p != null; p = p.Parent)
                if (p is TabPage)
                    ((TabControl)p.Parent).SelectedTab = (TabPage)p;
        }

        /// <summary>
        /// Answers the dialog the last posted step opened and waits until that step has ended.
        /// Returns the dialog's texts.
        /// </summary>
        public string Answer(DialogResult answer)
        {
            // CloseDialog answers the open dialog and returns its text. The posted step, whose
            // handler was held in that dialog, then has 30 seconds to finish.
            string text = Ui.CloseDialog(answer);
            Assert.True(posted.WaitOne(30000), "the step that opened the dialog ended");
            return text;
        }

        /// <summary>Connected, no worker busy and no refresh pending.</summary>
        public bool WaitIdle(int ms = 30000)
        {
            // The three conditions are checked again and again on the form's thread until all hold
            // or ms runs out. Counting the running refresh timer as busy keeps a refresh that is
            // due but not yet started from looking idle.
            return Ui.WaitFor(() => !Ui.WorkersBusy() && Main.connected && !Get<System.Windows.Forms.Timer>("timerRefreshSettings").Enabled, ms);
        }

        /// <summary>Clicks Refresh and waits until every setting has been read again.</summary>
        public void Refresh()
        {
            Click("toolStripLabelRefresh");
            Assert.True(WaitIdle(), "refreshed");
        }

        /// <summary>Position in the stand-in's output, for Sent.</summary>
        public int Mark()
        {
            // Lines appended to Output after this count belong to whatever the test does next.
            return Gs.Output.Count;
        }

        /// <summary>
        /// The rcon commands the stand-in received since mark, but for the next map the window
        /// reads every few seconds by itself.
        /// </summary>
        public List<string> Sent(int mark)
        {
            // Keeps lines starting with "rcon: " and cuts that six-character prefix, so "rcon:
            // si_maxplayers 20" becomes "si_maxplayers 20". Only the bare g_nextMap read is
            // dropped; a g_nextMap line that carries a value stays.
            return Gs.Output.Skip(mark).Where(l => l.StartsWith("rcon: ") && l != "rcon: g_nextMap").Select(l => l.Substring(6)).ToList();
        }

        /// <summary>Waits for a line the stand-in printed since mark.</summary>
        public bool Printed(int mark, string text)
        {
            // Polls for up to 10 seconds. It matches a substring in any output line after mark,
            // not only in rcon lines.
            return TestEnv.WaitUntil(() => Gs.Output.Skip(mark).Any(l => l.Contains(text)), 10000);
        }

        /// <summary>The stand-in's value of a cvar, read outside the window.</summary>
        public string Cvar(string name)
        {
            // Opens its own rcon connection, so a value is read without going through the window
            // or its refresh. Tests check the "is:" part of the reply with Contains. The same call
            // also sends a whole command that sets a cvar.
            var com = new Comunication { HOST = "127.0.0.1", port = Gs.Port, rconpw = Gs.Password, rcon = true };
            com.Send(name, true);
            return com.returnData;
        }

        public void Dispose()
        {
            // Ui is null when the constructor fails before Ui.Start returns.
            if (Ui != null)
                Ui.Dispose();
            Gs.Dispose();
        }
    }

    /// <summary>
    /// Settings, configs, maps and bots in a main window connected to one game server stand-in,
    /// shared by the tests (each one sets the state it checks).
    /// </summary>
    public class MainWindowSettingsTests : IClassFixture<SettingsWindow>
    {
        /// <summary>
        /// The one window every test in this class shares, as an xUnit class fixture. Each test
        /// leaves it connected and idle for the next.
        /// </summary>
        readonly SettingsWindow w;

        public MainWindowSettingsTests(SettingsWindow w)
        {
            this.w = w;
        }

        /// <summary>
        /// Chooses the setter by control type. Numbers pass through Convert.ToDecimal, so both int
        /// and decimal values work; check boxes and combo boxes need an exact bool or int; any
        /// other control expects a string.
        /// </summary>
        static void SetValue(Control c, object v)
        {
            if (c is NumericUpDown)
                ((NumericUpDown)c).Value = Convert.ToDecimal(v);
            else if (c is CheckBox)
                ((CheckBox)c).Checked = (bool)v;
            else if (c is ComboBox)
                ((ComboBox)c).SelectedIndex = (int)v;
            else
                c.Text = (string)v;
        }

        /// <summary>
        /// Returns the same kinds of value SetValue takes, except that numbers always come back as
        /// decimal.
        /// </summary>
        static object Value(Control c)
        {
            if (c is NumericUpDown)
                return ((NumericUpDown)c).Value;
            if (c is CheckBox)
                return ((CheckBox)c).Checked;
            if (c is ComboBox)
                return ((ComboBox)c).SelectedIndex;
            return c.Text;
        }

        /// <summary>A value other than v for c (to see a refresh put v back).</summary>
        static object Other(Control c, object v)
        {
            // Gives the minimum for numbers, the flipped bool for check boxes, index 0 for combo
            // boxes and empty text otherwise. If v already equals this result, the refresh check
            // cannot tell a read-back from no change at all.
            if (c is NumericUpDown)
                return ((NumericUpDown)c).Minimum;
            if (c is CheckBox)
                return !(bool)v;
            if (c is ComboBox)
                return 0;
            return "";
        }

        /// <summary>
        /// Sets one value on each settings page and applies them, then checks the command lines
        /// sent. It then scrambles the controls and checks that a refresh puts every applied value
        /// back.
        /// </summary>
        [Fact]
        public void SettingsChangedOnEachPageAreAppliedAndReadBack()
        {
            // control, new value, what the stand-in gets
            var settings = new[]
            {
                // server
                Tuple.Create("numericUpDownMaxplayers", (object)20, "si_maxplayers 20"),
                Tuple.Create("textBoxMotd2", (object)"Have fun", "si_motd_2 \"Have fun\""),
                // advanced 1
                Tuple.Create("checkBoxWarmupDamage", (object)true, "g_warmupDamage 1"),
                Tuple.Create("numericUpDownReviewPause", (object)1.5m, "g_gameReviewPause 1.5"),
                // advanced 2
                Tuple.Create("numericUpDownVoteWait", (object)5, "g_voteWait 5"),
                Tuple.Create("checkBoxDisableVoIP", (object)true, "g_disableGlobalAudio 1"),
                // download
                Tuple.Create("comboBoxServerDownload", (object)2, "net_serverDownload 2"),
                Tuple.Create("textBoxDownloadURL", (object)"http://dl.example.com/", "net_serverDlBaseURL \"http://dl.example.com/\""),
                Tuple.Create("checkBoxDownloadTable", (object)true, "net_serverDlTable *"),
                // TV
                Tuple.Create("textBoxTvName", (object)"Test TV", "ri_name \"Test TV\""),
                Tuple.Create("numericUpDownTvMaxViewer", (object)64, "ri_maxViewers 64"),
                // PunkBuster
                Tuple.Create("checkBoxPbAutoUpdateban", (object)true, "pb_sv_AutoUpdBan 1"),
                Tuple.Create("numericUpDownPbSsWidth", (object)640, "PB_SV_SsWidth 640"),
                // bots
                Tuple.Create("comboBoxBotSkill", (object)3, "bot_skill 3"),
                Tuple.Create("numericUpDownBots", (object)6, "bot_minClients 6"),
            };
            // Looks the control up anew each time it is used.
            Func<string, Control> c = name => w.Get<Control>(name);
            // Each value is set in its own Do call. foreach gives each lambda its own copy of s.
            foreach (var s in settings)
                w.Ui.Do(() => SetValue(c(s.Item1), s.Item2));

            // LAN mode is a radio button, so it is set apart from the table, and its command is
            // checked apart too.
            var lan = w.Get<RadioButton>("radioButtonLan");
            w.Ui.Do(() => lan.Checked = true);

            // Marked before Apply, so Sent holds only the commands Apply and its refresh send.
            int mark = w.Mark();
            w.Click("toolStripLabelApply");
            Assert.True(w.WaitIdle());
            List<string> sent = w.Sent(mark);
            // Each expected line must match exactly, text values quoted included. The order of the
            // lines is not checked.
            foreach (var s in settings)
                Assert.Contains(s.Item3, sent);
            Assert.Contains("net_LANServer 1", sent);
            // Apply sends only what changed; the competition and Pro pages are off on this server.
            Assert.DoesNotContain(sent, l => l.StartsWith("si_motd_1 ") || l.StartsWith("si_name ") || l.StartsWith("es_"));
            // The competition and Pro panels are checked as disabled, read on the form's thread
            // after the apply.
            Assert.False(w.Ui.Do(() => w.Get<Panel>("panelCompetition").Enabled || w.Get<Panel>("panelPro").Enabled));

            // The download page's Test answers each time it is clicked.
            using (var web = new WebServer(TestEnv.Root))
            {
                // The URL now points at a local web server. It is changed after Apply, so the
                // later refresh sets it back to the applied value.
                w.Ui.Do(() => c("textBoxDownloadURL").Text = "http://127.0.0.1:" + web.Port + "/");
                // Three rounds. The label is cleared before each click, so every wait sees a fresh
                // answer and not the one from the round before.
                for (int i = 0; i < 3; i++)
                {
                    w.Ui.Do(() => c("labelDlTest").Text = "");
                    w.PostClick("buttonDlTest");
                    Assert.True(w.Ui.WaitFor(() => c("labelDlTest").Text == "Server responding", 10000));
                }
            }

            // The next refresh reads every value back from the stand-in.
            foreach (var s in settings)
                w.Ui.Do(() => SetValue(c(s.Item1), Other(c(s.Item1), s.Item2)));
            w.Refresh();
            foreach (var s in settings)
            {
                // SetValue took plain ints for number boxes, but Value returns them as decimal, so
                // ints are converted for every control but a combo box. For example, 20 becomes
                // 20m, while the download combo's index 2 stays an int.
                object expected = s.Item2 is int && !(c(s.Item1) is ComboBox) ? Convert.ToDecimal(s.Item2) : s.Item2;
                // Pairing the control's name with its value puts the name into the failure
                // message.
                Assert.Equal(Tuple.Create(s.Item1, expected), Tuple.Create(s.Item1, w.Ui.Do(() => Value(c(s.Item1)))));
            }
        }

        /// <summary>
        /// Checks that a remote config runs only after Yes at the confirmation, and that the
        /// settings are read again after it has run.
        /// </summary>
        [Fact]
        public void ExecuteRemoteConfigAsksThenRunsItAndRereadsTheSettings()
        {
            // On the shared window, auto team is expected to be on before the config runs.
            var autoteam = w.Get<CheckBox>("checkBoxAutoteam");
            Assert.True(w.Ui.Do(() => autoteam.Checked));
            // Finds the item by its exact text among the remote config sub-items. Single fails if
            // the item is missing or listed twice.
            var item = w.Ui.Do(() => w.Get<ToolStripMenuItem>("executeRemoteConfigToolStripMenuItem").DropDownItems
                .Cast<ToolStripItem>().Single(i => i.Text == "configs/competition.cfg"));

            int mark = w.Mark();
            // Posted, because the click opens a confirmation dialog.
            w.Post(() => item.PerformClick());
            Assert.Contains("You are sure to execute configs/competition.cfg?", w.Answer(DialogResult.No));
            Assert.True(w.WaitIdle());
            Assert.DoesNotContain(w.Sent(mark), l => l.StartsWith("exec"));

            // The mark is kept from before the No, so Sent covers both tries and Single shows that
            // only the Yes sent exec.
            w.Post(() => item.PerformClick());
            Assert.NotNull(w.Answer(DialogResult.Yes));
            Assert.True(w.WaitIdle());
            List<string> sent = w.Sent(mark);
            // The expected line has two spaces after exec, exactly as sent.
            Assert.Single(sent, "exec  configs/competition.cfg");
            // The team balance cvar must be read after the exec, which shows the settings were
            // read again. The check box and the warmup length then show the config's values.
            Assert.Contains("si_teamForceBalance", sent.Skip(sent.IndexOf("exec  configs/competition.cfg")));
            Assert.False(w.Ui.Do(() => autoteam.Checked));
            Assert.Equal(1m, w.Ui.Do(() => w.Get<NumericUpDown>("numericUpDownWarmupLength").Value));
        }

        [Fact]
        public void ExecuteLocalConfigSendsItsCommandLinesAndRereadsTheSettings()
        {
            // The configs folder lies under the current directory. made records whether the test
            // creates it, so cleanup removes only what the test made.
            string dir = Path.Combine(Environment.CurrentDirectory, "configs");
            bool made = !Directory.Exists(dir);
            string file = Path.Combine(Directory.CreateDirectory(dir).FullName, "mwb_local.cfg");
            // One full-line comment and one trailing comment. Only the text after "//" is dropped,
            // so the first setting keeps the space before its comment.
            File.WriteAllText(file, "// admin settings\nsi_adminname LocalAdmin // who runs it\ng_complaintLimit 9\n");
            try
            {
                var menu = w.Get<ToolStripMenuItem>("executeLocalConfigToolStripMenuItem");
                var fileMenu = w.Get<ToolStripDropDownButton>("toolStripDropDownButtonFile");
                // The File drop-down is open while the item is looked up and is closed again
                // before the click.
                w.Ui.Do(() => fileMenu.ShowDropDown());
                var item = w.Ui.Do(() => menu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "mwb_local.cfg"));
                w.Ui.Do(() => fileMenu.HideDropDown());

                int mark = w.Mark();
                w.Post(() => item.PerformClick());
                Assert.Contains("You are sure to execute mwb_local.cfg?", w.Answer(DialogResult.Yes));
                Assert.True(w.WaitIdle());
                List<string> sent = w.Sent(mark);
                // The first two commands are the file's two setting lines, in file order and with
                // both comments removed.
                Assert.Equal(new[] { "si_adminname LocalAdmin ", "g_complaintLimit 9" }, sent.Take(2));
                Assert.DoesNotContain(sent, l => l.Contains("admin settings") || l.Contains("who runs it"));
                // Running the file leaves tab page 6 selected, and the refresh shows both new
                // values.
                Assert.Equal(6, w.Ui.Do(() => w.Get<TabControl>("tabControlServer").SelectedIndex));
                Assert.Equal("LocalAdmin", w.Ui.Do(() => w.Get<TextBox>("textBoxAdminName").Text));
                Assert.Equal(9m, w.Ui.Do(() => w.Get<NumericUpDown>("numericUpDownComplaintLimit").Value));
            }
            finally
            {
                // Runs even when an assert fails. Directory.Delete without recursion fails if the
                // folder is no longer empty.
                File.Delete(file);
                if (made)
                    Directory.Delete(dir);
            }
        }

        /// <summary>
        /// Checks that applying the TV delay sets the cvar and then reconnects.
        /// </summary>
        [Fact]
        public void TvRelayDelayIsAppliedWithAReconnect()
        {
            var apply = w.Get<Button>("buttonTvApply");
            w.Ui.Do(() =>
            {
                // The TV page is shown so its Apply button can be clicked, and changing the delay
                // enables that button.
                w.ShowPage(apply);
                w.Get<NumericUpDown>("numericUpDownTvDelay").Value = 3;
            });
            Assert.True(w.Ui.Do(() => apply.Enabled));

            int mark = w.Mark();
            w.Click("buttonTvApply");
            // Exactly two commands, the delay then reconnect. Cvar then confirms the value on the
            // server over its own connection.
            Assert.Equal(new[] { "net_clientRepeaterDelay 3", "reconnect" }, w.Sent(mark));
            Assert.Contains("is:\"3\"", w.Cvar("net_clientRepeaterDelay"));
        }

        /// <summary>
        /// Checks the map list for one rule, then changes the map under each rule and checks which
        /// map and rule class the server spawns.
        /// </summary>
        [Fact]
        public void MapsAreListedAndChangedWithEachRule()
        {
            var rule = w.Get<ComboBox>("comboBoxMapsRule");
            var maps = w.Get<ListBox>("listBoxMaps");
            // The map list is refreshed first, and the test waits until idle before filtering by
            // rule.
            w.Click("buttonRefreshMaps");
            Assert.True(w.WaitIdle());
            w.Ui.Do(() => rule.SelectedItem = "Objective");
            Assert.Equal(new[] { "area22", "ark", "canyon", "island", "outskirts", "quarry", "refinery", "salvage", "sewer", "slipgate", "valley", "volcano" },
                         w.Ui.Do(() => maps.Items.Cast<string>().ToArray()));

            // rule, map or campaign picked, what the stand-in loads
            foreach (var change in new[]
            {
                Tuple.Create("StopWatch", "ark", "spawning maps/ark.entities (sdGameRulesStopWatch)"),
                Tuple.Create("Objective", "island", "spawning maps/island.entities (sdGameRulesObjective)"),
                Tuple.Create("Campaign", "africa", "spawning maps/area22.entities (sdGameRulesCampaign)"),
            })
            {
                // Each change is marked on its own, and Printed looks for the server's spawn line
                // naming the map and the rule class. Picking the campaign africa loads area22.
                int mark = w.Mark();
                w.Ui.Do(() =>
                {
                    rule.SelectedItem = change.Item1;
                    maps.SelectedItem = change.Item2;
                });
                w.Click("buttonChangeMap");
                Assert.True(w.Printed(mark, change.Item3), change.Item3);
            }

            // A change takes exactly one map.
            w.Ui.Do(() => maps.SetSelected(1, true));
            // A second map is added to the selection, and with two maps selected Change map is
            // disabled.
            Assert.False(w.Ui.Do(() => w.Get<Button>("buttonChangeMap").Enabled));
        }

        /// <summary>
        /// Checks that Set next map writes g_nextMap, that Next map loads it, and that Restart map
        /// loads the same map again.
        /// </summary>
        [Fact]
        public void SetNextMapIsLoadedByNextMap_RestartMapReloadsIt()
        {
            var rule = w.Get<ComboBox>("comboBoxMapsRule");
            var maps = w.Get<ListBox>("listBoxMaps");
            w.Ui.Do(() =>
            {
                w.ShowPage(maps);
                rule.SelectedItem = "StopWatch";
                maps.SelectedItem = "sewer";
            });
            int mark = w.Mark();
            // The next map is stored as a spawnServer command and read straight from the server.
            w.Click("buttonSetNextmap");
            Assert.Contains("spawnServer maps/sewer", w.Cvar("g_nextMap"));

            // The mark dates from before Set next map, so Printed finds the spawn that Next map
            // causes.
            w.Click("buttonNextMap");
            Assert.True(w.Printed(mark, "spawning maps/sewer.entities (sdGameRulesStopWatch)"));

            mark = w.Mark();
            // Restart sends serverMapRestart, and the server spawns the same map and rule again.
            w.Click("buttonRestartMap");
            Assert.Contains("serverMapRestart", w.Sent(mark));
            Assert.True(w.Printed(mark, "spawning maps/sewer.entities (sdGameRulesStopWatch)"));
            Assert.True(w.WaitIdle());

            // A next map whose rule comes last gets both replaced.
            w.Cvar("g_nextMap \"spawnServer maps/ark;si_rules sdGameRulesObjective\"");
            w.Ui.Do(() =>
            {
                rule.SelectedItem = "StopWatch";
                maps.SelectedItem = "sewer";
            });
            // g_nextMap now holds a map followed by a rule. After the set, both parts carry the
            // new values, sewer and StopWatch, in the same order.
            w.Click("buttonSetNextmap");
            Assert.Contains("is:\"spawnServer maps/sewer;si_rules sdGameRulesStopWatch\"", w.Cvar("g_nextMap"));
        }

        /// <summary>
        /// Builds a map cycle, reorders it with buttons and by dragging, then saves, reads back and
        /// activates it.
        /// </summary>
        [Fact]
        public void MapCycleIsBuiltSavedAndReadBack()
        {
            var rule = w.Get<ComboBox>("comboBoxMapsRule");
            var maps = w.Get<ListBox>("listBoxMaps");
            var cycle = w.Get<ListBox>("listBoxMapCycle");
            Func<string[]> cycleMaps = () => w.Ui.Do(() => cycle.Items.Cast<string>().ToArray());
            // The shared window may already hold a cycle, so every entry is selected and removed
            // to start empty.
            w.Ui.Do(() =>
            {
                w.ShowPage(cycle);
                for (int i = 0; i < cycle.Items.Count; i++)
                    cycle.SetSelected(i, true);
            });
            w.Click("buttonRemoveMaps");
            Assert.Empty(cycleMaps());

            w.Ui.Do(() =>
            {
                rule.SelectedItem = "Objective";
                foreach (string map in new[] { "outskirts", "quarry", "refinery" })
                    maps.SetSelected(maps.Items.IndexOf(map), true);
            });
            w.Click("buttonAddMaps");
            Assert.Equal(new[] { "outskirts", "quarry", "refinery" }, cycleMaps());
            // Down on the first entry turns outskirts, quarry, refinery into quarry, outskirts,
            // refinery; Up on the third then gives quarry, refinery, outskirts.
            w.Ui.Do(() => cycle.SelectedIndex = 0);
            w.Click("buttonDownCycle");
            w.Ui.Do(() =>
            {
                cycle.ClearSelected();
                cycle.SelectedIndex = 2;
            });
            w.Click("buttonUpCycle");
            Assert.Equal(new[] { "quarry", "refinery", "outskirts" }, cycleMaps());
            // An entry dragged within the cycle (onto an entry, below the last) moves there.
            Action<int, int> drag = (from, to) => w.Ui.Do(() =>
            {
                // The drag data carries the item under "dragdrop" and its source index under
                // "cycleIndex". The drop point is 2 pixels into row `to`. DragEventArgs takes
                // screen coordinates, hence PointToScreen.
                var data = new DataObject("dragdrop", new object[] { cycle.Items[from] });
                data.SetData("cycleIndex", from);
                var p = cycle.PointToScreen(new System.Drawing.Point(5, to * cycle.ItemHeight + 2));
                TestEnv.Call(cycle, "OnDragDrop", new DragEventArgs(data, 0, p.X, p.Y, DragDropEffects.Move, DragDropEffects.Move));
            });
            // Dropping the last entry on row 0 moves outskirts to the front. Dropping the first
            // entry on row 3, below the last row, moves it to the end.
            drag(2, 0);
            Assert.Equal(new[] { "outskirts", "quarry", "refinery" }, cycleMaps());
            drag(0, 3);
            Assert.Equal(new[] { "quarry", "refinery", "outskirts" }, cycleMaps());

            // A cycle holds one game rule.
            w.Ui.Do(() =>
            {
                rule.SelectedItem = "StopWatch";
                maps.SelectedItem = "ark";
            });
            // Posted, because adding a map under another rule opens a message box. After OK the
            // cycle still has its three maps.
            w.PostClick("buttonAddMaps");
            Assert.Contains("Clear the mapcycle before you use other game rule.", w.Answer(DialogResult.OK));
            Assert.Equal(3, cycleMaps().Length);

            int mark = w.Mark();
            w.Click("buttonSaveCycle");
            Assert.True(w.WaitIdle());
            List<string> sent = w.Sent(mark);
            // Each entry is saved as a numbered cvar that sets g_nextMap to the next entry, then
            // the rule and the spawn. The last entry, pa002, points back to pa000, which closes
            // the loop.
            Assert.Contains("setu pa000 \"set g_nextMap $pa001;set si_rules sdGameRulesObjective;spawnServer maps/quarry\"", sent);
            Assert.Contains("setu pa002 \"set g_nextMap $pa000;set si_rules sdGameRulesObjective;spawnServer maps/outskirts\"", sent);
            Assert.Contains("set g_nextMap $pa000", sent);
            // The save refreshes the maps, which reads the cycle back from the stand-in.
            Assert.Equal(new[] { "quarry", "refinery", "outskirts" }, cycleMaps());
            Assert.Equal("Objective", w.Ui.Do(() => w.Get<Label>("labelMapcycleRule").Text));

            // Activate starts the saved cycle again after a one-off next map.
            w.Ui.Do(() =>
            {
                maps.ClearSelected();
                maps.SelectedItem = "ark";
            });
            // A one-off next map replaces the cycle's entry in g_nextMap. Activate then puts the
            // cycle's first map, quarry, back.
            w.Click("buttonSetNextmap");
            Assert.Contains("spawnServer maps/ark", w.Cvar("g_nextMap"));
            w.Click("buttonMapcycleActivate");
            Assert.Contains("spawnServer maps/quarry", w.Cvar("g_nextMap"));
            Assert.True(w.WaitIdle());
        }

        /// <summary>
        /// Turns bots off and on with Apply, then adds a bot in manual mode and kicks all bots.
        /// </summary>
        [Fact]
        public void BotsAreDisabledAndEnabled_AddedByHand_AndAllKicked()
        {
            var enable = w.Get<CheckBox>("checkBoxEnableBots");
            // Turning bots off hides the bot panel. Apply then sends bot_enable 0 and a kick of
            // all bots, and the server reports that its bot was kicked.
            w.Ui.Do(() =>
            {
                w.ShowPage(enable);
                enable.Checked = false;
            });
            Assert.False(w.Ui.Do(() => w.Get<Panel>("panelBots").Visible));
            int mark = w.Mark();
            w.Click("toolStripLabelApply");
            Assert.True(w.WaitIdle());
            Assert.Contains("bot_enable 0", w.Sent(mark));
            Assert.Contains("admin kickAllBots", w.Sent(mark));
            Assert.True(w.Printed(mark, "Gunner was kicked"));

            w.Ui.Do(() => enable.Checked = true);
            Assert.True(w.WaitIdle());
            mark = w.Mark();
            w.Click("toolStripLabelApply");
            Assert.True(w.WaitIdle());
            Assert.Contains("bot_enable 1", w.Sent(mark));

            // Manual mode: no minimum of bots, the add panel opens.
            mark = w.Mark();
            // Manual mode sends its two commands at once, without Apply, and shows -1 as the
            // minimum.
            w.Ui.Do(() => w.Get<CheckBox>("checkBoxBotsManual").Checked = true);
            Assert.Equal(new[] { "bot_enable 1", "bot_minClients -1" }, w.Sent(mark));
            Assert.Equal(-1m, w.Ui.Do(() => w.Get<NumericUpDown>("numericUpDownBots").Value));
            Assert.True(w.Ui.Do(() => w.Get<Panel>("panelBotsAdd").Enabled));
            w.Ui.Do(() =>
            {
                // Race index 1 and the technician class show up in the addbot command as strogg
                // technician.
                w.Get<ComboBox>("comboBoxBotRace").SelectedIndex = 1;
                w.Get<ComboBox>("comboBoxBotClass").SelectedItem = "technician";
            });
            w.Click("buttonAddBot");
            Assert.Contains("admin addbot strogg technician", w.Sent(mark));
            Assert.True(w.Printed(mark, "Hunter joined strogg as technician"));

            mark = w.Mark();
            w.Click("buttonKickAllBots");
            // Kick all sends exactly one command.
            Assert.Equal(new[] { "admin kickAllBots" }, w.Sent(mark));
            Assert.True(w.Printed(mark, "Hunter was kicked"));
            // Manual mode is turned off again, for the tests that share this window.
            w.Ui.Do(() => w.Get<CheckBox>("checkBoxBotsManual").Checked = false);
        }
    }

    /// <summary>
    /// Pages that depend on the kind of server: ranked, competition and ETQW Pro, TV relay. Each
    /// test has its own stand-in and main window.
    /// </summary>
    public class MainWindowServerModeTests
    {
        [Fact]
        public void RankedServerWarnsThenKeepsItsUnrankedOnlySettings()
        {
            // The data pairs turn the server ranked and set six private clients. connect false
            // lets the test answer the ranked warning itself.
            using (var w = new SettingsWindow(new[] { "ranked 0", "ranked 1", "si_privateClients \"0\"", "si_privateClients \"6\"" }, "", false))
            {
                // Cancel at the warning stops the refresh.
                w.Connect();
                // Cancel at the warning leaves the window disconnected and the ranked label unset.
                Assert.Contains("This is a ranked server", w.Answer(DialogResult.Cancel));
                Assert.False(w.Ui.Do(() => w.Main.connected));
                Assert.NotEqual("ranked", w.Ui.Do(() => w.Get<Label>("labelRanked").Text));

                w.Click("toolStripLabelRefresh");
                // Answered with OK this time, the refresh finishes and the listed controls are
                // disabled.
                Assert.Contains("This is a ranked server", w.Answer(DialogResult.OK));
                Assert.True(w.WaitIdle());
                Assert.Equal("ranked", w.Ui.Do(() => w.Get<Label>("labelRanked").Text));
                foreach (string name in new[] { "numericUpDownTimelimit", "checkBoxUsePW", "checkBoxTeamDamage", "numericUpDownVoteWait", "checkBoxStopWatchMode", "panelBots", "comboBoxMapsRule", "buttonStartMatch" })
                    Assert.False(w.Ui.Do(() => w.Get<Control>(name).Enabled), name);
                // The window shows 4 private slots although the data file holds 6, and Apply all
                // later sends 4.
                Assert.Equal(4m, w.Ui.Do(() => w.Get<NumericUpDown>("numericUpDownPrivateSlots").Value));

                // Apply all sends every setting but those a ranked server must keep.
                int mark = w.Mark();
                // Apply all sends every setting. Each cvar in the list below must not begin any
                // sent line.
                w.Click("toolStripButton1");
                Assert.True(w.WaitIdle());
                List<string> sent = w.Sent(mark);
                Assert.Contains("si_maxplayers 24", sent);
                Assert.Contains("si_privateClients 4", sent);
                foreach (string cvar in new[] { "si_minPlayers", "g_password", "si_timelimit", "si_pure", "si_teamDamage", "g_voteWait", "si_adminStart", "g_stopWatchMode", "net_allowCheats" })
                    Assert.DoesNotContain(sent, l => l.StartsWith(cvar));
            }
        }

        [Fact]
        public void ProAndCompetitionPagesWorkOnlyOnTheirServer()
        {
            // Replacement pairs that set the mod and the competition rule, and that put a block of
            // es_ cvars before the section header the data file already holds.
            var pro = new[]
            {
                "fs_game \"\" I", "fs_game \"etqwpro\" I",
                "si_rules \"sdGameRulesObjective\"", "si_rules \"sdGameRulesCompetition\"",
                "[punkbuster]", "es_proversion \"1.3.0\"\nes_vehicleMode \"4\"\nes_vehicleLimit \"3\"\nes_allowBumblebee \"1\"\nes_allowAnansi \"1\"\n"
                + "es_allowTormentor \"1\"\nes_allowTitan \"1\"\nes_allowDesecrator \"1\"\nes_allowCyclops \"1\"\nes_allowVehiclesLastObjective \"0\"\n\n[punkbuster]",
            };
            using (var w = new SettingsWindow(pro, ""))
            {
                Assert.EndsWith("etqwpro", w.Ui.Do(() => w.Get<Label>("labelMod").Text));
                Assert.True(w.Ui.Do(() => w.Get<Panel>("panelPro").Enabled && w.Get<Panel>("panelCompetition").Enabled));
                Assert.Equal("1.3.0", w.Ui.Do(() => w.Get<Label>("labelProMod").Text));
                // The Pro controls are read by their field names. Their values must match the es_
                // cvars of the data file: mode 4 and limit 3.
                var mode = w.Get<PAComboBox>("paComboBox1");
                var limit = w.Get<PANumericUpDown>("paNumericUpDown3");
                var bumblebee = w.Get<PACheckbox>("paCheckbox1");
                var titan = w.Get<PACheckbox>("paCheckbox4");
                Assert.Equal(4, w.Ui.Do(() => mode.SelectedIndex));
                Assert.Equal(3m, w.Ui.Do(() => limit.Value));
                Assert.False(w.Ui.Do(() => w.Get<PACheckbox>("paCheckbox7").Checked));

                // "No heavy vehicles" greys the heavy ones.
                w.Ui.Do(() =>
                {
                    w.ShowPage(mode);
                    // Mode 3 greys the titan but not the bumblebee. Apply then sends the mode, the
                    // limit and the unchecked bumblebee.
                    mode.SelectedIndex = 3;
                    limit.Value = 5;
                    bumblebee.Checked = false;
                });
                Assert.False(w.Ui.Do(() => titan.Enabled));
                Assert.True(w.Ui.Do(() => bumblebee.Enabled));
                int mark = w.Mark();
                w.Click("toolStripLabelApply");
                Assert.True(w.WaitIdle());
                List<string> sent = w.Sent(mark);
                Assert.Contains("es_vehicleMode 3", sent);
                Assert.Contains("es_vehicleLimit 5", sent);
                Assert.Contains("es_allowBumblebee 0", sent);

                // Scrambled values, which the refresh must replace with 3, 5 and unchecked.
                w.Ui.Do(() =>
                {
                    mode.SelectedIndex = 0;
                    limit.Value = 0;
                    bumblebee.Checked = true;
                });
                w.Refresh();
                Assert.Equal(3, w.Ui.Do(() => mode.SelectedIndex));
                Assert.Equal(5m, w.Ui.Do(() => limit.Value));
                Assert.False(w.Ui.Do(() => bumblebee.Checked));

                // The competition rule is offered for a map change.
                var rule = w.Get<ComboBox>("comboBoxMapsRule");
                // The rule box shows Competition, and a map change spawns under that rule.
                Assert.Equal("Competition", w.Ui.Do(() => rule.Text));
                mark = w.Mark();
                w.Ui.Do(() => w.Get<ListBox>("listBoxMaps").SelectedItem = "canyon");
                w.Click("buttonChangeMap");
                Assert.True(w.Printed(mark, "spawning maps/canyon.entities (sdGameRulesCompetition)"));
            }
        }

        /// <summary>
        /// Enables TV, which reloads the server, then checks that the TV test answers only while
        /// the relay is running.
        /// </summary>
        [Fact]
        public void TvEnableReloadsTheServer_ThenTheRelayAnswersTheTest()
        {
            using (var w = new SettingsWindow())
            using (var relay = TestEnv.StartGameServer(args: "--tv"))
            {
                // The TV port is set to the port of a second server started in TV mode.
                var port = w.Get<NumericUpDown>("numericUpDownTvPort");
                w.Ui.Do(() =>
                {
                    w.ShowPage(port);
                    port.Value = relay.Port;
                });
                int mark = w.Mark();
                w.PostClick("buttonTvEnable");
                // No at the warning sends nothing at all.
                Assert.Contains("To enable/disable tv mode", w.Answer(DialogResult.No));
                Assert.True(w.WaitIdle());
                Assert.Empty(w.Sent(mark));

                w.PostClick("buttonTvEnable");
                Assert.NotNull(w.Answer(DialogResult.Yes));
                // Waits until the reload arrives. The port, the spawn flag and the reload must be
                // the first three commands sent.
                Assert.True(w.Gs.WaitForOutput("rcon: reloadEngine"));
                List<string> sent = w.Sent(mark);
                Assert.Equal(new[] { "seta net_repeaterPort " + relay.Port, "seta net_spawnRepeater 1", "reloadEngine" }, sent.Take(3));
                // After the reload the refresh shows the relay on.
                Assert.True(w.Ui.WaitFor(() => w.Get<Label>("labelETQWTV").Text == "ETQW:TV enabled", 60000));
                Assert.True(w.WaitIdle());
                Assert.Equal("Disable", w.Ui.Do(() => w.Get<Button>("buttonTvEnable").Text));
                // With TV on, the TV panel is enabled, the port is locked and the button offers
                // Disable.
                Assert.True(w.Ui.Do(() => w.Get<Panel>("panelTV").Enabled && !port.Enabled));
                Assert.Equal(relay.Port, (int)w.Ui.Do(() => port.Value));

                var result = w.Get<Label>("labelTvTest");
                w.Click("buttonTvTest");
                Assert.Equal("TV Server responding", w.Ui.Do(() => result.Text));
                relay.Dispose();
                // With the relay disposed, the same test reports no response.
                w.Click("buttonTvTest");
                Assert.Equal("TV Server not responding", w.Ui.Do(() => result.Text));
            }
        }

        [Fact]
        public void TvClientsAreListedAndKicked()
        {
            // The data pair turns the TV relay on at start.
            using (var w = new SettingsWindow(new[] { "net_spawnRepeater \"0\"", "net_spawnRepeater \"1\"" }, ""))
            {
                var clients = w.Get<ListView>("listViewTVClients");
                w.Click("buttonTvListClients");
                // Listing shows two viewers and one repeater entry.
                Assert.Equal(new[] { "Viewer1", "Viewer2", "repeater (1)" }, w.Ui.Do(() => clients.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray()));

                w.Ui.Do(() =>
                {
                    clients.Items[1].Selected = true;
                    clients.Items[2].Selected = true;
                });
                int mark = w.Mark();
                w.Click("buttonTvKickClients");
                // The kick lists the clients, kicks the two selected entries by number and lists
                // again, after which only Viewer1 remains.
                Assert.Equal(new[] { "listRepeaterClients", "kickRepeaterClient 1", "kickRepeaterClient 2", "listRepeaterClients" }, w.Sent(mark));
                Assert.Equal(new[] { "Viewer1" }, w.Ui.Do(() => clients.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray()));
            }
        }
    }
}
