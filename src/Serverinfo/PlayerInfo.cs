/*
 * Holds everything known about one player. One group of fields holds live values from the server:
 * slot number, ping, type, team, XP, kills, deaths, respawns and TK. The other group is filled
 * from an online stats lookup: user id, military rank, rank, clan and overall totals. Every
 * property except CName reads and writes its field directly, with no checks. CName gives an
 * explicit display name if one was set, and otherwise builds one from the tag and name, placing
 * the tag after the name when TagAfter is true.
 */
using System;

namespace QuakeWarsPowerAdmin.Serverinfo
{
    public class PlayerInfo
    {
        /// <summary>
        /// Holds either the stats-service user id or the exact text "not queryed". Playerlist
        /// compares against that text to decide whether the next request is a name search or a
        /// profile fetch.
        /// </summary>
        private string statsNr;
        /// <summary>
        /// Military rank text from the stats lookup. It starts empty, and Playerlist only requests
        /// stats for entries whose value is still empty, so any other value, "Not Available"
        /// included, stops further lookups for this player.
        /// </summary>
        private string statsMilit;
        /// <summary>
        /// Overall XP from the stats lookup, exposed as StatsXP; it is kept apart from xp, which is
        /// the live value from the server.
        /// </summary>
        private decimal statsOverallXP;
        private decimal statsAccuracy;
        private int statsKills;
        private decimal statsRatio;
        private decimal statsKillsPerMin;
        private int statsRank;
        private string statsClan;
        /// <summary>
        /// Zero means the player is not counted as on the server: Playerlist's counting properties
        /// skip entries with Number 0, and ResetNumbers sets every entry to 0.
        /// </summary>
        private int number;
        /// <summary>
        /// Playerlist.GetName(int) looks players up by this value, and ResetNumbers sets it to 32
        /// for every entry.
        /// </summary>
        private int playerNumber;
        private int ping;
        private string type;
        private string name;
        private string tag;
        /// <summary>
        /// Chooses where the tag goes when a display name is built: true puts it after the name,
        /// false before it.
        /// </summary>
        private bool tagAfter;
        private bool isPlaying;
        private decimal xp;
        private int kills;
        private int deaths;
        private int respawns;
        private int tk;
        private string lastAction;
        /// <summary>
        /// Backs the Team property, so Playerlist's team counts and the Team sort read this field.
        /// </summary>
        private string race;
        /// <summary>
        /// Explicit display name; when it is null or empty, CName builds one instead.
        /// </summary>
        private string cName;

        /// <summary>
        /// Only these three fields get values here; tag, type, race, lastAction and cName start
        /// null. StatsNr starts at the "not queryed" marker, so a new entry begins with a name
        /// search rather than a profile fetch.
        /// </summary>
        public PlayerInfo()
        {
            statsMilit = string.Empty;
            name = string.Empty;
            statsNr = "not queryed";
        }

        #region Properties

        public string StatsNr
        {
            get
            {
                return statsNr;
            }
            set
            {
                statsNr = value;
            }
        }

        public string StatsMilit
        {
            get
            {
                return statsMilit;
            }
            set
            {
                statsMilit = value;
            }
        }
        /// <summary>
        /// Backed by statsOverallXP, not by xp; the "Total XP" sort uses this property and the "XP"
        /// sort uses XP.
        /// </summary>
        public decimal StatsXP
        {
            get
            {
                return statsOverallXP;
            }
            set
            {
                statsOverallXP = value;
            }

        }
        public decimal StatsAccuracy
        {
            get
            {
                return statsAccuracy;
            }
            set
            {
                statsAccuracy = value;
            }
        }
        public int StatsKills
        {
            get
            {
                return statsKills;
            }
            set
            {
                statsKills = value;
            }
        }
        public decimal StatsRatio
        {
            get
            {
                return statsRatio;
            }
            set
            {
                statsRatio = value;
            }
        }
        public decimal StatsKillsPerMin
        {
            get
            {
                return statsKillsPerMin;
            }
            set
            {
                statsKillsPerMin = value;
            }
        }
        public int StatsRank
        {
            get
            {
                return statsRank;
            }
            set
            {
                statsRank = value;
            }
        }
        public string StatsClan
        {
            get
            {
                return statsClan;
            }
            set
            {
                statsClan = value;
            }
        }
        public int Number
        {
            get
            {
                return number;
            }
            set
            {
                number = value;
            }
        }
        public int PlayerNumber
        {
            get
            {
                return playerNumber;
            }
            set
            {
                playerNumber = value;
            }
        }
        public int Ping
        {
            get
            {
                return ping;
            }
            set
            {
                ping = value;
            }
        }

        public string Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }
        public string Tag
        {
            get
            {
                return tag;
            }
            set
            {
                tag = value;
            }
        }
        public bool TagAfter
        {
            get
            {
                return tagAfter;
            }
            set
            {
                tagAfter = value;
            }
        }

        public bool IsPlaying
        {
            get
            {
                return isPlaying;
            }
            set
            {
                isPlaying = value;
            }
        }

        public decimal XP
        {
            get
            {
                return xp;
            }
            set
            {
                xp = value;
            }
        }

        public int Kills
        {
            get
            {
                return kills;
            }
            set
            {
                kills = value;
            }
        }

        public int Deaths
        {
            get
            {
                return deaths;
            }
            set
            {
                deaths = value;
            }
        }

        public int Respawns
        {
            get
            {
                return respawns;
            }
            set
            {
                respawns = value;
            }
        }

        public int TK
        {
            get
            {
                return tk;
            }
            set
            {
                tk = value;
            }
        }

        public string LastAction
        {
            get
            {
                return lastAction;
            }
            set
            {
                lastAction = value;
            }
        }

        public string Team
        {
            get
            {
                return race;
            }
            set
            {
                race = value;
            }
        }

        /// <summary>
        /// Example of the fallback: Name "Bob", Tag "[X]" and TagAfter false give "[X]Bob", while
        /// TagAfter true gives "Bob[X]". A null tag concatenates as empty in C#, so only the name
        /// remains.
        /// </summary>
        public string CName
        {
            get
            {
                if (cName == string.Empty || cName == null)
                {
                    string n;
                    if (tagAfter)
                    {
                        n = name + tag;
                    }
                    else
                    {
                        n = tag + name;
                    }
                    // When both tag and name are empty, a single space is returned instead of an
                    // empty string, so the getter never yields empty text.
                    if (n == string.Empty)
                    {
                        return " ";
                    }
                    return n;
                }
                return cName;
            }
            set
            {
                cName = value;
            }
        }

        #endregion
    }
}
