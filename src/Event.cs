/*
 * Collects one raid event from chat-log lines. add filters each line and pulls out up to two
 * names, and processName records the recognised ones as LogLines while widening the event's start
 * and end times. Raid-mob lines merge into a matching RaidMob in raidMobs or start a new one, and
 * each player name gets a single Player in the players table. isSimilairTime then tests later
 * times against the span that processName has recorded.
 */
using System;
using System.Windows.Forms;
using System.Collections;

namespace LogParser
{
	internal class Event
	{
		/// <summary>
		/// Slack applied on both sides of the event's span by isSimilairTime: ten minutes.
		/// </summary>
		private static TimeSpan maxTimeDifference = new System.TimeSpan(0,10,0);

		private string zoneName;
		private System.DateTime startTime;
		private System.DateTime endTime;

		public Event(string zoneName,System.DateTime startTime)
		{
			this.zoneName = zoneName;
			this.startTime = startTime;
			this.endTime = startTime;
		}

		public ArrayList logLines = new ArrayList();
		public ArrayList raidMobs = new ArrayList();
		public Hashtable players = new Hashtable();

		/// <summary>
		/// Inclusive check: with start 20:00 and end 20:30, times from 19:50 to 20:40 return true.
		/// </summary>
		public bool isSimilairTime(System.DateTime time)
		{
			if(time >= startTime - maxTimeDifference && time <= endTime +  maxTimeDifference)
				return true;
			else return false;
		}

		public System.DateTime getStartTime()
		{
			return startTime;
		}

		public System.DateTime getEndTime()
		{
			return endTime;
		}

		public string getZoneName()
		{
			return zoneName;
		}

		/// <summary>
		/// Returns the trimmed text before a marker only when that marker occurs before the first "
		/// '" (start of quoted speech) or there is no quote. Markers are tried in array order, so
		/// the first listed match wins, not the earliest position. Null when none qualifies.
		/// </summary>
		public static string matchUnquoted(string text,string[] strings)
		{
			int unquoted = text.IndexOf(" '");
			int index;
			foreach(string s in strings)
			{
				index = text.IndexOf(s);
				if(index >= 0)
					if(unquoted > index || unquoted < 0)
						return text.Substring(0,index).TrimEnd();
			}
			return null;
		}

		/// <summary>
		/// Cuts at the first occurrence of the matching ending, which can lie before the suffix if
		/// that ending also appears earlier in the text.
		/// </summary>
		public static string matchEnding(string text,string[] endings)
		{
			foreach(string s in endings)
				if(text.EndsWith(s))
					return text.Substring(0,text.IndexOf(s)).TrimEnd();
			return null;
		}

		/// <summary>
		/// 'A' consumes any run of lowercase letters and '0' any run of digits, either possibly
		/// empty; other pattern characters must match exactly. Text left after the pattern is
		/// allowed, but running out of text first fails. E.g. "tells ab:12, 'x" matches "tells A:0,
		/// '".
		/// </summary>
		public static bool matchPattern(string text,string pattern)
		{
			int textIndex = 0;
			int patternIndex = 0;
			while(patternIndex < pattern.Length)
			{
				if(textIndex >= text.Length) return false;

				if(pattern[patternIndex] == 'A')
				{
					if(text[textIndex] >= 'a' && text[textIndex] <= 'z') textIndex++;
					else patternIndex++;
				}
				else if(pattern[patternIndex] == '0')
				{
					if(text[textIndex] >= '0' && text[textIndex] <= '9') textIndex++;
					else patternIndex++;
				}
				else if(pattern[patternIndex] == text[textIndex])
				{
					patternIndex++;
					textIndex++;
				}
				else return false;
			}
			return true;
		}

		private bool isPlayerName(string name)
		{
			foreach(string s in Constants.VALID_NAMES)
				if(name.Equals(s))
					return true;
			return false;
		}

		private bool isRaidMobName(string name)
		{
			foreach(string s in Constants.RAID_MOBS)
				if(name.Equals(s))
					return true;
			return false;
		}

		/// <summary>
		/// Tries a known ending first and falls back to the unquoted markers.
		/// </summary>
		private string extractFirstName(string text)
		{
			string name = matchEnding(text,Constants.ENDINGS);
			if(name == null) name = matchUnquoted(text,Constants.UNQUOTEDS);
			return name;
		}

		/// <summary>
		/// OWN_ATTACKS holds pairs of prefix and terminator; returns the non-empty text between
		/// them for the first prefix that fits.
		/// </summary>
		private string extractOwnAttack(string text)
		{
			for(int i = 0;i<Constants.OWN_ATTACKS.Length;i+=2)
				if(text.StartsWith(Constants.OWN_ATTACKS[i]))
				{
					int index = text.IndexOf(Constants.OWN_ATTACKS[i+1],Constants.OWN_ATTACKS[i].Length);
					if(index > Constants.OWN_ATTACKS[i].Length)
						return text.Substring(Constants.OWN_ATTACKS[i].Length,index - Constants.OWN_ATTACKS[i].Length);
				}
			return null;
		}

		/// <summary>
		/// MIDDLE_NAMES holds pairs of opening and closing markers; returns the non-empty text
		/// between the first opening found and the next closing after it.
		/// </summary>
		private string extractSecondName(string text)
		{
			for(int i = 0;i<Constants.MIDDLE_NAMES.Length;i+=2)
			{
				int index = text.IndexOf(Constants.MIDDLE_NAMES[i]);
				if(index >= 0)
				{
					int index2 = text.IndexOf(Constants.MIDDLE_NAMES[i+1],index + Constants.MIDDLE_NAMES[i].Length);
					if(index2 > index + Constants.MIDDLE_NAMES[i].Length)
						return text.Substring(index + Constants.MIDDLE_NAMES[i].Length,index2 - index - Constants.MIDDLE_NAMES[i].Length);
				}
			}
			return null;
		}

		/// <summary>
		/// Accepts a capital plus at least three lowercase letters followed by a space: "Abcd x"
		/// gives "Abcd", while "Abc x" gives null.
		/// </summary>
		private string extractValidName(string text)
		{
			if(text.Length > 0 && text[0] >= 'A' && text[0] <= 'Z')
			{
				int index = 1;
				while(index < text.Length && text[index] >= 'a' && text[index] <= 'z') index++;
				if(index > 3 && index < text.Length)
					if(text[index] == ' ')
						return text.Substring(0,index);
			}
			return null;
		}
		
		private bool matchBeginning(string text,string[] beginnings)
		{
			foreach(string s in beginnings)
				if(text.StartsWith(s))
					return true;
			return false;
		}

		public void processName(string name, System.DateTime time)
		{
			LogLine logLine = null;
			if(isPlayerName(name)) logLine = new LogLine(time,name,false);
			else if(isRaidMobName(name)) logLine = new LogLine(time,name,true);
			if(logLine != null)
			{
				// The first recorded line replaces the constructor's start time; endTime always
				// moves to the latest line.
				if(logLines.Count == 0) startTime = logLine.getTime();
				endTime = logLine.getTime();
				logLines.Add(logLine);
				if(logLine.isRaidMob())
				{
					bool merged = false;
					foreach(RaidMob mob in raidMobs)
					{
						// Only the first same-name mob whose window holds this time is extended.
						if(mob.getName().Equals(logLine.getName()) && mob.isSimilairTime(logLine.getTime()))
						{
							mob.setEndTime(logLine.getTime());
							merged = true;
							break;
						}
					}
					if(!merged)
						raidMobs.Add(new RaidMob(logLine.getName(),logLine.getTime()));
				}
				else if(logLine.isPlayer())
				{
					Player plyr = (Player)players[logLine.getName()];
					if(plyr == null)
					{
						plyr = new Player(logLine.getName(),logLine.getTime());
						players.Add(logLine.getName(),plyr);
					}
					// A player seen again more than two hours outside their span keeps the old end
					// time.
					if(plyr.isSimilairTime(logLine.getTime()))
						plyr.setEndTime(logLine.getTime());

				}
			}
		}

		public void add(string text, System.DateTime time)
		{
			// Skips tells, lines with filtered markers and lines with filtered openings. With no
			// space, IndexOf gives -1, so the whole line is tested.
			if(!matchPattern(text.Substring(text.IndexOf(" ")+1),"tells A:0, '"))
				if(matchUnquoted(text,Constants.FILTERED_UNQUOTEDS) == null)
					if(!matchBeginning(text,Constants.FILTERED_BEGINNINGS))
					{
						string known = null;
						string unknown = null;
						string word = extractFirstName(text);
						if(word == null) word = extractValidName(text);
						if(word != null)
						{
							if(isPlayerName(word)) known = word;
							else if(isRaidMobName(word)) unknown = word;
						}
						word = extractSecondName(text);
						if(word == null)
						{
							word = extractOwnAttack(text);
							// An own-attack line makes the fixed name the known player, replacing
							// any first name.
							if(word != null) known = "Kelor";
						}

						if(word != null)
						{
							if(isPlayerName(word) && known == null) known = word;
							else if(isRaidMobName(word)) unknown = word;
						}

						// Nothing is recorded unless a player is known; a raid mob is recorded
						// after that player.
						if(known != null) 
						{
							processName(known,time);
							if(unknown != null) processName(unknown,time);
						}
					}
		}

		
	}




}
