// Stand-in for the game's (Enemy Territory: Quake Wars) dedicated server, which can't be had
// here: a UDP server on 127.0.0.1 answering the game's out-of-band packets (0xFF 0xFF, then the
// command): rcon, getInfo, getInfoEx, and the PunkBuster UCON login of the ucon client stand-in,
// whose matched clients get every console line streamed to them.
// Usage: GameServer <port> <rconPassword> [--tv] [--data <file>] [--hitch <ms>]
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace GameServer
{
    /// <summary>
    /// Two threads share one Game: the main loop takes each UDP datagram and hands it to Handle
    /// under a lock on the game, and a background thread runs Tick under the same lock, so packets
    /// and frames never overlap. Every console line the game prints goes through Output, which
    /// writes it locally and also streams it to each ucon target. The process ends when the game
    /// sets Quit.
    /// </summary>
    static class Program
    {
        static readonly Encoding enc = Encoding.GetEncoding(1252);
        static UdpClient socket;
        static Game game;
        const int hitchThreshold = 100;
        const int chunkSize = 1024;

        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: GameServer <port> <rconPassword> [--tv] [--data <file>] [--hitch <ms>]");
                return 2;
            }
            int port = int.Parse(args[0]);
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "gameserver.data");
            int hitch = 0;
            bool tv = false;
            for (int i = 2; i < args.Length; i++)
            {
                if (args[i] == "--tv") tv = true;
                else if (args[i] == "--data") data = args[++i];
                else if (args[i] == "--hitch") hitch = int.Parse(args[++i]);
            }
            Console.SetOut(TextWriter.Synchronized(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true }));

            game = new Game(data, tv);
            game.Cvars["net_serverRemoteConsolePassword"] = new Cvar { Name = "net_serverRemoteConsolePassword", Value = args[1], Reset = "" };
            game.Cvars["net_ip"] = new Cvar { Name = "net_ip", Value = "127.0.0.1", Reset = "localhost", Flag = 'I' };
            game.Cvars["net_port"] = new Cvar { Name = "net_port", Value = port.ToString(), Reset = "27733", Flag = 'I' };
            game.Output = line =>
            {
                Console.WriteLine("  " + line);
                Stream(line);
            };

            socket = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
            new Thread(() => Tick(hitch)) { IsBackground = true }.Start();
            Console.WriteLine("listening on 127.0.0.1:" + port + (tv ? " (TV relay)" : ""));

            while (true)
            {
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                byte[] packet;
                try
                {
                    packet = socket.Receive(ref from);
                }
                catch (SocketException)
                {
                    // ICMP errors from earlier replies to closed ports
                    continue;
                }
                lock (game)
                {
                    try
                    {
                        Handle(packet, from);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("error: " + ex);
                    }
                    if (game.Quit)
                        return 0;
                }
            }
        }

        /// <summary>0xFF 0xFF, then NUL-terminated parts: the packet name and its arguments.</summary>
        static void Handle(byte[] packet, IPEndPoint from)
        {
            if (packet.Length < 3 || packet[0] != 0xFF || packet[1] != 0xFF)
                return;
            List<string> parts = enc.GetString(packet, 2, packet.Length - 2).Split('\0').ToList();
            string name = parts[0];
            switch (name)
            {
                case "rcon":
                    Rcon(parts.Count > 1 ? parts[1] : "", parts.Count > 2 ? parts[2] : "", from);
                    break;
                case "getInfo":
                case "getInfoEx":
                    Console.WriteLine("query: " + name + " from " + from);
                    if (!game.Running && !game.Tv)
                    {
                        Console.WriteLine("  no map loaded, no answer");
                        break;
                    }
                    byte[] challenge = new byte[4];
                    int start = 2 + name.Length + 1;
                    Array.Copy(packet, start, challenge, 0, Math.Max(0, Math.Min(4, packet.Length - start)));
                    byte[] reply = game.InfoResponse(name == "getInfoEx", challenge);
                    socket.Send(reply, reply.Length, from);
                    break;
                case "ucon":
                    UconLogin(parts.Count > 1 ? parts[1] : "", parts.Count > 2 ? parts[2] : "", parts.Count > 3 ? parts[3] : "", from);
                    break;
                default:
                    Console.WriteLine("unknown packet '" + name + "' from " + from);
                    break;
            }
        }

        static void Rcon(string password, string command, IPEndPoint from)
        {
            Console.WriteLine("rcon: " + command);
            string text;
            if (game.Get("net_serverRemoteConsolePassword") == "")
            {
                Console.WriteLine("  no rcon password set");
                text = "#str_104846";
            }
            else if (password != game.Get("net_serverRemoteConsolePassword"))
            {
                Console.WriteLine("  bad rcon password '" + password + "'");
                text = "#str_104847";
            }
            else
            {
                Stopwatch took = Stopwatch.StartNew();
                List<string> lines = game.Execute(command);
                // Nothing printed: the game answers with its "rcon command successful" token.
                text = lines.Count == 0 ? "#str_104848" : string.Join("\n", lines) + "\n";
                if (took.ElapsedMilliseconds > hitchThreshold)
                    game.Print("->hitch (" + took.ElapsedMilliseconds + " msec)");
            }
            // Long output goes in several "print" datagrams, split at line ends.
            int sequence = 0;
            while (text.Length > 0)
            {
                int cut = text.Length;
                if (cut > chunkSize)
                {
                    cut = text.LastIndexOf('\n', chunkSize) + 1;
                    if (cut <= 0) cut = chunkSize;
                }
                List<byte> reply = new List<byte> { 0xFF, 0xFF };
                reply.AddRange(Encoding.ASCII.GetBytes("print\0"));
                reply.AddRange(BitConverter.GetBytes(sequence++));
                reply.AddRange(enc.GetBytes(text.Substring(0, cut)));
                reply.Add(0);
                socket.Send(reply.ToArray(), reply.Count, from);
                text = text.Substring(cut);
            }
        }

        /// <summary>
        /// The ucon client's login: a matching entry gets this sender as its stream target; a
        /// non-empty text is run as a console command.
        /// </summary>
        static void UconLogin(string login, string password, string text, IPEndPoint from)
        {
            Console.WriteLine("ucon: " + login + " from " + from + (text.Trim() == "" ? "" : ": " + text));
            UconEntry entry = game.Ucon.FirstOrDefault(u => u.Name == login && u.Password == password);
            if (entry == null)
            {
                Console.WriteLine("  refused: no ucon entry with this name and password");
                return;
            }
            if (!from.Equals(entry.Target))
            {
                int limit;
                int.TryParse(game.Pb.ContainsKey("pb_sv_USessionLimit") ? game.Pb["pb_sv_USessionLimit"] : "0", out limit);
                if (limit > 0 && game.Ucon.Count(u => u.Target != null && u != entry) >= limit)
                {
                    Console.WriteLine("  refused: session limit " + limit);
                    byte[] full = Encoding.ASCII.GetBytes("Max UCON Sessions Open. Try Again Later.");
                    socket.Send(full, full.Length, from);
                    return;
                }
                entry.Target = from;
                Console.WriteLine("  streaming console to " + from);
            }
            if (text.Trim() != "")
                game.Execute(text);
        }

        /// <summary>Sends one console line to every ucon stream target.</summary>
        static void Stream(string line)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(line);
            foreach (UconEntry u in game.Ucon.Where(u => u.Target != null))
            {
                try
                {
                    socket.Send(bytes, bytes.Length, u.Target);
                }
                catch (SocketException)
                {
                }
            }
        }

        /// <summary>
        /// The server frame, once a second: moves the game clock on and reports a hitch when the
        /// frame came late. With --hitch each frame stalls that long and is always reported.
        /// </summary>
        static void Tick(int hitch)
        {
            Stopwatch clock = Stopwatch.StartNew();
            long due = 1000;
            while (true)
            {
                Thread.Sleep((int)Math.Max(1, due - clock.ElapsedMilliseconds));
                lock (game)
                {
                    try
                    {
                        if (hitch > 0)
                            Thread.Sleep(hitch);
                        game.Update();
                        long late = clock.ElapsedMilliseconds - due;
                        if (hitch > 0 || late > hitchThreshold)
                            game.Print("->hitch (" + late + " msec)");
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("error: " + ex);
                    }
                    if (game.Quit)
                        Environment.Exit(0);
                }
                due = clock.ElapsedMilliseconds + 1000;
            }
        }
    }
}
