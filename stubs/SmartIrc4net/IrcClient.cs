// Stands in for the SmartIrc4net IRC library (Meebey.SmartIrc4net), which no registry here
// serves: a small IRC client over TCP with only the members its callers use.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Meebey.SmartIrc4net
{
    public enum SendType
    {
        /// <summary>
        /// A PRIVMSG to a nick or channel.
        /// </summary>
        Message
    }

    /// <summary>
    /// Thrown when the client cannot connect, or is asked to send or disconnect while not
    /// connected.
    /// </summary>
    public class ConnectionException : Exception
    {
        public ConnectionException(string message) : base(message)
        {
        }

        public ConnectionException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// IRC client. Received lines are only handled in ListenOnce, so the events are raised on
    /// the thread that calls it. Messages are queued and written by a background thread, one
    /// every SendDelay milliseconds; registration, JOIN, PONG and QUIT are written at once.
    /// </summary>
    public class IrcClient
    {
        private static readonly Encoding Utf8 = new UTF8Encoding(false);

        private readonly object _writeLock = new object();
        private readonly List<byte> _received = new List<byte>();
        private readonly byte[] _buffer = new byte[4096];
        private TcpClient _tcp;
        private NetworkStream _stream;
        private BlockingCollection<string> _queue;
        private string _nick = string.Empty;

        public event IrcEventHandler OnQueryMessage;
        public event IrcEventHandler OnRawMessage;
        public event ErrorEventHandler OnError;
        public event DeopEventHandler OnDeop;

        /// <summary>
        /// Milliseconds between two queued messages.
        /// </summary>
        public int SendDelay { get; set; } = 200;

        /// <summary>
        /// Accepted for the callers; this client keeps no channel state.
        /// </summary>
        public bool ActiveChannelSyncing { get; set; }

        public bool IsConnected
        {
            get { return _tcp != null; }
        }

        /// <summary>
        /// Connects to the first server of the list that accepts a TCP connection on the port.
        /// </summary>
        public void Connect(string[] servers, int port)
        {
            if (IsConnected)
                throw new ConnectionException("Already connected");

            Exception lastError = null;
            foreach (string server in servers)
            {
                try
                {
                    TcpClient tcp = new TcpClient(server, port);
                    _stream = tcp.GetStream();
                    _tcp = tcp;
                    _queue = new BlockingCollection<string>();
                    Thread writer = new Thread(WriteQueued);
                    writer.IsBackground = true;
                    writer.Start(new object[] { _stream, _queue });
                    return;
                }
                catch (Exception ex)
                {
                    lastError = ex;
                }
            }
            throw new ConnectionException("Could not connect to " + string.Join(", ", servers) + ":" + port +
                (lastError != null ? " (" + lastError.Message + ")" : ""), lastError);
        }

        /// <summary>
        /// Sends QUIT and closes the link; throws when not connected.
        /// </summary>
        public void Disconnect()
        {
            if (!IsConnected)
                throw new ConnectionException("Not connected");
            try
            {
                WriteNow("QUIT");
            }
            catch (ConnectionException) { }
            Close();
        }

        /// <summary>
        /// Registers with NICK and USER; the user mode is the numeric mode of RFC 2812.
        /// </summary>
        public void Login(string nick, string realname, int usermode, string username)
        {
            WriteNow("NICK " + nick);
            WriteNow("USER " + (username == "" ? nick : username) + " " + usermode + " * :" + realname);
            _nick = nick;
        }

        public void RfcJoin(string channel, string key)
        {
            WriteNow("JOIN " + channel + (string.IsNullOrEmpty(key) ? "" : " " + key));
        }

        /// <summary>
        /// Queues one PRIVMSG per line of the text; does nothing while not connected.
        /// </summary>
        public void SendMessage(SendType type, string target, string message)
        {
            BlockingCollection<string> queue = _queue;
            if (queue == null)
                return;
            foreach (string line in message.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                try
                {
                    queue.Add("PRIVMSG " + target + " :" + line);
                }
                catch (InvalidOperationException)
                {
                    // disconnected meanwhile
                }
            }
        }

        /// <summary>
        /// Handles the lines received so far; with blocking it first waits for one whole line.
        /// Raises OnRawMessage for every line, then OnError, OnQueryMessage or OnDeop, and answers
        /// PING. A link closed by the server leaves the client disconnected.
        /// </summary>
        public void ListenOnce(bool blocking)
        {
            if (!IsConnected)
                return;
            try
            {
                Socket socket = _tcp.Client;
                while (socket.Poll(blocking && !_received.Contains((byte)'\n') ? -1 : 0, SelectMode.SelectRead))
                {
                    int count = socket.Receive(_buffer);
                    if (count == 0)
                    {
                        Close();
                        break;
                    }
                    for (int i = 0; i < count; i++)
                        _received.Add(_buffer[i]);
                }
            }
            catch (Exception ex) when (ex is SocketException || ex is ObjectDisposedException)
            {
                Close();
            }

            int end;
            while ((end = _received.IndexOf((byte)'\n')) >= 0)
            {
                string line = Utf8.GetString(_received.GetRange(0, end).ToArray()).TrimEnd('\r');
                _received.RemoveRange(0, end + 1);
                if (line != "")
                    Handle(line);
            }
        }

        private void Handle(string line)
        {
            // [":" prefix " "] command {" " middle} [" :" trailing]
            string from = "";
            string rest = line;
            if (rest.StartsWith(":"))
            {
                int space = rest.IndexOf(' ');
                from = space < 0 ? rest.Substring(1) : rest.Substring(1, space - 1);
                rest = space < 0 ? "" : rest.Substring(space + 1);
            }
            string trailing = null;
            int colon = rest.StartsWith(":") ? 0 : rest.IndexOf(" :");
            if (colon >= 0)
            {
                trailing = rest.Substring(colon == 0 ? 1 : colon + 2);
                rest = rest.Substring(0, colon);
            }
            List<string> words = new List<string>(rest.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
            if (trailing != null)
                words.Add(trailing);
            string command = words.Count > 0 ? words[0].ToUpperInvariant() : "";

            IrcMessageData data = new IrcMessageData();
            data.RawMessage = line;
            data.From = from;
            data.Nick = from.Split('!')[0];
            data.Message = trailing;
            data.MessageArray = trailing == null ? null : trailing.Split(' ');

            if (OnRawMessage != null)
                OnRawMessage(this, new IrcEventArgs(data));

            switch (command)
            {
                case "PING":
                    if (IsConnected)
                        WriteNow("PONG :" + (words.Count > 1 ? words[1] : ""));
                    break;
                case "ERROR":
                    if (OnError != null)
                        OnError(this, new ErrorEventArgs(data));
                    break;
                case "PRIVMSG":
                    if (words.Count > 2 && string.Equals(words[1], _nick, StringComparison.OrdinalIgnoreCase) && OnQueryMessage != null)
                        OnQueryMessage(this, new IrcEventArgs(data));
                    break;
                case "MODE":
                    // MODE <channel> <modes> <arguments>: walk the modes to find the argument of
                    // each -o.
                    if (words.Count < 3)
                        break;
                    bool adding = true;
                    int argument = 3;
                    foreach (char mode in words[2])
                    {
                        if (mode == '+' || mode == '-')
                            adding = mode == '+';
                        else if ("ovhaqbeIk".IndexOf(mode) >= 0 || (mode == 'l' && adding))
                        {
                            if (mode == 'o' && !adding && argument < words.Count && OnDeop != null)
                                OnDeop(this, new DeopEventArgs(data));
                            argument++;
                        }
                    }
                    break;
            }
        }

        private void WriteNow(string line)
        {
            NetworkStream stream = _stream;
            if (!IsConnected || stream == null)
                throw new ConnectionException("Not connected");
            try
            {
                Write(stream, line);
            }
            catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException)
            {
                Close();
                throw new ConnectionException("Connection lost: " + ex.Message, ex);
            }
        }

        private void Write(NetworkStream stream, string line)
        {
            byte[] bytes = Utf8.GetBytes(line + "\r\n");
            lock (_writeLock)
            {
                stream.Write(bytes, 0, bytes.Length);
            }
        }

        /// <summary>
        /// Background writer of one connection: sends the queued lines, SendDelay apart, until
        /// the connection is closed.
        /// </summary>
        private void WriteQueued(object state)
        {
            NetworkStream stream = (NetworkStream)((object[])state)[0];
            BlockingCollection<string> queue = (BlockingCollection<string>)((object[])state)[1];
            try
            {
                foreach (string line in queue.GetConsumingEnumerable())
                {
                    Write(stream, line);
                    Thread.Sleep(SendDelay);
                }
            }
            catch (Exception)
            {
                // the link is closed; the queued lines are dropped
            }
        }

        private void Close()
        {
            if (_queue != null)
                _queue.CompleteAdding();
            if (_tcp != null)
                _tcp.Close();
            _queue = null;
            _stream = null;
            _tcp = null;
            _received.Clear();
        }
    }
}
