/*
 * Turns the player section of a server query reply into Playerlist entries. Both methods first
 * note where every run of three or more zero bytes starts and pick a run past lastIndex as the
 * start of the player records. They then read record after record: a slot byte, a two-byte ping, a
 * zero-ended name, an optional zero-ended tag and a bot-or-player flag. Names and tags lose their
 * '^' colour codes, and each record is stored under its cleaned name. playerListUpdateExt then
 * reads the per-slot XP, team, kills and deaths block that follows and returns where that block
 * began.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace QuakeWarsPowerAdmin.Serverinfo
{
    public static class QueryDecode
    {
        /// <summary>
        /// Decodes the playerinfo and refresh the playerlist
        /// </summary>
        /// <param name="receiveBytes">byte stream from the server</param>
        /// <param name="playerlist">servers playerlist</param>
        /// <param name="lastIndex">startindex for processing bytes</param>
        public static void playerListUpdate(byte[] receiveBytes, Playerlist playerlist, int lastIndex)
        {
            int zeroCounter = 0;
            int nameIndex = 0;
            string Type = "Unknown";
            int ping = 0;
            string name = string.Empty;
            string tag = string.Empty;
            bool tagAfter = false;

            int CurrentPlayerIndex = 0;
            int playerCounter = 0;

            List<int> zeroIndexes = new List<int>();

            for (int i = 0; i < receiveBytes.Length; i++)
            {
                // A run's start is only recorded when a nonzero byte ends the run, so a run that
                // reaches the end of the buffer is not listed. For example, bytes 5,0,0,0,7 record
                // index 1 when the 7 at index 4 is reached (4 - 3).
                if (receiveBytes[i] == 0) zeroCounter++;
                else
                {
                    if (zeroCounter >= 3)
                    {
                        zeroIndexes.Add(i - zeroCounter);
                    }
                    zeroCounter = 0;
                }
            }
            // The search starts at the third run, so the first two are never chosen. nameIndex
            // becomes one past the first later run that starts past lastIndex; if none does, it is
            // one past the last run's start, and with fewer than three runs it stays 0.
            for (int i = 2; i < zeroIndexes.Count; i++)
            {
                nameIndex = zeroIndexes[i] + 1;
                if (nameIndex > lastIndex) break;
            }

            int nameEndIndex = 0;
            playerlist.ResetNumbers();

            // Sets the loop's end margin: records are read while nameIndex is below the last run's
            // start minus 1, or minus 8 on a TV server.
            int leastByteCount = 9;
            if (playerlist.TV) leastByteCount = 16;

            if (zeroIndexes.Count == 0 || nameIndex + 6 > receiveBytes.Length) return;
            // A zero at offset 5 means the record starts one byte later, so every offset shifts by
            // one.
            if (receiveBytes[nameIndex + 5] == 0) nameIndex++;
            do
            {
                if (nameIndex + 6 > receiveBytes.Length)
                {
                    break;
                }
                // Layout relative to nameIndex: the slot is at +2, the ping at +3 and +4, and the
                // name starts at +5.
                CurrentPlayerIndex = receiveBytes[nameIndex + 2];
                // A slot value of 0x20 ends the records, and this method returns at once.
                if (CurrentPlayerIndex == 0x20)
                {
                    return;
                }
                // The ping is little-endian: bytes 0x2C, 0x01 give 44 + 1 * 256 = 300.
                ping = receiveBytes[nameIndex + 3] + receiveBytes[nameIndex + 4] * 256;

                nameEndIndex = -1;
                // nameEndIndex is the zero's position plus 2, so the name runs from +5 up to that
                // zero. For example, nameIndex 10 with a zero at 19 gives nameEndIndex 21 and a
                // name of 21 - 10 - 7 = 4 bytes, 15 to 18. With no zero, or one too close to the
                // end, the loop stops.
                for (int i = nameIndex + 7; i < receiveBytes.Length; i++)
                {
                    if (receiveBytes[i] == 0)
                    {
                        nameEndIndex = i + 2;
                        break;
                    }
                }
                if (nameEndIndex < 0 || nameEndIndex + 1 >= receiveBytes.Length)
                {
                    break;
                }

                byte[] nameBytes = new byte[nameEndIndex - nameIndex - 7];
                Array.Copy(receiveBytes, nameIndex + 5, nameBytes, 0, nameEndIndex - nameIndex - 7);
                name = Encoding.ASCII.GetString(nameBytes);
                // A nonzero byte two past the name's zero starts a tag, and tagAfter is true when
                // the byte just after that zero is nonzero. The tag runs up to its own zero, and
                // the flag byte after that zero is 1 for Bot or 0 for Player; any other value
                // keeps the previous record's Type.
                if (receiveBytes[nameEndIndex] != 0)
                {
                    tagAfter = !(receiveBytes[nameEndIndex - 1] == 0);
                    int tagEndIndex = -1;
                    for (int i = nameEndIndex + 1; i < receiveBytes.Length; i++)
                    {
                        if (receiveBytes[i] == 0)
                        {
                            tagEndIndex = i + 2;
                            break;
                        }
                    }
                    if (tagEndIndex < 0 || tagEndIndex - 1 >= receiveBytes.Length)
                    {
                        break;
                    }
                    byte[] tagBytes = new byte[tagEndIndex - nameEndIndex - 2];
                    Array.Copy(receiveBytes, nameEndIndex, tagBytes, 0, tagEndIndex - nameEndIndex - 2);
                    tag = Encoding.ASCII.GetString(tagBytes);
                    nameEndIndex = tagEndIndex - 2;
                    if (receiveBytes[nameEndIndex + 1] == 1) Type = "Bot";
                    if (receiveBytes[nameEndIndex + 1] == 0) Type = "Player";
                }
                else
                {
                    // Without a tag, the flag is read three bytes past the name's zero, and
                    // tagAfter keeps its value from the previous record.
                    tag = string.Empty;
                    if (receiveBytes[nameEndIndex + 1] == 1) Type = "Bot";
                    if (receiveBytes[nameEndIndex + 1] == 0) Type = "Player";
                }
                playerCounter++;


                //remove color codes
                int index = -1;
                // Removes each '^' together with the character after it; a '^' at the very end
                // is removed alone.
                do
                {
                    if (index != -1) name = name.Remove(index, Math.Min(2, name.Length - index));
                    index = name.IndexOf('^');
                }
                while (index != -1);
                index = -1;
                do
                {
                    if (index != -1) tag = tag.Remove(index, Math.Min(2, tag.Length - index));
                    index = tag.IndexOf('^');
                }
                while (index != -1);


                // Entries are keyed by cleaned name, so two records with the same cleaned name
                // write to one entry. Number counts records in order, starting at 1.
                PlayerInfo player = playerlist[name];
                //Available information
                player.Number = playerCounter;
                // PlayerNumber is the slot byte from the reply, as in playerListUpdateExt.
                player.PlayerNumber = CurrentPlayerIndex;
                player.Name = name;
                player.Ping = ping;
                player.Type = Type;
                player.Tag = tag;
                player.TagAfter = tagAfter;
                playerlist[name] = player;

                // The next record starts at nameEndIndex: at the tag's zero when a tag was read,
                // otherwise two bytes past the name's zero.
                nameIndex = nameEndIndex;
            }
            while (nameIndex < zeroIndexes[zeroIndexes.Count - 1] - leastByteCount + 8);
        }

        /// <summary>
        /// Decodes the playerinfo and refresh the playerlist
        /// </summary>
        /// <param name="receiveBytes">byte stream from the server</param>
        /// <param name="playerlist">servers playerlist</param>
        /// <param name="lastIndex">startindex for processing bytes</param>
        public static int playerListUpdateExt(byte[] receiveBytes, Playerlist playerlist, int lastIndex)
        {
            // Returns lastIndex unchanged when there are no zero runs or no room for a record.
            // Otherwise it returns the position the XP block was read from, or the position after
            // the last record when there is no room for that block.
            int zeroCounter = 0;
            int nameIndex = 0;
            int nameEndIndex = 0;
            int CurrentPlayerIndex = 0;
            string Type = "Unknown";
            int ping = 0;
            string name = string.Empty;
            string tag = string.Empty;
            bool tagAfter = false;

            List<int> zeroIndexes = new List<int>();

            //look for all zeroByte sequences of 3 or more bytes

            for (int i = 0; i < receiveBytes.Length; i++)
            {
                if (receiveBytes[i] == 0) zeroCounter++;
                else
                {
                    if (zeroCounter >= 3)
                    {
                        zeroIndexes.Add(i - zeroCounter);
                    }
                    zeroCounter = 0;
                }
            }

            //find the start of the player info
            for (int i = 0; i < zeroIndexes.Count; i++)
            {
                // Unlike playerListUpdate, this search includes the first two runs.
                nameIndex = zeroIndexes[i] + 1;
                if (nameIndex > lastIndex) break;
            }

            int playerCounter = 0;
            int nameNeededAddition = 0;

            if (zeroIndexes.Count == 0 || nameIndex + 6 > receiveBytes.Length) return lastIndex;
            if (receiveBytes[nameIndex + 5] == 0)
            {
                nameIndex++;
                nameNeededAddition++;
            }
            // ResetNumbers only runs after the start checks pass, so an early return leaves the
            // list's numbering untouched.
            playerlist.ResetNumbers();

            do
            {
                if (nameIndex + 6 > receiveBytes.Length)
                {
                    break;
                }
                CurrentPlayerIndex = receiveBytes[nameIndex + 2];
                if (CurrentPlayerIndex == 0x20)
                {
                    // Here 0x20 only ends the record loop, so the XP block is still read.
                    break;
                }
                ping = receiveBytes[nameIndex + 3] + receiveBytes[nameIndex + 4] * 256;
                nameEndIndex = -1;
                for (int i = nameIndex + 7; i < receiveBytes.Length; i++)
                {
                    if (receiveBytes[i] == 0)
                    {
                        nameEndIndex = i + 2;
                        break;
                    }
                }
                if (nameEndIndex < 0 || nameEndIndex + 1 >= receiveBytes.Length)
                {
                    break;
                }
                byte[] nameBytes = new byte[nameEndIndex - nameIndex - 7];
                Array.Copy(receiveBytes, nameIndex + 5, nameBytes, 0, nameEndIndex - nameIndex - 7);
                name = Encoding.ASCII.GetString(nameBytes);
                if (receiveBytes[nameEndIndex] != 0)
                {
                    tagAfter = !(receiveBytes[nameEndIndex - 1] == 0);
                    int tagEndIndex = -1;
                    for (int i = nameEndIndex + 1; i < receiveBytes.Length; i++)
                    {
                        if (receiveBytes[i] == 0)
                        {
                            tagEndIndex = i + 2;
                            break;
                        }
                    }
                    if (tagEndIndex < 0 || tagEndIndex - 1 >= receiveBytes.Length)
                    {
                        break;
                    }
                    byte[] tagBytes = new byte[tagEndIndex - nameEndIndex - 2];
                    Array.Copy(receiveBytes, nameEndIndex, tagBytes, 0, tagEndIndex - nameEndIndex - 2);
                    tag = Encoding.ASCII.GetString(tagBytes);
                    nameEndIndex = tagEndIndex - 2;
                    if (receiveBytes[nameEndIndex + 1] == 1) Type = "Bot";
                    if (receiveBytes[nameEndIndex + 1] == 0) Type = "Player";
                }
                else
                {
                    tag = string.Empty;
                    if (receiveBytes[nameEndIndex + 1] == 1) Type = "Bot";
                    if (receiveBytes[nameEndIndex + 1] == 0) Type = "Player";
                }
                ++playerCounter;


                //remove color codes
                int index = -1;
                do
                {
                    if (index != -1) name = name.Remove(index, Math.Min(2, name.Length - index));
                    index = name.IndexOf('^');
                }
                while (index != -1);
                index = -1;
                do
                {
                    if (index != -1) tag = tag.Remove(index, Math.Min(2, tag.Length - index));
                    index = tag.IndexOf('^');
                }
                while (index != -1);

                PlayerInfo player = playerlist[name];
                //Available information
                player.Number = playerCounter;
                // PlayerNumber is the slot byte from the reply. The XP block below looks players up
                // by that slot.
                player.PlayerNumber = CurrentPlayerIndex;
                player.Name = name;
                player.Ping = ping;
                player.Type = Type;
                player.Tag = tag;
                player.TagAfter = tagAfter;
                playerlist[name] = player;

                // Records are read while nameIndex stays below the last zero run's start minus 9.
                nameIndex = nameEndIndex;
            }
            while (nameIndex < zeroIndexes[zeroIndexes.Count - 1] - 9);

            int lastNameIndex = nameIndex;

            // The XP block is taken to start 15 bytes past the end of the last record, or 22 bytes
            // on a TV server.
            int plusSize = 15;
            if (playerlist.TV) plusSize += 7;

            nameIndex += plusSize;

            //XP
            //player number / 4 byte float / Team / 0 Byte / 4 byte kills / 4 byte deaths
            if (receiveBytes.Length > nameIndex + 5)
            {
                lastNameIndex = nameIndex;
                do
                {
                    // The slot byte is mapped to a name through the PlayerNumber values stored
                    // above.
                    int playerNumber = receiveBytes[nameIndex++];
                    string playerName = playerlist.GetName(playerNumber);
                    PlayerInfo tmpPlayer = playerlist[playerName];
                    try
                    {
                        // BitConverter reads in the machine's byte order. With fewer than four
                        // bytes left it throws, and XP falls back to 0.
                        tmpPlayer.XP = (decimal)BitConverter.ToSingle(receiveBytes, nameIndex);
                    }
                    catch (Exception)
                    {
                        tmpPlayer.XP = 0;
                    }
                    nameIndex += 4;
                    int nameEnd = 0;
                    for (int i = nameIndex + 1; i < receiveBytes.Length; i++)
                    {
                        if (receiveBytes[i] == 0)
                        {
                            nameEnd = i;
                            break;
                        }
                    }

                    // When no zero is found, nameEnd stays 0, which ends the block.
                    if (nameEnd <= nameIndex)
                    {
                        break;
                    }
                    string team = Encoding.ASCII.GetString(receiveBytes, nameIndex, nameEnd - nameIndex);

                    switch (team)
                    {
                        case "gdf":
                            team = "GDF";
                            break;
                        case "strogg":
                            team = "Strogg";
                            break;
                        // An unknown team name is treated as spectators. An empty team ends at its
                        // first byte, so nameEnd is reset to read on just one byte after it.
                        case "spectators":
                        default:
                            team = "Spectators";
                            if (receiveBytes[nameIndex] == 0) nameEnd = nameIndex;
                            break;
                    }
                    tmpPlayer.Team = team;
                    nameIndex = nameEnd + 1;
                    // Kills and deaths need 8 more bytes. If they are missing, the team is read
                    // but the record is not stored.
                    if (nameIndex + 8 > receiveBytes.Length)
                    {
                        break;
                    }
                    tmpPlayer.Kills = BitConverter.ToInt32(receiveBytes, nameIndex);
                    nameIndex += 4;
                    tmpPlayer.Deaths = BitConverter.ToInt32(receiveBytes, nameIndex);
                    nameIndex += 4;
                    // A slot whose name from GetName is empty is not stored back.
                    if (playerName != string.Empty)
                    {
                        playerlist[playerName] = tmpPlayer;
                    }
                }
                while (nameIndex < receiveBytes.Length - 8);
            }
            return lastNameIndex;
        }
    }
}
