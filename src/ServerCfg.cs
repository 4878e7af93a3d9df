using System;
using System.Collections;
using System.IO;
using System.Xml.Serialization;

namespace QuakeWarsPowerAdmin
{
    /// <summary>
    /// One saved server profile.
    /// </summary>
    public struct ServerCfgStruct
    {
        public string Profile;
        public string HOST;
        public int Port;
        public string Rcon;
        /// <summary>
        /// The server restarts by itself after exit.
        /// </summary>
        public bool Restart;
    }

    /// <summary>
    /// A user logged in to the IRC remote console.
    /// </summary>
    public struct ircUser
    {
        string user, profile;
        DateTime loginTime;
        public string User { get { return user; } set { user = value; } }
        public DateTime LoginTime { get { return loginTime; } set { loginTime = value; } }
        /// <summary>
        /// Chosen server profile, "" until one is chosen.
        /// </summary>
        public string Profile { get { return profile ?? string.Empty; } set { profile = value; } }
    }

    /// <summary>
    /// The server profiles, the active one and the IRC users.
    /// </summary>
    public static class ServerCfg
    {
        public static ServerCfgStruct activeServerProfile;
        /// <summary>
        /// Saved profiles (ServerCfgStruct), in the order of the server window's tree.
        /// </summary>
        public static ArrayList serverList = new ArrayList();
        public static ArrayList ircUserList = new ArrayList();

        /// <summary>
        /// The profile file in the user's settings folder.
        /// </summary>
        private static string FileName
        {
            get
            {
                return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    "QuakeWarsPowerAdmin"), "ServerList.xml");
            }
        }

        /// <summary>
        /// Loads the saved profiles; a missing file gives an empty list.
        /// </summary>
        public static void ReadServerList()
        {
            serverList.Clear();
            if (!File.Exists(FileName))
                return;
            using (FileStream file = File.OpenRead(FileName))
            {
                serverList.AddRange((ServerCfgStruct[])new XmlSerializer(typeof(ServerCfgStruct[])).Deserialize(file));
            }
        }

        /// <summary>
        /// Saves the profiles.
        /// </summary>
        public static void WriteServerList()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FileName));
            using (FileStream file = File.Create(FileName))
            {
                new XmlSerializer(typeof(ServerCfgStruct[])).Serialize(file, serverList.ToArray(typeof(ServerCfgStruct)));
            }
        }
    }
}
