/*
 * Keeps the server's player roster as a list of PlayerInfo entries. Entries are added or replaced
 * by name through the string indexer, and counts of players, bots, spectators and each team are
 * taken over entries with a nonzero Number. Reading an entry by position runs GetGlobalStats,
 * which moves a round-robin pointer and sends at most one asynchronous HTTP request per call for a
 * player still lacking stats. The first request for a player is a name search that yields a user
 * id; later requests fetch the profile that fills rank, clan and totals. The callbacks run on
 * other threads and write into the shared list under its lock. Sort reorders the list in place by
 * the column last assigned to SortColumn.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Xml;
using System.Text;
using System.Windows.Forms;
using Meebey.SmartIrc4net;
using System.Globalization;

namespace QuakeWarsPowerAdmin.Serverinfo
{
    /// <summary>
    /// the list of all players of the server, each PlayerInfo holds all known info about a player
    /// </summary>
    public class Playerlist
    {
        /// <summary>
        /// This list is shared between the UI thread and the stats callbacks. The string getter,
        /// the callbacks and the swap step in Sort all lock on this list object itself.
        /// </summary>
        private List<PlayerInfo> lPlayerInfo;
        /// <summary>
        /// Counts entries added through the string indexer and is never decremented here;
        /// GetEnumerator uses it as its upper bound.
        /// </summary>
        private int count = 0;
        /// <summary>
        /// Incremented on every accepted set through the string indexer, whether it adds or
        /// replaces an entry, and zeroed by ResetNumbers.
        /// </summary>
        private int onlineCount = 0;
        private int playerWaiting;
        private bool uconInfo = false;
        private bool tv = false;
        private int connectedTVClients;

        public int ConnectedTVClients
        {
            get { return connectedTVClients; }
            set { connectedTVClients = value; }
        }

        public bool TV
        {
            get { return tv; }
            set { tv = value; }
        }

        public bool UconInfo
        {
            get { return uconInfo; }
            set { uconInfo = value; }
        }

        private string sortColumn;

        public string SortColumn
        {
            get { return sortColumn; }
            // Assigning the column that is already set flips sortUp, and assigning a different
            // column resets it to ascending. Example: setting "Ping" twice in a row sorts
            // ascending, then descending; setting "Name" next goes back to ascending.
            set
            {
                if (sortColumn == value)
                {
                    sortUp = !sortUp;
                }
                else
                {
                    sortUp = true;
                }
                sortColumn = value;
            }
        }

        public Playerlist()
        {
            onlineCount = 0;
            uconInfo = false;
            lPlayerInfo = new List<PlayerInfo>();
            tv = false;
            connectedTVClients = 0;
        }

        #region Properties

        /// <summary>
        /// gets how many players the server holds
        /// </summary>
        public int Count
        {
            get
            {
                return count;
            }
        }

        /// <summary>
        /// Gets or sets a int wich should be equal to the incomming udp packets of type PlayerWaiting
        /// </summary>
        public int PlayerWaiting
        {
            get
            {
                return playerWaiting;
            }
            set
            {
                playerWaiting = value;
            }
        }

        /// <summary>
        /// Counts entries whose Number is nonzero. Entries left over after ResetNumbers keep Number
        /// 0 until they are set again, so they are excluded.
        /// </summary>
        public int PlayerOnServer
        {
            get
            {
                int c = 0;
                for (int i = 0; i < lPlayerInfo.Count; i++)
                {
                    if (lPlayerInfo[i].Number != 0)
                    {
                        c++;
                    }
                }
                return c;
            }
        }

        /// <summary>
        /// Type must equal "Bot" exactly (case-sensitive), and the entry must also have a nonzero
        /// Number.
        /// </summary>
        public int BotsOnServer
        {
            get
            {
                int c = 0;
                for (int i = 0; i < lPlayerInfo.Count; i++)
                {
                    if (lPlayerInfo[i].Number != 0 && lPlayerInfo[i].Type == "Bot")
                    {
                        c++;
                    }
                }
                return c;
            }
        }

        /// <summary>
        /// Team names in this property and in GDF and Strogg below are matched exactly and
        /// case-sensitively, among entries with a nonzero Number only.
        /// </summary>
        public int Spectators
        {
            get
            {
                int c = 0;
                for (int i = 0; i < lPlayerInfo.Count; i++)
                {
                    if (lPlayerInfo[i].Number != 0)
                    {
                        if (lPlayerInfo[i].Team == "Spectators")
                        {
                            c++;
                        }
                    }
                }
                return c;
            }
        }

        public int GDF
        {
            get
            {
                int c = 0;
                for (int i = 0; i < lPlayerInfo.Count; i++)
                {
                    if (lPlayerInfo[i].Number != 0)
                    {
                        if (lPlayerInfo[i].Team == "GDF")
                        {
                            c++;
                        }
                    }
                }
                return c;
            }
        }

        public int Strogg
        {
            get
            {
                int c = 0;
                for (int i = 0; i < lPlayerInfo.Count; i++)
                {
                    if (lPlayerInfo[i].Number != 0)
                    {
                        if (lPlayerInfo[i].Team == "Strogg")
                        {
                            c++;
                        }
                    }
                }
                return c;
            }
        }


        //Sort variables
        private bool sortUp = true;
        /// <summary>
        /// CompareMilitary ranks players by their position in this list, so a later entry counts as
        /// higher. Text not found here, such as an empty value or "Not Available", gets IndexOf -1
        /// and sorts below every listed rank.
        /// </summary>
        private List<String> Ranks = new List<String>(new String[] { 
        "Conscript", "Private", "Private First Class", "Lance Corporal",
		"Corporal", "Sergeant", "Staff Sergeant", "Gunnery Sergeant",
		"Master Sergeant", "First Sergeant", "Master Chief", "Sergeant Major",
		"Ensign", "Third Lieutenant", "Second Lieutenant", "First Lieutenant",
		"Captain", "Group Captain", "Senior Captain", "Lieutenant Major", 
		"Major", "Group Major", "Lieutenant Commander", "Commander",
		"Group Commander", "Lieutenant Colonel", "Colonel", "Brigadier",
		"Brigadier General", "Major General", "Lieutenant General", "General",
		"Commander General", "Field Vice Marshal", "Field Marshal",
		"Vice Commander of the Army", "Commander of the Army", "High Commander",
		"Supreme Commander" });

        #endregion Properties

        #region Indexer

        /// <summary>
        /// recieves a playerinfoobject by playername
        /// </summary>
        /// <param name="playerName">the name of the player</param>
        /// <returns>PlayerInfo</returns>
        public PlayerInfo this[string playerName]
        {
            // Returns the stored entry whose Name matches exactly. When there is no match, it
            // returns a new PlayerInfo that is not in the list, so anything written to that object
            // is not kept.
            get
            {
                // The stats callbacks look players up on pool threads while the UI thread adds
                // and sorts them, so the list is used under its lock.
                lock (lPlayerInfo)
                {
                    int index = IndexOf(playerName);
                    PlayerInfo info = new PlayerInfo();
                    if (index != -1)
                    {
                        info = lPlayerInfo[index];
                    }
                    return info;
                }
            }
            set
            {
                PlayerInfo info = value;

                // NUL characters are stripped from the key before the length check and the lookup.
                // Keys shorter than three characters after stripping, such as "ab", are ignored
                // silently.
                playerName = playerName.Replace("\0", "");

                if (playerName == string.Empty || playerName.Length < 3)
                {
                    return;
                }

                int index = IndexOf(playerName);
                if (index == -1)
                {
                    // A new entry is added only when the value carries a non-empty Name, because
                    // later lookups search by that Name and not by the key.
                    if (info.Name == null || info.Name == string.Empty)
                        return;

                    lock (lPlayerInfo) lPlayerInfo.Add(info);
                    count++;
                }
                else
                {
                    // The stored reference is replaced, so stats held on the old object are lost
                    // unless the value passed is that same object.
                    lPlayerInfo[index] = info;
                }

                onlineCount++;
            }
        }

        /// <summary>
        /// Completes a profile request started by GetGlobalStats. It finds the entry whose Name
        /// matches the request's player name and copies military rank, rank, clan and the totals
        /// from the XML into it.
        /// </summary>
        private void statsCallback(IAsyncResult result)
        {
            RequestState myRequestState = result.AsyncState as RequestState;
            string playerName = myRequestState.playerName;

            try
            {
                HttpWebResponse responce = (HttpWebResponse)myRequestState.request.GetResponse();

                // A response without a content type marks the player "Not Available". Because
                // StatsMilit is then no longer empty, GetGlobalStats does not ask for this player
                // again.
                if (responce.ContentType == null)
                {
                    responce.Close();
                    this[playerName].StatsMilit = "Not Available";
                    return;
                }

                if (responce != null)
                {
                    using (Stream s = responce.GetResponseStream())
                    using (XmlReader reader = XmlReader.Create(s))
                    lock (lPlayerInfo)
                    {
                        // The search runs while holding the lock, so Sort cannot swap entries
                        // while the index i is in use.
                        for (int i = 0; i < lPlayerInfo.Count; i++)
                        {
                            if (playerName == lPlayerInfo[i].Name)
                            {
                                reader.Read();
                                // Moves to the first user_info element. If its rank attribute is
                                // missing, int.Parse throws and the general catch ends the
                                // callback, with StatsMilit already assigned.
                                reader.ReadToFollowing("user_info");
                                PlayerInfo info = lPlayerInfo[i];

                                info.StatsMilit = reader.GetAttribute("military_rank");
                                info.StatsRank = int.Parse(reader.GetAttribute("rank"));

                                // The clan element is only searched for when user_info has
                                // content; an empty element leaves StatsClan as it was.
                                if (!reader.IsEmptyElement)
                                {
                                    reader.ReadToFollowing("clan");
                                    info.StatsClan = reader.GetAttribute("clan_name");
                                }

                                reader.MoveToElement();
                                reader.ReadToFollowing("total");
                                // Decimal values are parsed with en-US formatting, so a point is
                                // always read as the decimal separator whatever the machine
                                // culture is; for example, "1.25" gives 1.25.
                                NumberFormatInfo nfi = new CultureInfo("en-US", false).NumberFormat;
                                info.StatsKillsPerMin = decimal.Parse(reader.GetAttribute("kills_per_minute"), nfi);
                                info.StatsXP = decimal.Parse(reader.GetAttribute("xp"), nfi);
                                info.StatsKills = int.Parse(reader.GetAttribute("kills"));
                                info.StatsAccuracy = decimal.Parse(reader.GetAttribute("accuracy"), nfi);
                                info.StatsRatio = decimal.Parse(reader.GetAttribute("kill_death_ratio"), nfi);
                                if (lPlayerInfo[i].Name == info.Name)
                                {
                                    lPlayerInfo[i] = info;
                                }
                                reader.MoveToElement();
                            }
                        }
                    }
                }
            }
            catch (WebException e)
            {
                // A ProtocolError, meaning the server answered with an HTTP error status, marks
                // the player "Not Available". Other network failures leave StatsMilit empty, so a
                // later GetGlobalStats pass tries again.
                if (e.Status == WebExceptionStatus.ProtocolError)
                {
                    this[playerName].StatsMilit = "Not Available";
                }
                return;
            }
            catch (Exception)
            {
                return;
            }
        }
        /// <summary>
        /// Completes a name search. It scans the user elements for one whose username equals the
        /// player name exactly and stores its user_id in StatsNr, so the next pass for this player
        /// fetches the profile instead of searching again.
        /// </summary>
        private void statsNrCallback(IAsyncResult result)
        {
            RequestState myRequestState = result.AsyncState as RequestState;

            string playerName = myRequestState.playerName;

            try
            {
                HttpWebResponse response = (HttpWebResponse)myRequestState.request.GetResponse();

                if (response.ContentType == null)
                {
                    response.Close();
                    this[playerName].StatsMilit = "Not Available";
                    return;
                }

                if (response != null)
                {
                    using (Stream s = response.GetResponseStream())
                    using (XmlReader reader = XmlReader.Create(s))
                    lock (lPlayerInfo)
                    {
                        for (int i = 0; i < lPlayerInfo.Count; i++)
                        {
                            if (playerName == lPlayerInfo[i].Name)
                            {
                                reader.Read();
                                PlayerInfo info = lPlayerInfo[i];
                                // If no user element matches, StatsNr stays "not queryed" and the
                                // search is repeated on a later pass.
                                while (reader.ReadToFollowing("user"))
                                {
                                    if (reader.GetAttribute("username") == playerName)
                                    {
                                        info.StatsNr = reader.GetAttribute("user_id");
                                        break;
                                    }
                                }
                                if (lPlayerInfo[i].Name == info.Name)
                                {
                                    lPlayerInfo[i] = info;
                                }
                                reader.MoveToElement();
                                // Stops after the first entry with this name, because the reader
                                // has already been consumed.
                                break;
                            }
                        }
                    }
                }
            }
            catch (WebException e)
            {
                if (e.Status == WebExceptionStatus.ProtocolError)
                {
                    this[playerName].StatsMilit = "Not Available";
                }
                return;
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// Runs only when the GlobalStats setting is on, and it is called from the integer
        /// indexer's getter, so any positional read can start a request. It resumes at
        /// playerPointer and skips entries that are still connecting, are not of Type "Player", or
        /// already have StatsMilit. It sends one request for the first eligible entry and then
        /// stops. Example: with five entries, the pointer at 2 and only entry 3 eligible, entry 2
        /// is skipped, a request goes out for entry 3, and the pointer ends at 4.
        /// </summary>
        private void GetGlobalStats()
        {
            if (QuakeWarsPowerAdmin.Properties.Settings.Default.GlobalStats)
            {
                try
                {
                    // Wraps the pointer back to the start once it reaches the end of the list.
                    if (playerPointer >= lPlayerInfo.Count)
                    {
                        playerPointer = 0;
                    }
                    for (int i = playerPointer; i < lPlayerInfo.Count; i++)
                    {
                        string name = lPlayerInfo[i].Name;

                        // A null StatsMilit is set to empty so the entry still counts as needing
                        // stats.
                        if (lPlayerInfo[i].StatsMilit == null)
                        {
                            lPlayerInfo[i].StatsMilit = string.Empty;
                        }

                        if (name.Contains("Connecting..") == false && lPlayerInfo[i].Type == "Player" && lPlayerInfo[i].StatsMilit == string.Empty)
                        {
                            if (lPlayerInfo[i].StatsNr == "not queryed")
                            {
                                // The player name is URL-escaped, so spaces and symbols in it stay
                                // intact inside the request path.
                                HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://stats.enemyterritory.com/search/" + Uri.EscapeDataString(name) + "?xml=true");
                                request.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.1; .NET CLR 2.0.50727)";
                                request.Accept = "*/*";
                                request.Headers["Accept-Language"] = "en-us";

                                RequestState myRequestState = new RequestState();
                                myRequestState.playerName = name;
                                myRequestState.request = request;
                                // The callback gets the player's name rather than the index,
                                // because the list can be reordered before the response arrives.
                                request.BeginGetResponse(new AsyncCallback(statsNrCallback), myRequestState);
                            }
                            else
                            {
                                HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://stats.enemyterritory.com/profile/" + lPlayerInfo[i].StatsNr + "?xml=true");
                                request.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.1; .NET CLR 2.0.50727)";
                                request.Accept = "*/*";
                                request.Headers["Accept-Language"] = "en-us";

                                RequestState myRequestState = new RequestState();
                                myRequestState.playerName = name;
                                myRequestState.request = request;
                                request.BeginGetResponse(new AsyncCallback(statsCallback), myRequestState);
                            }
                            playerPointer++;
                            break;
                        }
                        else
                        {
                            playerPointer++;
                        }
                    }
                }
                catch (Exception)
                { }
            }
        }
        #region Search

        /// <summary>
        /// Carries the player name and the request to the callbacks through AsyncState; those two
        /// fields are the only ones the callbacks read.
        /// </summary>
        public class RequestState
        {
            // State of request
            private const int BUFFER_SIZE = 1024;
            public string playerName;
            public StringBuilder requestData;
            public byte[] bufferRead;
            public WebRequest request;
            public WebResponse response;
            public Stream responseStream;

            public RequestState()
            {
                bufferRead = new byte[BUFFER_SIZE];
                requestData = new StringBuilder("");
                request = null;
                responseStream = null;
                playerName = string.Empty;
            }
        }

        /// <summary>
        /// Position where the next GetGlobalStats pass resumes. It persists between calls, so
        /// lookups move through the list one request at a time.
        /// </summary>
        private int playerPointer;
        /// <summary>
        /// recieves a playerinfoobject by playerindex
        /// </summary>
        /// <param name="index">index of our internal list</param>
        /// <returns>PlayerInfo</returns>
        public PlayerInfo this[int index]
        {
            // Index -1 returns a new PlayerInfo that is not in the list; any other index outside
            // the list makes the list throw. GetGlobalStats runs first either way.
            get
            {
                GetGlobalStats();

                PlayerInfo info = new PlayerInfo();
                if (index != -1)
                {
                    info = lPlayerInfo[index];
                }
                return info;
            }
        }

        /// <summary>
        /// Matches Name exactly and case-sensitively, and returns the index of the first match, or
        /// -1 when there is none.
        /// </summary>
        public int IndexOf(string playerName)
        {
            for (int i = 0; i < lPlayerInfo.Count; i++)
            {
                if (lPlayerInfo[i].Name == playerName)
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Joins tag and name by the same rule as PlayerInfo.CName's fallback, but it ignores any
        /// explicit CName and never swaps in a single space.
        /// </summary>
        public string GetCompleteName(string playerName)
        {
            int index = IndexOf(playerName);
            string name;
            if (lPlayerInfo[index].TagAfter)
            {
                name = lPlayerInfo[index].Name + lPlayerInfo[index].Tag;
            }
            else
            {
                name = lPlayerInfo[index].Tag + lPlayerInfo[index].Name;
            }
            return name;
        }
        #endregion

        /// <summary>
        /// Marks every entry as not on the server without removing it. Entries keep their stats,
        /// and the counting properties leave them out until a new Number is set.
        /// </summary>
        public void ResetNumbers()
        {
            for (int i = 0; i < lPlayerInfo.Count; i++)
            {
                PlayerInfo info = lPlayerInfo[i];
                info.Number = 0;
                info.PlayerNumber = 32;
                lPlayerInfo[i] = info;
            }
            onlineCount = 0;
        }

        #endregion  Indexer

        #region Sort

        /// <summary>
        /// Returns true when the first item should come after the second in ascending order.
        /// </summary>
        private delegate bool CompareItems(int item1, int item2);
        /// <summary>
        /// An unset or unknown column name falls back to sorting by Number.
        /// </summary>
        public void Sort()
        {
            CompareItems c;
            switch (sortColumn)
            {
                #region Real Values
                case "Military Rank":
                    c = new CompareItems(CompareMilitary);
                    break;
                case "Rank #":
                    c = new CompareItems(CompareRankNr);
                    break;
                case "Total XP":
                    c = new CompareItems(CompareTotalXP);
                    break;
                case "Total Kills":
                    c = new CompareItems(CompareTotalKills);
                    break;
                case "Kill/Death":
                    c = new CompareItems(CompareKillDeath);
                    break;
                case "Kills/Min":
                    c = new CompareItems(CompareKillsMin);
                    break;
                case "Accuracy":
                    c = new CompareItems(CompareAccuracy);
                    break;
                case "Clan":
                    c = new CompareItems(CompareClan);
                    break;
                #endregion
                case "Name":
                    c = new CompareItems(CompareName);
                    break;
                case "Ping":
                    c = new CompareItems(ComparePing);
                    break;
                case "Team":
                    c = new CompareItems(CompareRace);
                    break;
                case "Type":
                    c = new CompareItems(CompareType);
                    break;
                case "XP":
                    c = new CompareItems(CompareXP);
                    break;
                case "Kills":
                    c = new CompareItems(CompareKill);
                    break;
                case "Death":
                    c = new CompareItems(CompareDeath);
                    break;
                case "TKs":
                    c = new CompareItems(CompareTK);
                    break;
                case "#":
                default:
                    c = new CompareItems(CompareNumber);
                    break;
            }
            // Each pair (i, j) with j after i is compared, and every out-of-order j is moved to
            // position i, so when the inner loop ends, position i holds the first item in the
            // chosen direction. This takes about n²/2 comparisons.
            for (int i = 0; i < lPlayerInfo.Count; i++)
            {
                for (int j = i + 1; j < lPlayerInfo.Count; j++)
                {
                    bool result;
                    if (sortUp)
                    {
                        // Ascending order asks whether the earlier item is greater than the later
                        // one. Passing (j, i) for descending reverses the question with the same
                        // comparer.
                        result = c(i, j);
                    }
                    else
                    {
                        result = c(j, i);
                    }
                    if (result == true)
                    {
                        // These reads go through the integer indexer, which also runs
                        // GetGlobalStats, so every move can start a stats request.
                        PlayerInfo b = this[i];
                        PlayerInfo bj = this[j];
                        lock (lPlayerInfo)
                        {
                            // Removing j before i keeps i's index valid. Inserting b and then bj
                            // at i puts bj at i, b at i+1, and shifts the items in between right
                            // by one. Example: [A,B,C,D] with i=0 and j=3 becomes [D,A,B,C].
                            lPlayerInfo.RemoveAt(j);
                            lPlayerInfo.RemoveAt(i);
                            lPlayerInfo.Insert(i, b);
                            lPlayerInfo.Insert(i, bj);
                        }
                    }
                }
            }
        }

        #region REAL Values
        private bool CompareMilitary(int item1, int item2)
        {
            if (Ranks.IndexOf(lPlayerInfo[item1].StatsMilit) > Ranks.IndexOf(lPlayerInfo[item2].StatsMilit))
            {
                return true;
            }
            return false;
        }
        private bool CompareRankNr(int item1, int item2)
        {
            if (lPlayerInfo[item1].StatsRank > lPlayerInfo[item2].StatsRank)
            {
                return true;
            }
            return false;
        }
        private bool CompareTotalXP(int item1, int item2)
        {
            if (lPlayerInfo[item1].StatsXP > lPlayerInfo[item2].StatsXP)
            {
                return true;
            }
            return false;
        }
        private bool CompareTotalKills(int item1, int item2)
        {
            if (lPlayerInfo[item1].StatsKills > lPlayerInfo[item2].StatsKills)
            {
                return true;
            }
            return false;
        }
        private bool CompareKillDeath(int item1, int item2)
        {
            if (lPlayerInfo[item1].StatsRatio > lPlayerInfo[item2].StatsRatio)
            {
                return true;
            }
            return false;
        }
        private bool CompareKillsMin(int item1, int item2)
        {
            if (lPlayerInfo[item1].StatsKillsPerMin > lPlayerInfo[item2].StatsKillsPerMin)
            {
                return true;
            }
            return false;
        }
        private bool CompareAccuracy(int item1, int item2)
        {
            if (lPlayerInfo[item1].StatsAccuracy > lPlayerInfo[item2].StatsAccuracy)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// string.Compare orders null before any string, so in ascending order players without a
        /// clan come first.
        /// </summary>
        private bool CompareClan(int item1, int item2)
        {
            if (string.Compare(lPlayerInfo[item1].StatsClan, lPlayerInfo[item2].StatsClan) > 0)
            {
                return true;
            }
            return false;
        }
        #endregion

        private bool CompareNumber(int item1, int item2)
        {
            if (lPlayerInfo[item1].Number > lPlayerInfo[item2].Number)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Compares the full tag-plus-name strings with culture-sensitive CompareTo; each
        /// comparison runs two linear IndexOf searches through GetCompleteName.
        /// </summary>
        private bool CompareName(int item1, int item2)
        {
            if (GetCompleteName(lPlayerInfo[item1].Name).CompareTo(GetCompleteName(lPlayerInfo[item2].Name)) > 0)
            {
                return true;
            }
            return false;
        }

        private bool ComparePing(int item1, int item2)
        {
            if (lPlayerInfo[item1].Ping > lPlayerInfo[item2].Ping)
            {
                return true;
            }
            return false;
        }

        private bool CompareRace(int item1, int item2)
        {
            if (lPlayerInfo[item1].Team.CompareTo(lPlayerInfo[item2].Team) > 0)
            {
                return true;
            }
            return false;
        }

        private bool CompareType(int item1, int item2)
        {
            if (lPlayerInfo[item1].Type.CompareTo(lPlayerInfo[item2].Type) > 0)
            {
                return true;
            }
            return false;
        }

        private bool CompareXP(int item1, int item2)
        {
            if (lPlayerInfo[item1].XP > lPlayerInfo[item2].XP)
            {
                return true;
            }
            return false;
        }

        private bool CompareKill(int item1, int item2)
        {
            if (lPlayerInfo[item1].Kills.CompareTo(lPlayerInfo[item2].Kills) > 0)
            {
                return true;
            }
            return false;
        }

        private bool CompareDeath(int item1, int item2)
        {
            if (lPlayerInfo[item1].Deaths.CompareTo(lPlayerInfo[item2].Deaths) > 0)
            {
                return true;
            }
            return false;
        }

        private bool CompareTK(int item1, int item2)
        {
            if (lPlayerInfo[item1].TK.CompareTo(lPlayerInfo[item2].TK) > 0)
            {
                return true;
            }
            return false;
        }
        #endregion  Sort

        #region GetEnumerator

        /// <summary>
        /// Iterates up to Count, the number of entries added, and yields the stored objects
        /// themselves, so an edit to a yielded item changes the list's entry.
        /// </summary>
        public IEnumerator<PlayerInfo> GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
            {
                PlayerInfo playerInfo = new PlayerInfo();
                playerInfo = lPlayerInfo[i];
                yield return playerInfo;
            }
        }

        #endregion

        /// <summary>
        /// Returns the Name of the first entry with this PlayerNumber, or empty. After ResetNumbers
        /// every entry has 32, so a lookup for 32 matches the first entry until the numbers are
        /// refreshed.
        /// </summary>
        public string GetName(int pNumber)
        {
            for (int i = 0; i < lPlayerInfo.Count; i++)
            {
                if (lPlayerInfo[i].PlayerNumber == pNumber)
                {
                    return lPlayerInfo[i].Name;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Maps a full tag-plus-name string back to the bare Name, or returns empty when nothing
        /// matches. Example: with Tag "[X]", Name "Bob" and TagAfter false, "[X]Bob" returns "Bob".
        /// </summary>
        public string GetName(string fullNick)
        {
            for (int i = 0; i < lPlayerInfo.Count; i++)
            {
                if (GetCompleteName(lPlayerInfo[i].Name) == fullNick)
                    return lPlayerInfo[i].Name;
            }
            return string.Empty;
        }
    }
}
