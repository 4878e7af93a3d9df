/*
 * Drives the main window's player update against a locally started game server and checks what
 * both player-list decoders make of its replies, then checks how map cycle commands are pulled out
 * of cvar text. Each test starts a server, points the saved profile at it, opens the main window
 * on its own UI thread and calls Update once per decoder, setting SimplePlayerList before each
 * click. Update and Label reach the window only through ui.Do, so controls are read and written on
 * the window's thread. The extended decoder always runs second, so the list left on the form after
 * a loop is the extended one.
 */
using System.Linq;
using System.Windows.Forms;
using QuakeWarsPowerAdmin.Properties;
using QuakeWarsPowerAdmin.Serverinfo;
using Xunit;

namespace QuakeWarsPowerAdmin.Tests
{
    public class QueryDecodeTests
    {
        /// <summary>
        /// Builds a side rcon connection to the test server from the server's own port and
        /// password, so a test can send admin commands without going through the window under test;
        /// each call makes a new Comunication.
        /// </summary>
        static Comunication Rcon(GameServer gs)
        {
            var com = new Comunication();
            com.HOST = "127.0.0.1";
            com.port = gs.Port;
            com.rconpw = gs.Password;
            com.rcon = true;
            return com;
        }

        /// <summary>
        /// Runs the main window's player update (its Update button) with one decoder and returns the
        /// list it read.
        /// </summary>
        static Playerlist Update(Ui ui, bool simple)
        {
            // Update only works on a Ui whose form is a FormEasyRemote; the cast throws otherwise.
            var main = (FormEasyRemote)ui.Form;
            // The decoder choice rides on this setting, so it has to be set before the click
            // below, not after.
            Settings.Default.SimplePlayerList = simple;
            ui.Do(() =>
            {
                // A fresh Playerlist means the returned list holds only what this update read,
                // with nothing left over from the other decoder's run.
                main.playerlist = new Playerlist();
                // Clearing the map label gives the wait below something to detect; a label still
                // showing the map from the previous run would satisfy it at once.
                TestEnv.Get<Label>(main, "labelMapCurrent").Text = "";
                // Forces updateNextMap on so that this run also fills the next-map part the tests
                // check.
                TestEnv.Set(main, "updateNextMap", true);
                var button = TestEnv.Get<Button>(main, "buttonUpdatePlayers");
                var tabs = TestEnv.Get<TabControl>(main, "tabControlServer");
                // The button's tab is selected first because Button.PerformClick does nothing
                // unless the button can be selected, and a button on a hidden tab page cannot;
                // Single throws if the button sits on no page.
                tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(p => p.Contains(button));
                button.PerformClick();
            });
            // The update finishes after the click has returned, so the test waits for the map
            // label to show the test map, and the assert fails if it never does.
            Assert.True(ui.WaitFor(() => TestEnv.Get<Label>(main, "labelMapCurrent").Text.Contains("area22")));
            return main.playerlist;
        }

        static string Label(Ui ui, string name)
        {
            return ui.Do(() => TestEnv.Get<Label>(ui.Form, name).Text);
        }

        /// <summary>
        /// Runs both decoders against a server that was started with extra player entries, and
        /// checks identical results from each.
        /// </summary>
        [Fact]
        public void BothDecodersReadPlayersBotsTagsAndTheTrailer()
        {
            // a short tag; a name and a tag end with the colour marker; the spectator's team is named
            using (var gs = TestEnv.StartGameServer(new[] { "\"Gunner\"", "\"Gunner^\"", "[QW]", "[Q]", "\"=TAG=\"", "\"=TAG=^\"", "0 0 \"\" 0 0 0", "0 0 spectators 0 0 0" }))
            {
                TestEnv.UseProfile(gs);
                // The match is started over the side connection before the window opens, so both
                // updates see the running game state asserted below.
                Rcon(gs).Send("admin startMatch", true);
                using (var ui = Ui.Start(() => new FormEasyRemote()))
                {
                    // Order matters: simple first, extended second, because the team, XP, kill and
                    // death checks after the loop read the list that the last update left on the
                    // form.
                    foreach (var simple in new[] { true, false })
                    {
                        var list = Update(ui, simple);
                        // The bot counts too: Alpha, Gunner, Bravo, Charlie and Delta Echo make
                        // five.
                        Assert.Equal(5, list.PlayerOnServer);
                        Assert.Equal("Player", list["Alpha"].Type);
                        Assert.Equal(48, list["Alpha"].Ping);
                        Assert.Equal("Bot", list["Gunner"].Type);
                        // The tag keeps its brackets, and TagAfter is false for a tag standing in
                        // front of the name, true for Charlie's trailing one.
                        Assert.Equal("[Q]", list["Bravo"].Tag);
                        Assert.False(list["Bravo"].TagAfter);
                        Assert.Equal("=TAG=", list["Charlie"].Tag);
                        Assert.True(list["Charlie"].TagAfter);
                        // The key for a name containing a space is the whole name, space included.
                        Assert.Equal(80, list["Delta Echo"].Ping);
                        Assert.Equal(5, list["Delta Echo"].Number);
                        Assert.Contains("Running", Label(ui, "labelMapGameState"));
                        Assert.Contains("Objective", Label(ui, "labelMapRule"));
                        Assert.Contains("salvage", Label(ui, "labelMapNext"));
                        // Without a TV relay the viewer label stays empty, unlike the relay test,
                        // where it reads "2 Viewer".
                        Assert.Equal("", Label(ui, "labelTvClients"));
                        // The bounds are in milliseconds: 19 to 20 minutes is 1,140,000 to
                        // 1,200,000, which leaves room for the time spent since the match started.
                        int timeleft = TestEnv.Get<int>(ui.Form, "timeleft");
                        Assert.InRange(timeleft, 19 * 60000, 20 * 60000);
                    }
                    // The extended reply adds team, XP, kills and deaths; the spectators team comes by name.
                    var ext = ((FormEasyRemote)ui.Form).playerlist;
                    Assert.Equal("GDF", ext["Alpha"].Team);
                    Assert.Equal("Strogg", ext["Bravo"].Team);
                    // The reply names this team in lower case; the list holds it capitalised.
                    Assert.Equal("Spectators", ext["Delta Echo"].Team);
                    Assert.Equal(0, ext["Delta Echo"].Kills);
                    // XP is a decimal, so 120.5m compares exactly.
                    Assert.Equal(120.5m, ext["Alpha"].XP);
                    Assert.Equal(12, ext["Alpha"].Kills);
                    Assert.Equal(9, ext["Bravo"].Deaths);
                }
            }
        }

        [Fact]
        public void TvRelayAndEmptyServerRepliesAreRead()
        {
            // The server is started as a TV relay, which adds viewer data to the replies.
            using (var gs = TestEnv.StartGameServer(args: "--tv"))
            {
                TestEnv.UseProfile(gs);
                using (var ui = Ui.Start(() => new FormEasyRemote()))
                {
                    foreach (var simple in new[] { true, false })
                    {
                        var list = Update(ui, simple);
                        Assert.True(list.TV);
                        Assert.Equal(5, list.PlayerOnServer);
                        // Two viewers at first; one relay client is kicked below, leaving "1
                        // Viewer".
                        Assert.Equal("2 Viewer", Label(ui, "labelTvClients"));
                        Assert.Contains("Warmup", Label(ui, "labelMapGameState"));
                    }

                    // With no players left the trailer still reads right.
                    foreach (var name in new[] { "Alpha", "Bravo", "Charlie", "Gunner", "\"Delta Echo\"" })
                        Rcon(gs).Send("admin kick " + name, true);
                    // Dropping relay client 0 is what moves the viewer count from 2 to 1 in the
                    // second loop.
                    Rcon(gs).Send("kickRepeaterClient 0", true);
                    foreach (var simple in new[] { true, false })
                    {
                        var list = Update(ui, simple);
                        // With every player kicked, no player lines come before the trailer, yet
                        // the game state and viewer count must still be read from it.
                        Assert.Equal(0, list.PlayerOnServer);
                        Assert.Equal("1 Viewer", Label(ui, "labelTvClients"));
                        Assert.Contains("Warmup", Label(ui, "labelMapGameState"));
                    }
                }
            }
        }

        [Fact]
        public void MapcycleCommandsAreReadFromCvarValuesAndPrintedLines()
        {
            // Only the first check needs a live server, because GetVar reads the cvar over the
            // connection; the string checks below run after the using block has stopped it.
            using (var gs = TestEnv.StartGameServer())
            {
                TestEnv.UseProfile(gs);
                // the value GetVar gives (the map cycle worker's input)
                Assert.Equal(new[] { "pa002", "sdGameRulesObjective", "maps/salvage" },
                             Tools.getMapcycleCommands(Comunication.GetVar("g_nextMap")));
            }
            // a printed cvar line: only the part after "is:" and before "default:" counts
            Assert.Equal(new[] { "pa000", "sdGameRulesStopWatch", "maps/valley" },
                         Tools.getMapcycleCommands("\"pa002\" is:\"set g_nextMap $pa000;set si_rules sdGameRulesStopWatch;spawnServer maps/valley\" default:\"spawnServer maps/ark\""));
            // no rules part: empty rules; no "$" next cvar or no spawnServer: a single empty string
            Assert.Equal(new[] { "m2", "", "campaign_africa" }, Tools.getMapcycleCommands("set g_nextMap $m2;spawnServer campaign_africa"));
            // The rules part is missing here as well, but the result is not "pa001", "",
            // "maps/ark": the missing "$" alone reduces it to a single empty string.
            Assert.Equal(new[] { "" }, Tools.getMapcycleCommands("set g_nextMap pa001;spawnServer maps/ark"));
            // The rules value is present, yet without spawnServer it does not save the result.
            Assert.Equal(new[] { "" }, Tools.getMapcycleCommands("set g_nextMap $pa001;set si_rules sdGameRulesObjective"));
        }
    }
}
