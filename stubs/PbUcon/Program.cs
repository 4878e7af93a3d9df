// Stand-in for the PunkBuster UCON client (pbucon.exe), which can't be had.
// It only does what QuakeWars Power Admin's ucon window relies on: it asks the game server
// (its stand-in, stubs/GameServer) for the log stream, prints every streamed line to standard
// output, and passes on what arrives on its local command port.
// Like the real client it keeps PunkBuster's licence: until the agreement has been accepted it
// prints the agreement line and exits without streaming. Started with the agreement arguments
// (server=1 myaddr=1 login=1 password=1) it shows the agreement on its console and records the
// acceptance beside itself (pbucon.eula) only when "I Agree" is typed on its standard input.
//
// Usage: pbucon.exe server=<host:port> myaddr=<ip:port> login=<user> password=<pw> UDPlistenPort=<port>
//
// Protocol (shared with the game server stand-in): from its socket bound to myaddr's port the
// client sends the server the datagram FF FF "ucon" 00 <login> 00 <password> 00 <text> 00,
// once with empty text at start and once for each datagram arriving on UDPlistenPort (text
// without its trailing newline). The server sends each console line back as one datagram of
// plain ASCII text, which is printed as one line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace PbUcon
{
    /// <summary>
    /// The ucon client stand-in.
    /// </summary>
    internal static class Program
    {
        private static readonly object outLock = new object();
        private static UdpClient streamSocket; // bound to myaddr's port; sends to and hears from the server.
        private static IPEndPoint server;
        private static string login;
        private static string password;

        private static int Main(string[] args)
        {
            Dictionary<string, string> arg = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string a in args)
            {
                int eq = a.IndexOf('=');
                if (eq > 0)
                {
                    arg[a.Substring(0, eq)] = a.Substring(eq + 1);
                }
            }

            string serverArg, myaddrArg, listenArg;
            string eula = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pbucon.eula");
            if (arg.TryGetValue("server", out serverArg) && serverArg == "1")
            {
                Print("PunkBuster End User License Agreement");
                Print("(The ucon client stand-in shows no licence text of its own.)");
                Print("Type \"I Agree\" to accept the agreement:");
                if ((Console.In.ReadLine() ?? "").Trim() != "I Agree")
                {
                    Print("The agreement was not accepted.");
                    return 3;
                }
                File.WriteAllText(eula, "I Agree" + Environment.NewLine);
                Print("The agreement was accepted.");
                return 0;
            }
            if (!File.Exists(eula))
            {
                Print("You must accept the PunkBuster End User License Agreement first: run pbucon.exe server=1 myaddr=1 login=1 password=1");
                return 3;
            }

            arg.TryGetValue("login", out login);
            arg.TryGetValue("password", out password);
            if (!arg.TryGetValue("server", out serverArg) || !arg.TryGetValue("myaddr", out myaddrArg)
                || !arg.TryGetValue("UDPlistenPort", out listenArg) || login == null || password == null)
            {
                Print("usage: pbucon.exe server=<host:port> myaddr=<ip:port> login=<user> password=<pw> UDPlistenPort=<port>");
                return 1;
            }

            int myPort, listenPort;
            try
            {
                server = ParseEndPoint(serverArg);
                myPort = ParseEndPoint(myaddrArg).Port;
                listenPort = int.Parse(listenArg);
            }
            catch (Exception e)
            {
                Print("ERROR: bad argument: " + e.Message);
                return 1;
            }

            UdpClient commandSocket;
            try
            {
                streamSocket = Bind(new IPEndPoint(IPAddress.Any, myPort));
            }
            catch (SocketException)
            {
                Print("ERROR: Unable to bind to UDP port " + myPort);
                return 2;
            }
            try
            {
                commandSocket = Bind(new IPEndPoint(IPAddress.Loopback, listenPort));
            }
            catch (SocketException)
            {
                Print("ERROR: Unable to bind to UDP port " + listenPort);
                return 2;
            }

            Print("pbucon stand-in: server " + server + ", stream port " + myPort + ", command port " + listenPort + ", login " + login);

            // The parent keeps our standard input open; when it goes away, so do we.
            Thread stdinWatch = new Thread(() =>
            {
                try
                {
                    while (Console.In.ReadLine() != null)
                    {
                    }
                }
                catch (Exception)
                {
                }
                Print("standard input closed, exiting");
                Environment.Exit(0);
            });
            stdinWatch.IsBackground = true;
            stdinWatch.Start();

            Thread streamThread = new Thread(ReceiveStream);
            streamThread.IsBackground = true;
            streamThread.Start();

            SendToServer(string.Empty);

            while (true)
            {
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                byte[] data;
                try
                {
                    data = commandSocket.Receive(ref from);
                }
                catch (SocketException)
                {
                    continue;
                }
                string text = Encoding.ASCII.GetString(data).TrimEnd('\n', '\r');
                Print("command port: \"" + text + "\" passed on to the server");
                SendToServer(text);
            }
        }

        /// <summary>
        /// Prints every datagram the server streams to us as one line.
        /// </summary>
        private static void ReceiveStream()
        {
            while (true)
            {
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                try
                {
                    byte[] data = streamSocket.Receive(ref from);
                    Print(Encoding.ASCII.GetString(data).TrimEnd('\n', '\r'));
                }
                catch (SocketException)
                {
                    // e.g. ICMP port unreachable from an earlier send; keep listening.
                }
            }
        }

        /// <summary>
        /// Sends the ucon packet FF FF "ucon" 00 login 00 password 00 text 00 to the server.
        /// </summary>
        private static void SendToServer(string text)
        {
            MemoryStream packet = new MemoryStream();
            packet.WriteByte(0xFF);
            packet.WriteByte(0xFF);
            foreach (string part in new string[] { "ucon", login, password, text })
            {
                byte[] b = Encoding.ASCII.GetBytes(part);
                packet.Write(b, 0, b.Length);
                packet.WriteByte(0);
            }
            byte[] bytes = packet.ToArray();
            try
            {
                streamSocket.Send(bytes, bytes.Length, server);
                Print("sent ucon packet to " + server + (text.Length == 0 ? " (start)" : " with \"" + text + "\""));
            }
            catch (SocketException e)
            {
                Print("ERROR: can't send to " + server + ": " + e.Message);
            }
        }

        /// <summary>
        /// Binds a UDP socket that no other socket shares (mono would allow sharing by default).
        /// </summary>
        private static UdpClient Bind(IPEndPoint endPoint)
        {
            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, false);
            socket.Bind(endPoint);
            UdpClient client = new UdpClient();
            client.Client = socket;
            return client;
        }

        private static IPEndPoint ParseEndPoint(string hostPort)
        {
            int colon = hostPort.LastIndexOf(':');
            string host = hostPort.Substring(0, colon);
            int port = int.Parse(hostPort.Substring(colon + 1));
            IPAddress ip;
            if (!IPAddress.TryParse(host, out ip))
            {
                ip = Array.Find(Dns.GetHostAddresses(host), a => a.AddressFamily == AddressFamily.InterNetwork);
            }
            return new IPEndPoint(ip, port);
        }

        private static void Print(string line)
        {
            lock (outLock)
            {
                Console.Out.WriteLine(line);
                Console.Out.Flush();
            }
        }
    }
}
