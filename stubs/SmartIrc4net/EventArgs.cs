// Stands in for the SmartIrc4net IRC library (Meebey.SmartIrc4net), which no registry here
// serves: the message data, event arguments and handler delegates its callers use.
using System;

namespace Meebey.SmartIrc4net
{
    /// <summary>
    /// One line received from the IRC server, split into the parts the callers read.
    /// </summary>
    public class IrcMessageData
    {
        /// <summary>
        /// Nick of the sender: the prefix up to the '!' (the whole prefix for a server).
        /// </summary>
        public string Nick { get; internal set; }

        /// <summary>
        /// Full prefix of the sender, nick!user@host, without the leading ':'.
        /// </summary>
        public string From { get; internal set; }

        /// <summary>
        /// The last (trailing) parameter, for PRIVMSG the text; null if the line has none.
        /// </summary>
        public string Message { get; internal set; }

        /// <summary>
        /// Message split on spaces; null if there is no message.
        /// </summary>
        public string[] MessageArray { get; internal set; }

        /// <summary>
        /// The line as received, without the line ending.
        /// </summary>
        public string RawMessage { get; internal set; }
    }

    public class IrcEventArgs : EventArgs
    {
        internal IrcEventArgs(IrcMessageData data)
        {
            Data = data;
        }

        public IrcMessageData Data { get; private set; }
    }

    /// <summary>
    /// Raised for an ERROR line, which the server sends before it closes the link.
    /// </summary>
    public class ErrorEventArgs : IrcEventArgs
    {
        internal ErrorEventArgs(IrcMessageData data) : base(data)
        {
        }

        public string ErrorMessage
        {
            get { return Data.Message; }
        }
    }

    /// <summary>
    /// Raised once for each nick that a MODE line takes channel operator status from (-o).
    /// </summary>
    public class DeopEventArgs : IrcEventArgs
    {
        internal DeopEventArgs(IrcMessageData data) : base(data)
        {
        }
    }

    public delegate void IrcEventHandler(object sender, IrcEventArgs e);

    public delegate void ErrorEventHandler(object sender, ErrorEventArgs e);

    public delegate void DeopEventHandler(object sender, DeopEventArgs e);
}
