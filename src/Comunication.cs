using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace QuakeWarsPowerAdmin
{
    /// <summary>
    /// Talks to the game server with its out-of-band UDP packets (0xFF 0xFF, then the command):
    /// rcon commands, getInfo and getInfoEx. Every call uses its own socket, so objects can be
    /// used from several threads at once.
    /// </summary>
    public class Comunication
    {
        /// <summary>
        /// Encoding of the rcon text. Options switches it between code page 1252 and Encoding.Default.
        /// </summary>
        public static Encoding enc = Encoding.GetEncoding(1252);

        /// <summary>
        /// Last read value of each cvar (Tools.cvarChangesItem), filled by GetVar and GetPbVar, so
        /// SetVar can skip values that did not change. Synchronized, because several
        /// BackgroundWorkers read cvars at the same time.
        /// </summary>
        public static ArrayList cvarChanges = ArrayList.Synchronized(new ArrayList());

        public string HOST;
        public int port;
        public string rconpw;
        /// <summary>
        /// true: commands go as rcon packets with rconpw; false: as bare out-of-band commands.
        /// </summary>
        public bool rcon;
        /// <summary>
        /// "host:port" target, used instead of HOST and port when set.
        /// </summary>
        public string URL;
        /// <summary>
        /// Reply text of the last Send/SendOnce with its trailing NUL, or "Error in comunication."
        /// when no reply came.
        /// </summary>
        public string returnData = string.Empty;

        private const int replyTimeout = 2000;
        private const int queryTimeout = 1500;
        private const int quietTime = 60;

        /// <summary>
        /// Sends a command and collects every reply datagram until the server stays quiet.
        /// </summary>
        /// <param name="retry">true: sent again once when no reply came (false for typed console text, which must not run twice)</param>
        public void Send(string command, bool retry)
        {
            returnData = ReplyText(Exchange(CommandPacket(command), retry ? 2 : 1, true, replyTimeout));
        }

        /// <summary>
        /// Sends a command a single time and reads one reply datagram, for commands that must not
        /// run twice.
        /// </summary>
        public void SendOnce(string command)
        {
            returnData = ReplyText(Exchange(CommandPacket(command), 1, false, replyTimeout));
        }

        /// <summary>
        /// Raw getInfo reply, or null when none came.
        /// </summary>
        public byte[] getServerInfo()
        {
            return Query("getInfo");
        }

        /// <summary>
        /// Raw getInfoEx reply (getInfo plus XP, team, kills and deaths), or null when none came.
        /// </summary>
        public byte[] getExtServerInfo()
        {
            return Query("getInfoEx");
        }

        /// <summary>
        /// Bare value of one cvar on the active profile's server (no quotes, no colour suffix), or
        /// "Error" when it could not be read. The value is kept in cvarChanges.
        /// </summary>
        public static string GetVar(string cvar)
        {
            Comunication com = new Comunication();
            com.HOST = ServerCfg.activeServerProfile.HOST;
            com.port = ServerCfg.activeServerProfile.Port;
            com.rconpw = ServerCfg.activeServerProfile.Rcon;
            com.rcon = true;
            com.Send(cvar, true);

            // The game prints a cvar as "name" is:"value"^7 default:"reset"^7
            string text = com.returnData;
            int start = text.IndexOf("is:\"");
            int end = text.LastIndexOf(" default:");
            if (start == -1 || end < start + 4)
            {
                return "Error";
            }
            string value = text.Substring(start + 4, end - start - 4);
            if (value.EndsWith("\"^7") || value.EndsWith("^7\""))
                value = value.Remove(value.Length - 3);
            else if (value.EndsWith("\""))
                value = value.Remove(value.Length - 1);

            lock (cvarChanges.SyncRoot)
            {
                Tools.cvarChangesItem item = new Tools.cvarChangesItem();
                item.Cvar = cvar;
                item.OldValue = value;
                int i = 0;
                while (i < cvarChanges.Count && ((Tools.cvarChangesItem)cvarChanges[i]).Cvar != cvar)
                    i++;
                if (i < cvarChanges.Count)
                    cvarChanges[i] = item;
                else
                    cvarChanges.Add(item);
            }
            return value;
        }

        private byte[] Query(string request)
        {
            // A zero challenge: the server echoes it in the reply header.
            byte[] packet = Packet(Encoding.ASCII, request);
            Array.Resize(ref packet, packet.Length + 4);
            List<byte[]> replies = Exchange(packet, 1, false, queryTimeout);
            return replies.Count > 0 ? replies[0] : null;
        }

        private byte[] CommandPacket(string command)
        {
            if (rcon)
                return Packet(enc, "rcon", rconpw ?? string.Empty, command);
            return Packet(enc, command);
        }

        /// <summary>
        /// 0xFF 0xFF followed by each part ending in a NUL.
        /// </summary>
        private static byte[] Packet(Encoding encoding, params string[] parts)
        {
            List<byte> bytes = new List<byte> { 0xFF, 0xFF };
            foreach (string part in parts)
            {
                bytes.AddRange(encoding.GetBytes(part));
                bytes.Add(0);
            }
            return bytes.ToArray();
        }

        private IPEndPoint Target()
        {
            string host = HOST;
            int targetPort = port;
            if (!string.IsNullOrEmpty(URL))
            {
                int colon = URL.LastIndexOf(':');
                host = URL.Substring(0, colon);
                targetPort = int.Parse(URL.Substring(colon + 1));
            }
            IPAddress address;
            if (!IPAddress.TryParse(host, out address))
                address = Dns.GetHostEntry(host).AddressList[0];
            return new IPEndPoint(address, targetPort);
        }

        /// <summary>
        /// Sends the packet up to tries times until a reply comes, then (collect) reads further
        /// datagrams until quietTime passes without one.
        /// </summary>
        private List<byte[]> Exchange(byte[] packet, int tries, bool collect, int timeout)
        {
            List<byte[]> replies = new List<byte[]>();
            try
            {
                using (UdpClient udp = new UdpClient())
                {
                    udp.Connect(Target());
                    for (int t = 0; t < tries && replies.Count == 0; t++)
                    {
                        udp.Send(packet, packet.Length);
                        try
                        {
                            int wait = timeout;
                            while (udp.Client.Poll(wait * 1000, SelectMode.SelectRead))
                            {
                                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                                replies.Add(udp.Receive(ref from));
                                if (!collect)
                                    break;
                                wait = quietTime;
                            }
                        }
                        catch (SocketException)
                        {
                            // nobody listens on the port (ICMP unreachable): counts as no reply
                        }
                    }
                }
            }
            catch (Exception)
            {
                // unknown host or no network: no reply
            }
            return replies;
        }

        /// <summary>
        /// Joins the text of the "print" replies (after 0xFF 0xFF "print" NUL and a 4-byte int)
        /// and ends it with one NUL.
        /// </summary>
        private static string ReplyText(List<byte[]> replies)
        {
            if (replies.Count == 0)
            {
                return "Error in comunication.";
            }
            StringBuilder text = new StringBuilder();
            foreach (byte[] reply in replies)
            {
                int start = 0;
                if (reply.Length > 2 && reply[0] == 0xFF && reply[1] == 0xFF)
                {
                    start = Array.IndexOf(reply, (byte)0, 2) + 1;
                    if (start == 0)
                        start = reply.Length;
                    else if (Encoding.ASCII.GetString(reply, 2, start - 3) == "print")
                        start = Math.Min(start + 4, reply.Length);
                }
                text.Append(enc.GetString(reply, start, reply.Length - start).TrimEnd('\0'));
            }
            return text.Append('\0').ToString();
        }
    }
}
