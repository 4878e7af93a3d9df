// Stand-in for the game's (Enemy Territory: Quake Wars) dedicated server, which can't be had
// here: its state (cvars, players, maps, files, PunkBuster settings, UCON entries, TV clients),
// its game clock and its console commands. The first state comes from the data file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace GameServer
{
    /// <summary>
    /// Keeps an in-memory server that the constructor fills from a sectioned data file, so that
    /// Execute can run console lines against it and InfoResponse can build query replies from the
    /// same state. Execute first calls Update to move the warmup, match and review clock along,
    /// then splits the text into commands and returns every printed line it captured. Maps,
    /// configs, demos and screenshots exist only as keys in Files, so nothing is read from or
    /// written to disk after the data file. Cvar flags, net_allowCheats and
    /// net_serverPunkbusterEnabled decide which commands take effect.
    /// </summary>
    class Player
    {
        public int Slot, Ping, Kills, Deaths, Warnings;
        public string Name, Tag = "", Team = "", Group = "default", Class = "";
        public bool TagAfter, Bot, Muted, VoipMuted;
        public float XP;
        public string Plain { get { return Game.NoColor(Name); } }
    }

    class Cvar
    {
        public string Name, Value, Reset;
        /// <summary>' ' normal, 'R' read only, 'I' write protected, 'C' cheat protected.</summary>
        public char Flag = ' ';
    }

    class UconEntry
    {
        public string Type, Mask, Name, Password;
        public IPEndPoint Target;
    }

    class TvClient
    {
        public int Id, Ping;
        public bool Repeater;
        public string Name, Address;
    }

    class Game
    {
        public readonly Dictionary<string, Cvar> Cvars = new Dictionary<string, Cvar>(StringComparer.OrdinalIgnoreCase);
        public readonly Dictionary<string, string> Pb = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public readonly List<Player> Players = new List<Player>();
        public readonly List<string> Maps = new List<string>();
        public readonly Dictionary<string, List<string>> Campaigns = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
        public readonly Dictionary<string, List<string>> Files = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
        public readonly List<string> Bans = new List<string>(), PbBans = new List<string>(), BotNames = new List<string>();
        public readonly List<TvClient> TvClients = new List<TvClient>();
        public readonly List<UconEntry> Ucon = new List<UconEntry>();
        public bool Tv, Ranked, Running, Paused, Quit;
        /// <summary>PunkBuster's ucon support: on with pbucon.use written and PunkBuster restarted.</summary>
        public bool UconOn;
        public int OsMask = 7;
        public string PbVersion = "";
        /// <summary>Console sink: every line the server prints.</summary>
        public Action<string> Output = Console.WriteLine;

        // game clock: 1 warmup, 2 running, 4 review; phaseEnd in ms of clock
        public int State;
        public bool SecondRound;
        double phaseEnd, pausedAt;
        int campaignMap = -1, nextTvId, spawnCount;
        string demo, connectedTo;
        readonly System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
        List<string> captured;

        static readonly string[][] commands =
        {
            new[] { "admin", "server admin commands: kick, ban, warn, setTeam, addbot, listbans, setCampaign, ..." },
            new[] { "connect", "connects to a server (TV relay)" },
            new[] { "dir", "lists a folder" },
            new[] { "dirtree", "lists a folder with its subfolders" },
            new[] { "disconnect", "shuts down the server or the TV connection" },
            new[] { "echo", "prints text" },
            new[] { "exec", "executes a config file" },
            new[] { "exit", "exits the server" },
            new[] { "kickRepeaterClient", "kicks a TV client or repeater" },
            new[] { "listcmds", "lists commands" },
            new[] { "listcvars", "lists cvars" },
            new[] { "listRepeaterClients", "lists TV clients and repeaters" },
            new[] { "nextMap", "runs g_nextMap" },
            new[] { "pauseGame", "pauses the game" },
            new[] { "reconnect", "reconnects the TV connection" },
            new[] { "recordNetDemo", "records a net demo" },
            new[] { "reloadEngine", "reloads the engine" },
            new[] { "say", "sends a chat message" },
            new[] { "serverInfo", "prints the server info" },
            new[] { "serverMapRestart", "restarts the map" },
            new[] { "serverStartDemos", "starts demo recording on all clients" },
            new[] { "set", "sets a cvar" },
            new[] { "seta", "sets a cvar and flags it archived" },
            new[] { "sets", "sets a cvar and flags it server info" },
            new[] { "setu", "sets a cvar and flags it user info" },
            new[] { "spawnServer", "spawns a server with a map or campaign" },
            new[] { "stopNetDemo", "stops recording a net demo" },
            new[] { "unbindall", "unbinds all keys" },
            new[] { "unPauseGame", "unpauses the game" },
            new[] { "WriteConfig", "writes the archived cvars to a config file" },
        };

        #region data file

        public Game(string dataFile, bool tv)
        {
            Tv = tv;
            string section = "";
            List<string> file = null;
            foreach (string raw in File.ReadAllLines(dataFile))
            {
                string line = raw.Trim();
                if (line.StartsWith("["))
                {
                    section = line.Trim('[', ']');
                    file = null;
                    if (section.StartsWith("file "))
                        Files[section.Substring(5).Trim().TrimStart('/')] = file = new List<string>();
                    continue;
                }
                if (file != null)
                {
                    file.Add(raw);
                    continue;
                }
                if (line == "" || line.StartsWith("#"))
                    continue;
                List<string> t = Tokenize(line);
                switch (section)
                {
                    case "server":
                        if (t[0] == "ranked") Ranked = t[1] == "1";
                        if (t[0] == "ucon") UconOn = t[1] == "1";
                        if (t[0] == "osmask") OsMask = int.Parse(t[1]);
                        if (t[0] == "pbversion") PbVersion = t[1];
                        break;
                    case "cvars":
                        Cvars[t[0]] = new Cvar { Name = t[0], Value = t[1], Reset = t[1], Flag = t.Count > 2 ? t[2][0] : ' ' };
                        break;
                    case "punkbuster":
                        Pb[t[0]] = t[1];
                        break;
                    case "players":
                        Players.Add(new Player
                        {
                            Slot = int.Parse(t[0]), Ping = int.Parse(t[1]), Name = t[2], Tag = t[3], TagAfter = t[4] == "1",
                            Bot = t[5] == "1", Team = t[6], XP = float.Parse(t[7], CultureInfo.InvariantCulture),
                            Kills = int.Parse(t[8]), Deaths = int.Parse(t[9])
                        });
                        break;
                    case "maps":
                        Maps.Add(t[0]);
                        Files["maps/" + t[0] + ".entities"] = new List<string>();
                        break;
                    case "campaigns":
                        Campaigns[t[0]] = t.Skip(1).ToList();
                        break;
                    case "bans":
                        Bans.Add(t[0]);
                        break;
                    case "botnames":
                        BotNames.Add(t[0]);
                        break;
                    case "tvclients":
                        TvClients.Add(new TvClient { Id = nextTvId++, Repeater = t[0] == "repeater", Address = t[1], Name = t.Count > 2 ? t[2] : "", Ping = t.Count > 3 ? int.Parse(t[3]) : 0 });
                        break;
                }
            }
            if (Get("si_map") != "")
                LoadMap(Get("si_map"), false);
            List<string> maps;
            if (Campaigns.TryGetValue(Get("si_campaign"), out maps) && Get("si_rules") == "sdGameRulesCampaign")
                campaignMap = maps.FindIndex(m => Get("si_map") == "maps/" + m + ".entities");
            // A relay shows the game it relays but runs no game of its own.
            Running = !tv && Get("si_map") != "";
        }

        #endregion

        #region console

        /// <summary>Runs a command line (several commands split by ';') and returns what it printed.</summary>
        public List<string> Execute(string text)
        {
            captured = new List<string>();
            Update();
            foreach (string command in SplitCommands(text))
                ExecuteOne(command);
            List<string> result = captured;
            captured = null;
            return result;
        }

        public void Print(string line)
        {
            if (captured != null)
                captured.Add(line);
            Output(line);
        }

        void PbPrint(string line)
        {
            Print(Pb["pb_sv_MsgPrefix"] + ": " + line);
        }

        void ExecuteOne(string line)
        {
            List<string> t = Tokenize(line);
            if (t.Count == 0)
                return;
            string rest = line.Trim().Length > t[0].Length ? line.Trim().Substring(t[0].Length).Trim() : "";
            switch (t[0].ToLowerInvariant())
            {
                case "echo":
                    Print(string.Join(" ", t.Skip(1)));
                    break;
                // In this stub set, seta, sets and setu all only store the value, whereas the id
                // Tech 4 engine also flags the cvar as archived, server info or user info for
                // seta, sets and setu.
                case "set":
                case "seta":
                case "sets":
                case "setu":
                    if (t.Count < 3)
                        Print("usage: " + t[0] + " <variable> <value>");
                    else
                        SetCvar(t[1], string.Join(" ", t.Skip(2)), true);
                    break;
                case "serverinfo":
                    ServerInfo();
                    break;
                case "listcmds":
                    string[][] cmds = commands.Where(c => Match(t, c[0])).ToArray();
                    foreach (string[] c in cmds)
                        Print("  " + c[0].PadRight(21) + " " + c[1]);
                    Print(cmds.Length + " commands");
                    break;
                case "listcvars":
                    Cvar[] vars = Cvars.Values.Where(c => Match(t, c.Name)).OrderBy(c => c.Name, StringComparer.OrdinalIgnoreCase).ToArray();
                    foreach (Cvar c in vars)
                        Print(c.Name.PadRight(32) + " \"" + c.Value + "\"");
                    Print("");
                    Print(vars.Length + " cvars listed");
                    Print("");
                    // These options are printed but not handled: Match takes "-help" as the search
                    // pattern, so "listCvars -help" lists only names that start with "-help",
                    // while the engine prints cvar descriptions, types or flags.
                    Print("listCvars [search string]          = list cvar values");
                    Print("listCvars -help [search string]    = list cvar descriptions");
                    Print("listCvars -type [search string]    = list cvar types");
                    Print("listCvars -flags [search string]   = list cvar flags");
                    break;
                case "dir":
                case "dirtree":
                    ListFiles(t.Count > 1 ? t[1] : "/", t.Count > 2 ? t[2] : "", t[0].ToLowerInvariant() == "dirtree");
                    break;
                case "exec":
                    Exec(t.Count > 1 ? t[1] : "");
                    break;
                // This stub keeps no archive flag, so it writes every cvar with no flag or the
                // cheat flag as a seta line, while the engine writes only the cvars flagged as
                // archived.
                case "writeconfig":
                    if (t.Count < 2) { Print("usage: writeConfig <filename>"); break; }
                    string name = t[1].EndsWith(".cfg") ? t[1] : t[1] + ".cfg";
                    Files[name] = Cvars.Values.Where(c => c.Flag == ' ' || c.Flag == 'C').Select(c => "seta " + c.Name + " \"" + c.Value + "\"").ToList();
                    Print("Writing " + name + ".");
                    break;
                case "unbindall":
                    break;
                case "spawnserver":
                    if (t.Count < 2) Print("usage: spawnServer <map>");
                    else Spawn(t[1]);
                    break;
                case "nextmap":
                    NextMap();
                    break;
                case "servermaprestart":
                    if (!Running) Print("no server found");
                    else LoadMap(Get("si_map"), true);
                    break;
                case "admin":
                    Admin(t);
                    break;
                case "say":
                    Print("server: " + rest);
                    break;
                // Only the demo name is kept, and stopNetDemo adds an empty entry to Files, while
                // the real server writes the recorded network data to the demo file.
                case "recordnetdemo":
                    if (t.Count < 2) Print("usage: recordNetDemo <name>");
                    else if (demo != null) Print("already recording demo demos/" + demo + ".ndm");
                    else Print("recording net demo demos/" + (demo = t[1]) + ".ndm");
                    break;
                case "stopnetdemo":
                    if (demo == null) { Print("not recording a net demo"); break; }
                    Files["demos/" + demo + ".ndm"] = new List<string>();
                    Print("stopped recording demos/" + demo + ".ndm");
                    demo = null;
                    break;
                // This only prints the number of non-bot players; no client is told to start
                // recording, as the real command does.
                case "serverstartdemos":
                    Print("demo recording started on " + Players.Count(p => !p.Bot) + " clients");
                    break;
                case "pausegame":
                    if (!Running || Paused) { Print("game can't be paused"); break; }
                    Paused = true;
                    pausedAt = clock.ElapsedMilliseconds;
                    Print("game paused");
                    break;
                case "unpausegame":
                    if (!Paused) { Print("game is not paused"); break; }
                    Paused = false;
                    phaseEnd += clock.ElapsedMilliseconds - pausedAt;
                    Print("game unpaused");
                    break;
                case "listrepeaterclients":
                    foreach (TvClient c in TvClients)
                        Print(c.Repeater ? c.Id + " repeater relay " + c.Address : c.Id + " client " + c.Address + " ping " + c.Ping + " " + c.Name);
                    break;
                case "kickrepeaterclient":
                    TvClient kicked = TvClients.FirstOrDefault(c => t.Count > 1 && c.Id.ToString() == t[1]);
                    if (kicked == null) { Print("no repeater client " + (t.Count > 1 ? t[1] : "")); break; }
                    TvClients.Remove(kicked);
                    Print("kicked repeater client " + kicked.Id);
                    break;
                // connect and reconnect only store and print the address and open no network
                // connection, unlike the real client, which connects to the given server.
                case "connect":
                    if (Running) Print("You are already running a server, use disconnect first");
                    else if (t.Count < 2) Print("usage: connect <server>");
                    else Print("Connecting to " + (connectedTo = t[1]) + "...");
                    break;
                case "disconnect":
                    if (Running) { Running = false; Paused = false; Print("server shut down"); }
                    else if (connectedTo != null) Print("disconnected from " + connectedTo);
                    else Print("not connected to a server");
                    connectedTo = null;
                    break;
                case "reconnect":
                    if (connectedTo == null) Print("no server to reconnect to");
                    else Print("Reconnecting to " + connectedTo + "...");
                    break;
                case "exit":
                    Print("Shutting down server");
                    Quit = true;
                    break;
                case "reloadengine":
                    Print("reloading engine");
                    Running = false;
                    Paused = false;
                    Players.RemoveAll(p => p.Bot);
                    break;
                default:
                    Cvar cvar;
                    if (Cvars.TryGetValue(t[0], out cvar))
                    {
                        if (t.Count == 1)
                            Print("\"" + cvar.Name + "\" is:\"" + cvar.Value + "\"^7 default:\"" + cvar.Reset + "\"");
                        else
                            SetCvar(t[0], string.Join(" ", t.Skip(1)), false);
                    }
                    else if (t[0].StartsWith("pb_sv_", StringComparison.OrdinalIgnoreCase) && Get("net_serverPunkbusterEnabled") == "1")
                        PunkBuster(t);
                    else
                        Print("Unknown command '" + t[0] + "'");
                    break;
            }
        }

        public string Get(string name)
        {
            Cvar c;
            return Cvars.TryGetValue(name, out c) ? c.Value : "";
        }

        void SetCvar(string name, string value, bool create)
        {
            Cvar c;
            if (!Cvars.TryGetValue(name, out c))
            {
                if (!create) { Print("Unknown command '" + name + "'"); return; }
                Cvars[name] = c = new Cvar { Name = name, Reset = "" };
            }
            if (c.Flag == 'R') { Print(c.Name + " is read only."); return; }
            if (c.Flag == 'I') { Print(c.Name + " is write protected."); return; }
            if (c.Flag == 'C' && Get("net_allowCheats") != "1") { Print(c.Name + " is cheat protected."); return; }
            c.Value = value;
        }

        /// <summary>listcmds/listcvars filter: the argument is a pattern with '*' and a '*' appended.</summary>
        static bool Match(List<string> t, string name)
        {
            if (t.Count < 2)
                return true;
            string[] parts = (t[1] + "*").ToLowerInvariant().Split('*');
            string n = name.ToLowerInvariant();
            if (!n.StartsWith(parts[0]))
                return false;
            int pos = parts[0].Length;
            for (int i = 1; i < parts.Length; i++)
            {
                int found = n.IndexOf(parts[i], pos);
                if (found < 0)
                    return false;
                pos = found + parts[i].Length;
            }
            return true;
        }

        void ServerInfo()
        {
            if (!Running)
            {
                Print("no server found");
                return;
            }
            Print((Ranked ? "ranked" : "unranked") + " server '" + Get("net_ip") + ":" + Get("net_port") + "'");
            foreach (Cvar c in Cvars.Values.Where(c => c.Name.StartsWith("si_")))
                Print(c.Name + " = " + c.Value);
            foreach (Player p in Players.OrderBy(p => p.Slot))
                Print("client " + p.Slot + ": \"" + p.Name + "\" team " + (p.Team == "" ? "spectators" : p.Team) + " ping " + p.Ping
                      + " group " + p.Group + (p.Bot ? (" bot " + p.Class).TrimEnd() : "") + (p.Muted ? " muted" : "") + (p.VoipMuted ? " voipmuted" : ""));
        }

        void ListFiles(string dir, string ext, bool tree)
        {
            dir = dir.Trim('/');
            string prefix = dir == "" ? "" : dir + "/";
            List<string> found = Files.Keys.Where(f => f.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) && f.EndsWith(ext, StringComparison.OrdinalIgnoreCase)
                                                     && (tree || f.IndexOf('/', prefix.Length) < 0)).OrderBy(f => f).ToList();
            Print("Listing of " + (tree ? "/" + prefix : prefix) + "*" + ext + ":");
            Print("---------------");
            foreach (string f in found)
                Print(tree ? "/" + f : f.Substring(prefix.Length));
            Print(found.Count + " files");
        }

        void Exec(string name)
        {
            name = name.TrimStart('/');
            if (!Files.ContainsKey(name) && !name.EndsWith(".cfg"))
                name += ".cfg";
            List<string> lines;
            if (!Files.TryGetValue(name, out lines))
            {
                Print("couldn't exec " + name);
                return;
            }
            Print("execing " + name);
            foreach (string line in lines.ToList())
            {
                string l = line.Contains("//") ? line.Remove(line.IndexOf("//")) : line;
                foreach (string command in SplitCommands(l))
                    ExecuteOne(command);
            }
        }

        #endregion

        #region maps and game clock

        double Minutes(string cvar)
        {
            double v;
            return double.TryParse(Get(cvar), NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v * 60000 : 0;
        }

        double Now { get { return Paused ? pausedAt : clock.ElapsedMilliseconds; } }

        /// <summary>Milliseconds left of the match (the whole time limit during warmup).</summary>
        public uint TimeLeft()
        {
            if (State == 1) return (uint)Minutes("si_timelimit");
            if (State == 2 && Minutes("si_timelimit") > 0) return (uint)Math.Max(0, phaseEnd - Now);
            return 0;
        }

        /// <summary>Moves the game clock on: warmup → running → review → next map.</summary>
        public void Update()
        {
            for (int guard = 0; guard < 4 && (Running || Tv) && !Paused && Now >= phaseEnd; guard++)
            {
                if (State == 1)
                    StartMatch();
                else if (State == 2 && Minutes("si_timelimit") > 0)
                {
                    if (Get("si_rules") == "sdGameRulesStopWatch" && !SecondRound)
                    {
                        SecondRound = true;
                        State = 1;
                        phaseEnd = Now + Minutes("g_warmup");
                        Print("round 1 ended, warmup for round 2");
                    }
                    else
                    {
                        State = 4;
                        phaseEnd = Now + Minutes("g_gameReviewPause");
                        Print("match ended, game review");
                    }
                }
                else if (State == 4)
                    NextMap();
                else
                    break;
            }
        }

        void StartMatch()
        {
            State = 2;
            phaseEnd = Now + Minutes("si_timelimit");
            Print("match started");
        }

        void Spawn(string map)
        {
            if (map.StartsWith("campaign_", StringComparison.OrdinalIgnoreCase))
                LoadCampaign(map);
            else
                LoadMap(map, true);
        }

        bool LoadMap(string map, bool print)
        {
            string plain = map.Replace("maps/", "").Replace(".entities", "");
            if (!Maps.Contains(plain, StringComparer.OrdinalIgnoreCase))
            {
                Print("map not found: maps/" + plain + ".entities");
                return false;
            }
            Cvars["si_map"].Value = "maps/" + plain + ".entities";
            if (Get("si_rules") != "sdGameRulesCampaign")
            {
                campaignMap = -1;
                Cvars["si_campaign"].Value = "";
            }
            Running = true;
            Paused = false;
            SecondRound = false;
            spawnCount++;
            State = 1;
            phaseEnd = Now + Minutes("g_warmup");
            if (print)
            {
                foreach (Player p in Players)
                    p.Kills = p.Deaths = 0;
                Print("spawning " + Get("si_map") + " (" + Get("si_rules") + ")");
            }
            return true;
        }

        void LoadCampaign(string campaign)
        {
            List<string> maps;
            if (!Campaigns.TryGetValue(campaign, out maps))
            {
                Print("campaign not found: " + campaign);
                return;
            }
            Cvars["si_rules"].Value = "sdGameRulesCampaign";
            Cvars["si_campaign"].Value = campaign;
            campaignMap = 0;
            LoadMap(maps[0], true);
        }

        /// <summary>Runs g_nextMap; without one the campaign goes on or the map restarts.</summary>
        void NextMap()
        {
            string next = Get("g_nextMap");
            int spawns = spawnCount;
            if (next != "")
            {
                Print("nextMap: " + next);
                foreach (string command in SplitCommands(next))
                    ExecuteOne(command);
                if (spawnCount != spawns)
                    return;
            }
            List<string> maps;
            if (campaignMap >= 0 && Campaigns.TryGetValue(Get("si_campaign"), out maps))
            {
                campaignMap = (campaignMap + 1) % maps.Count;
                LoadMap(maps[campaignMap], true);
            }
            else if (Get("si_map") != "")
                LoadMap(Get("si_map"), true);
        }

        #endregion

        #region admin

        Player Find(List<string> t, int i)
        {
            if (t.Count <= i)
                return null;
            // The name alone or, as the server list shows it, with its clan tag before or after it.
            return Players.FirstOrDefault(p => new[] { p.Plain, p.TagAfter ? p.Plain + p.Tag : p.Tag + p.Plain }
                .Any(n => string.Equals(n, NoColor(t[i]), StringComparison.OrdinalIgnoreCase)));
        }

        void Kick(Player p, string why)
        {
            Players.Remove(p);
            Print(p.Plain + " " + why);
        }

        void Admin(List<string> t)
        {
            string sub = t.Count > 1 ? t[1].ToLowerInvariant() : "";
            Player p = Find(t, 2);
            bool needsPlayer = new[] { "kick", "ban", "warn", "setteam", "playermute", "playervoipmute", "changeusergroup" }.Contains(sub);
            if (needsPlayer && p == null)
            {
                Print("player '" + (t.Count > 2 ? t[2] : "") + "' not found");
                return;
            }
            switch (sub)
            {
                case "kick":
                    Kick(p, "was kicked");
                    break;
                case "ban":
                    Bans.Add(p.Plain);
                    Kick(p, "was banned");
                    break;
                case "warn":
                    p.Warnings++;
                    Print(p.Plain + " was warned (" + p.Warnings + ")");
                    int max;
                    if (int.TryParse(Get("g_maxPlayerWarnings"), out max) && max > 0 && p.Warnings >= max)
                        Kick(p, "was kicked after " + p.Warnings + " warnings");
                    break;
                case "setteam":
                    string team = t.Count > 3 ? t[3].ToLowerInvariant() : "";
                    if (team != "gdf" && team != "strogg" && team != "spectator") { Print("unknown team '" + team + "'"); return; }
                    p.Team = team == "spectator" ? "" : team;
                    Print(p.Plain + " moved to " + (p.Team == "" ? "spectators" : p.Team));
                    break;
                case "playermute":
                case "playervoipmute":
                    bool on = t.Count > 3 && t[3].ToLowerInvariant() == "on";
                    if (sub == "playermute") p.Muted = on; else p.VoipMuted = on;
                    Print(p.Plain + (sub == "playermute" ? " chat" : " voice") + (on ? " muted" : " unmuted"));
                    break;
                case "changeusergroup":
                    p.Group = t.Count > 3 ? t[3] : "default";
                    Print(p.Plain + " is now in group " + p.Group);
                    break;
                case "shuffleteams":
                    // modes: xp (balanced by XP), swap (teams change sides), anything else random
                    string mode = t.Count > 2 ? t[2].ToLowerInvariant() : "random";
                    Random random = new Random();
                    List<Player> playing = Players.Where(x => x.Team != "").OrderBy(x => mode == "xp" ? -x.XP : random.Next()).ToList();
                    for (int i = 0; i < playing.Count; i++)
                        playing[i].Team = mode == "swap" ? (playing[i].Team == "gdf" ? "strogg" : "gdf") : i % 2 == 0 ? "gdf" : "strogg";
                    Print("teams shuffled (" + mode + ")");
                    break;
                case "startmatch":
                    if (!Running || State != 1) { Print("no warmup to end"); return; }
                    StartMatch();
                    break;
                case "kickallbots":
                    foreach (Player bot in Players.Where(x => x.Bot).ToList())
                        Kick(bot, "was kicked");
                    break;
                case "addbot":
                    if (Get("bot_enable") != "1") { Print("bots are disabled (bot_enable 0)"); return; }
                    int maxPlayers;
                    int.TryParse(Get("si_maxPlayers"), out maxPlayers);
                    if (Players.Count >= maxPlayers) { Print("server is full"); return; }
                    Player bot2 = new Player { Bot = true, Class = t.Count > 3 ? t[3] : "" };
                    while (Players.Any(x => x.Slot == bot2.Slot))
                        bot2.Slot++;
                    bot2.Name = BotNames.FirstOrDefault(n => !Players.Any(x => string.Equals(x.Plain, NoColor(n), StringComparison.OrdinalIgnoreCase))) ?? "Bot" + bot2.Slot.ToString("00");
                    string race = t.Count > 2 ? t[2].ToLowerInvariant() : "";
                    bot2.Team = race == "gdf" || race == "strogg" ? race
                        : Players.Count(x => x.Team == "gdf") <= Players.Count(x => x.Team == "strogg") ? "gdf" : "strogg";
                    Players.Add(bot2);
                    Print(bot2.Plain + " joined " + bot2.Team + (bot2.Class == "" ? "" : " as " + bot2.Class));
                    break;
                case "listbans":
                    for (int i = 0; i < Bans.Count; i++)
                        Print(BanId(i) + ": " + Bans[i]);
                    break;
                case "unban":
                    int index = Enumerable.Range(0, Bans.Count).Where(i => t.Count > 2 && t[2] == BanId(i)).DefaultIfEmpty(-1).First();
                    if (index < 0) { Print("no ban " + (t.Count > 2 ? t[2] : "")); return; }
                    Print(Bans[index] + " unbanned");
                    Bans.RemoveAt(index);
                    break;
                case "setcampaign":
                    if (t.Count < 3) { Print("usage: admin setCampaign <campaign>"); return; }
                    LoadCampaign(t[2]);
                    break;
                case "setobjectivemap":
                case "setstopwatchmap":
                case "setcompetitionmap":
                    if (t.Count < 3) { Print("usage: admin " + t[1] + " <map>"); return; }
                    string rules = sub == "setobjectivemap" ? "Objective" : sub == "setstopwatchmap" ? "StopWatch" : "Competition";
                    Cvars["si_rules"].Value = "sdGameRules" + rules;
                    LoadMap(t[2], true);
                    break;
                default:
                    Print("unknown admin command '" + (t.Count > 1 ? t[1] : "") + "'");
                    return;
            }
            // The admin system acknowledges every command it carried out.
            Print("rcon command successful.");
        }

        static string BanId(int i)
        {
            return i.ToString();
        }

        #endregion

        #region PunkBuster

        void PunkBuster(List<string> t)
        {
            string name = t[0].ToLowerInvariant();
            string key = Pb.Keys.FirstOrDefault(k => k.Equals(t[0], StringComparison.OrdinalIgnoreCase));
            if (key != null)
            {
                if (t.Count == 1)
                    PbPrint(key + " = " + Pb[key]);
                else
                    Pb[key] = string.Join(" ", t.Skip(1));
                return;
            }
            List<Player> humans = Players.Where(x => !x.Bot).OrderBy(x => x.Slot).ToList();
            if (name.StartsWith("pb_sv_ucon") && !UconOn)
                name = "unknown";
            switch (name)
            {
                case "pb_sv_plist":
                    PbPrint("Player List: [Slot] [GUID] [Address] [Status] [Power] [Auth Rate] [Recent SS] [O/S] [Name]");
                    foreach (Player p in humans)
                        PbPrint((p.Slot + 1) + "  " + Guid(p) + "(VALID) 127.0.0.1:" + (27900 + p.Slot) + " OK   1 5.0 0 (W) \"" + p.Plain + "\"");
                    PbPrint("End of Player List (" + humans.Count + " Players)");
                    break;
                case "pb_sv_kick":
                case "pb_sv_ban":
                    Player target = Find(t, 1) ?? humans.FirstOrDefault(x => t.Count > 1 && (x.Slot + 1).ToString() == t[1]);
                    if (target == null) { PbPrint("Player not found: " + (t.Count > 1 ? t[1] : "")); break; }
                    if (name == "pb_sv_ban")
                        PbBans.Add(Guid(target) + " " + target.Plain);
                    Players.Remove(target);
                    PbPrint((name == "pb_sv_ban" ? "Ban" : "Kick") + " issued for " + target.Plain + " (" + string.Join(" ", t.Skip(name == "pb_sv_ban" ? 2 : 3)) + ")");
                    break;
                case "pb_sv_banempty":
                    PbPrint(PbBans.Count + " bans removed, ban list empty");
                    PbBans.Clear();
                    break;
                // Each request only adds an empty .png entry to Files, named from the current
                // Files count, while PunkBuster fetches a real screenshot image from each client.
                case "pb_sv_getss":
                    List<Player> shot = humans.Where(x => t.Count < 2 || (x.Slot + 1).ToString() == t[1]).ToList();
                    foreach (Player p in shot)
                        Files["pb/svss/pbss" + Files.Count.ToString("000000") + ".png"] = new List<string>();
                    PbPrint("Screenshot requested from " + shot.Count + " players");
                    break;
                case "pb_sv_restart":
                    PbPrint("Restarting PunkBuster Server");
                    UconOn = UconOn || Files.ContainsKey("pb/pbucon.use");
                    break;
                case "pb_sv_writecfg":
                    string file = "pb/" + (t.Count > 1 ? t[1] : "pbsv.cfg");
                    Files[file] = Pb.Select(kv => kv.Key + " \"" + kv.Value + "\"")
                        .Concat(Ucon.Select(u => "pb_sv_uconadd " + u.Type + " " + u.Mask + " " + u.Name + " " + u.Password)).ToList();
                    PbPrint("Wrote " + file);
                    break;
                // No update server is contacted, and the configured PbVersion is always reported
                // as the latest, unlike PunkBuster, which checks online for a newer version.
                case "pb_sv_update":
                    PbPrint("Update check: " + PbVersion + " is the latest version");
                    break;
                case "pb_sv_ver":
                    PbPrint(PbVersion);
                    break;
                case "pb_sv_uconadd":
                    if (t.Count < 5) { PbPrint("PB UCON Profile not added due to invalid specification"); break; }
                    Ucon.Add(new UconEntry { Type = t[1], Mask = t[2], Name = t[3], Password = t[4] });
                    PbPrint("PB UCON Profile Added [" + t[3] + "]");
                    break;
                case "pb_sv_ucondel":
                    int slot;
                    if (t.Count < 2 || !int.TryParse(t[1], out slot) || slot < 1 || slot > Ucon.Count) { PbPrint("PB UCON Profile not found"); break; }
                    PbPrint("PB UCON Profile #" + slot + " [" + Ucon[slot - 1].Name + "] Deleted");
                    Ucon.RemoveAt(slot - 1);
                    break;
                case "pb_sv_uconempty":
                    Ucon.Clear();
                    PbPrint("PB UCON Profile List Emptied");
                    break;
                case "pb_sv_uconlist":
                    PbPrint("PB UCON Profile List: [Slot] [Type] [Mask] [Name]");
                    for (int i = 0; i < Ucon.Count; i++)
                        PbPrint((i + 1) + " " + Ucon[i].Type + " " + Ucon[i].Mask + " " + Ucon[i].Name);
                    PbPrint("End of PB UCON Profile List (" + Ucon.Count + " Profiles)");
                    break;
                default:
                    PbPrint("Invalid command: " + t[0]);
                    break;
            }
        }

        static string Guid(Player p)
        {
            // The GUID is built from a hash of the colour-free name and the slot, laid out as 32
            // hex digits, while a real PunkBuster GUID comes from the player's game key and not
            // from the name.
            return (p.Plain.GetHashCode() & 0x7FFFFFFF).ToString("x8") + "0000000000000000000000" + p.Slot.ToString("x2");
        }

        #endregion

        #region queries

        /// <summary>
        /// infoResponse / infoExResponse: header, key/value pairs, player rows, trailer (and, for
        /// getInfoEx, the XP rows), laid out as the game sends them.
        /// </summary>
        public byte[] InfoResponse(bool ex, byte[] challenge)
        {
            Update();
            List<byte> b = new List<byte> { 0xFF, 0xFF };
            AddString(b, ex ? "infoExResponse" : "infoResponse");
            b.AddRange(challenge);
            b.AddRange(new byte[] { 0x00, 0x01, 0x00, 0x00 });         // unknown, always 0x100
            b.AddRange(new byte[] { 0x0a, 0x00, 0x0e, 0x00 });         // protocol 14.10
            b.AddRange(BitConverter.GetBytes(1));                       // size
            foreach (Cvar c in Cvars.Values.Where(c => c.Name.StartsWith("si_") || c.Name == "fs_game" || (Tv && c.Name.StartsWith("ri_"))))
            {
                AddString(b, c.Name);
                AddString(b, c.Value);
            }
            b.AddRange(new byte[] { 0, 0 });
            List<Player> players = Players.OrderBy(p => p.Slot).ToList();
            foreach (Player p in players)
            {
                b.Add((byte)p.Slot);
                b.AddRange(BitConverter.GetBytes((ushort)p.Ping));
                AddString(b, p.Name);
                b.Add((byte)(p.TagAfter ? 1 : 0));
                AddString(b, p.Tag);
                b.Add((byte)(p.Bot ? 1 : 0));
            }
            b.Add(0x20);
            // The program's decoder reads the byte 6 after the player list start as the first name
            // character; with no players that is byte 2 of osmask, which must then be non-zero.
            b.AddRange(BitConverter.GetBytes(players.Count > 0 ? OsMask : OsMask | 0x10000));
            b.Add((byte)(Ranked ? 1 : 0));
            b.AddRange(BitConverter.GetBytes(TimeLeft()));
            b.Add((byte)(State | (SecondRound ? 16 : 0)));
            b.Add((byte)(Tv ? 1 : 0));
            if (Tv)
            {
                int max;
                int.TryParse(Get("ri_maxViewers"), out max);
                b.AddRange(BitConverter.GetBytes(TvClients.Count(c => !c.Repeater)));
                b.AddRange(BitConverter.GetBytes(max));
            }
            else
                b.Add(0);                                               // players waiting to join
            if (ex)
            {
                foreach (Player p in players)
                {
                    b.Add((byte)p.Slot);
                    b.AddRange(BitConverter.GetBytes(p.XP));
                    AddString(b, p.Team);
                    b.AddRange(BitConverter.GetBytes(p.Kills));
                    b.AddRange(BitConverter.GetBytes(p.Deaths));
                }
                b.Add(0x20);
                // With no XP rows the decoder needs a few more bytes to take the block as present.
                if (players.Count == 0)
                    b.AddRange(new byte[5]);
            }
            return b.ToArray();
        }

        static void AddString(List<byte> b, string s)
        {
            b.AddRange(Encoding.ASCII.GetBytes(s));
            b.Add(0);
        }

        #endregion

        #region text

        public static string NoColor(string s)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '^') i++;
                else sb.Append(s[i]);
            }
            return sb.ToString();
        }

        /// <summary>Splits on ';' and line ends outside quotes.</summary>
        public static List<string> SplitCommands(string text)
        {
            List<string> list = new List<string>();
            StringBuilder cur = new StringBuilder();
            bool quoted = false;
            foreach (char ch in text)
            {
                if (ch == '"') quoted = !quoted;
                if (!quoted && (ch == ';' || ch == '\n' || ch == '\r'))
                {
                    list.Add(cur.ToString());
                    cur.Clear();
                }
                else
                    cur.Append(ch);
            }
            list.Add(cur.ToString());
            return list.Where(c => c.Trim() != "").ToList();
        }

        /// <summary>Whitespace-separated tokens; quotes group text; an unquoted $name is that cvar's value.</summary>
        List<string> Tokenize(string line)
        {
            List<string> tokens = new List<string>();
            int i = 0;
            while (i < line.Length)
            {
                if (char.IsWhiteSpace(line[i])) { i++; continue; }
                if (line[i] == '"')
                {
                    int end = line.IndexOf('"', i + 1);
                    if (end < 0) end = line.Length;
                    tokens.Add(line.Substring(i + 1, end - i - 1));
                    i = end + 1;
                    continue;
                }
                int start = i;
                while (i < line.Length && !char.IsWhiteSpace(line[i]) && line[i] != '"')
                    i++;
                string token = line.Substring(start, i - start);
                if (token.Length > 1 && token[0] == '$' && Cvars.ContainsKey(token.Substring(1)))
                    token = Get(token.Substring(1));
                tokens.Add(token);
            }
            return tokens;
        }

        #endregion
    }
}
