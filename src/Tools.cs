/*
 * Static helpers and shared state for the admin tool. It holds lookup tables (campaign names, a
 * cvar name list) and small record types, and keeps rolling ping windows in static lists that
 * persist across calls. It also handles text: stripping and mapping ^ colour codes, and pulling
 * the next-map cvar, rules and spawnServer map out of a mapcycle command string.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Net.Sockets;

using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace QuakeWarsPowerAdmin
{
	public static class Tools
	{
		#region variables

		public static string[] campaignList = { "africa", "northamerica", "northeurope", "pacific" };
		internal static string[] unrakedOnly = {"si_minPlayers","si_needPass","g_password","si_timelimit","si_pure","net_LANServer",
												 "si_teamForceBalance","si_teamDamage","si_noProficiency","g_xpSave","g_muteSpecs",
												 "si_disableGlobalChat","g_votePassPercentage","g_complaintLimit","g_complaintGUIDLimit",
												 "g_maxPlayerWarnings","g_warmup","g_gameReviewPause","g_maxSpectateTime","g_voteWait",
												 "g_noRouteMaskDestruction","g_noRouteConstraintKick","net_serverAllowServerMod",
												 "si_adminStart","si_readyPercent","g_disableVehicleSpawns","g_stopWatchMode"};

		internal struct cvarChangesItem
		{
			string cvar, oldValue;
			public string Cvar { get { return cvar; } set { cvar = value; } }
			public string OldValue { get { return oldValue; } set { oldValue = value; } }
		}
		internal struct cvarListItem
		{
			string cvar, response;
			public string Cvar { get { return cvar; } set { cvar = value; } }
			public string Response { get { return response; } set { response = value; } }
		}

		/// <summary>
		/// Rolling windows filled only by averageServerPing and averageGamePing. They live for the
		/// whole process, so each average covers every earlier call up to the window size.
		/// </summary>
		public static List<int> serverPingArray = new List<int>();
		public static List<int> gamePingArray = new List<int>();

		internal class Mapcycle
		{
			internal System.Collections.Generic.List<string[]> maplist;
			internal bool isActiv = false;
			internal string name = string.Empty;

			/// <summary>
			/// Stores the caller's list reference itself, so later changes to that list show
			/// through maplist.
			/// </summary>
			internal Mapcycle(List<string[]> mc)
			{
				maplist = mc;
			}
		}
		#endregion

		#region Tools

		/// <summary>
		/// Removes each '^' together with the character after it, restarting the search from the
		/// start each pass. For example "^1Foo^" becomes "Foo^", then the trailing '^' is removed
		/// alone through Math.Min, giving "Foo". "^^1" becomes "1".
		/// </summary>
		public static string GetColorFreeName(string name)
		{
			if (name == null)
				return null;
			int t;
			do
			{
				t = name.IndexOf('^');
				if (t != -1)
				{
					name = name.Remove(t, Math.Min(2, name.Length - t));
				}
			} while (t != -1);
			return name;
		}

		/// <summary>
		/// Opens a page (a file or a web address) in the desktop's browser. Mono's shell execute
		/// doesn't hand a document on to xdg-open, so on Unix xdg-open is started with it.
		/// </summary>
		public static void OpenPage(string page)
		{
			if (Environment.OSVersion.Platform == PlatformID.Unix)
				System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("xdg-open", "\"" + page + "\"") { UseShellExecute = false });
			else
				System.Diagnostics.Process.Start(page);
		}

		public static string boolToValue(bool value)
		{
			if (value == true)
				return "1";
			else
				return "0";
		}

		internal static string[] getMapcycleCommands(string commandLine)
		{
			string[] separator = { ";" };
			string[] rc = new string[3];
			int p, q, u;
			string[] parts;

			// The position is found before quotes are stripped, and then p + 5 characters are
			// dropped. If "is:" is absent, p is -1 and the first 4 characters go.
			p = commandLine.IndexOf("is:");
			commandLine = commandLine.Replace("\"", "");
			commandLine = commandLine.Remove(0, p + 5);
			q = commandLine.IndexOf("default:");
			if (q != -1)
				commandLine = commandLine.Remove(q);

			// Everything from "default:" on has already been cut, so only the current value's
			// ';'-separated commands are split.
			parts = commandLine.Split(separator, StringSplitOptions.RemoveEmptyEntries);
			if (rc.Length < 3)
				return (new string[] { string.Empty });

			// The first part naming g_nextMap is used, and the text starts 10 characters past the
			// match (the name plus one separator). Each keyword needs at least one character after
			// it, or Substring throws. Example: "set g_nextMap $mc1" gives "$mc1", which becomes
			// "mc1". A value without '$' becomes null, which makes the whole result fail.
			for (int i = 0; i < parts.Length; ++i)
			{
				u = parts[i].IndexOf("g_nextMap", StringComparison.CurrentCultureIgnoreCase);
				if (u != -1)
				{
					rc[0] = parts[i].Substring(u + 10);
					// cvar modified by server
					if (rc[0].StartsWith("$"))
					{
						rc[0] = rc[0].Remove(0, 1);
						break;
					}
					else
						rc[0] = null;
					break;
				}
			}
			// si_rules plus one separator is 9 characters. The value is taken untrimmed, so
			// "si_rules sdGameRulesCampaign" yields "sdGameRulesCampaign".
			for (int i = 0; i < parts.Length; ++i)
			{
				u = parts[i].IndexOf("si_rules", StringComparison.CurrentCultureIgnoreCase);
				if (u != -1)
				{
					rc[1] = parts[i].Substring(u + 9);
					break;
				}
			}
			// spawnServer plus one separator is 12 characters, and the result is trimmed.
			for (int i = 0; i < parts.Length; ++i)
			{
				u = parts[i].IndexOf("spawnServer", StringComparison.CurrentCultureIgnoreCase);
				if (u != -1)
				{
					rc[2] = parts[i].Substring(u + 12).Trim();
					break;
				}
			}
			// Rules are optional and default to empty. The next-map cvar and the spawnServer map
			// are required. On failure a one-element array holding an empty string is returned, so
			// callers can tell success by a Length of 3.
			if (rc[1] == null)
				rc[1] = string.Empty;
			if ((rc[0] == null) || (rc[2] == null))
				return (new string[] { string.Empty });
			return rc;
		}

		/// <summary>
		/// Appends the ping and drops the oldest entry once more than 40 are held, so the mean
		/// covers the last 40 samples. Integer division truncates, for example [100, 50, 30] gives
		/// 180 / 3 = 60 and [1, 2] gives 1.
		/// </summary>
		public static int averageServerPing(int ping)
		{
			Tools.serverPingArray.Add(ping);
			int average = 0;
			if (Tools.serverPingArray.Count > 40)
			{
				Tools.serverPingArray.RemoveAt(0);
			}
			foreach (int item in Tools.serverPingArray)
			{
				average += item;
			}
			return average / Tools.serverPingArray.Count;
		}

		/// <summary>
		/// Same scheme as averageServerPing but with a window of 212 samples.
		/// </summary>
		public static int averageGamePing(int ping)
		{
			Tools.gamePingArray.Add(ping);
			int average = 0;
			if (Tools.gamePingArray.Count > 212)
			{
				Tools.gamePingArray.RemoveAt(0);
			}
			foreach (int item in Tools.gamePingArray)
			{
				average += item;
			}
			return average / Tools.gamePingArray.Count;
		}

		/// <summary>
		/// Maps the code character that follows '^' to a display colour. Letters match
		/// case-insensitively and some punctuation and digits act as aliases. The whole string must
		/// match one case exactly, so "1" gives Red but "11" or an empty string falls to LightGray.
		/// </summary>
		public static Color getColor(string colorCode)
		{
			switch (colorCode)
			{
				case "a":
				case "A":
				case "!":
					return System.Drawing.Color.SandyBrown;
				case "b":
				case "B":
				case "\"":
					return System.Drawing.Color.Teal;
				case "c":
				case "C":
				case "#":
					return System.Drawing.Color.Purple;
				case "d":
				case "D":
				case "$":
					return System.Drawing.Color.DarkOrange;
				case "e":
				case "E":
				case "%":
					return System.Drawing.Color.DarkViolet;
				case "f":
				case "F":
				case "&":
					return System.Drawing.Color.SteelBlue;
				case "g":
				case "G":
				case "'":
				case "§":
					return System.Drawing.Color.LightGreen;
				case "h":
				case "H":
				case "(":
					return System.Drawing.Color.DarkGreen;
				case "i":
				case "I":
				case ")":
					return System.Drawing.Color.Crimson;
				case "j":
				case "J":
				case "*":
					return System.Drawing.Color.Firebrick;
				case "k":
				case "K":
				case "+":
					return System.Drawing.Color.Sienna;
				case "l":
				case "L":
				case ",":
					return System.Drawing.Color.Goldenrod;
				case "m":
				case "M":
				case "-":
					return System.Drawing.Color.DarkKhaki;
				case "n":
				case "N":
				case ".":
					return System.Drawing.Color.LemonChiffon;
				case "o":
				case "O":
				case "/":
					return System.Drawing.Color.Khaki;
				case "p":
				case "P":
					return System.Drawing.Color.Black;
				case "q":
				case "Q":
				case "1":
					return System.Drawing.Color.Red;
				case "r":
				case "R":
				case "2":
					return System.Drawing.Color.Lime;
				case "s":
				case "S":
				case "3":
					return System.Drawing.Color.Yellow;
				case "t":
				case "T":
				case "4":
					return System.Drawing.Color.Blue;
				case "u":
				case "U":
				case "5":
					return System.Drawing.Color.Cyan;
				case "v":
				case "V":
				case "6":
					return System.Drawing.Color.Magenta;
				case "w":
				case "W":
				case "7":
					return System.Drawing.Color.White;
				case "x":
				case "X":
				case "8":
					return System.Drawing.Color.Gray;
				case "y":
				case "Y":
				case "9":
					return System.Drawing.Color.DimGray;
				case "z":
				case "Z":
				case "0":
				case ":":
					return System.Drawing.Color.Silver;
				case "@":
				case "`":
					return System.Drawing.Color.SaddleBrown;
				case "_":
				case "?":
				case "ß":
					return System.Drawing.Color.Maroon;
				case "=":
				case "]":
				case "}":
					return System.Drawing.Color.Olive;
				case "\\":
				case "|":
				case "<":
					return System.Drawing.Color.Green;
				case ";":
				case "[":
				case "{":
					// "y", "Y", "9" and these three codes all map to DimGray.
					return System.Drawing.Color.DimGray;
				case ">":
					return System.Drawing.Color.Navy;
				default:
					return System.Drawing.Color.LightGray;
			}
		}


		#endregion
	}
}
