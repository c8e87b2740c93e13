/*
 * Tests the parser end to end by writing log lines to a temporary file, reading it back through
 * MainForm.readLogs and checking the resulting events, players, raid mobs and attendance. All
 * lines fall on one day, so expected times come from at. Two tests call Player and LogLine
 * directly.
 */
using System;
using System.IO;
using System.Collections;
using Xunit;

namespace LogParser
{
	public class LogParserTests
	{
		// Each entry is "hh:mm text" on 13 Dec 2026, or "" for a blank line.
		private static ArrayList readLog(params string[] entries)
		{
			string fileName = Path.GetTempFileName();
			string[] lines = new string[entries.Length];
			for(int i = 0;i<entries.Length;i++)
				lines[i] = entries[i].Length == 0 ? "" : "[Sun Dec 13 " + entries[i].Substring(0,5) + ":00 2026] " + entries[i].Substring(6);
			File.WriteAllLines(fileName,lines);
			// The finally block deletes the temporary file even when parsing throws.
			try { return MainForm.readLogs(new string[]{fileName}); }
			finally { File.Delete(fileName); }
		}

		private static DateTime at(int hour, int minute)
		{
			return new DateTime(2026,12,13,hour,minute,0);
		}

		[Fact]
		public void splitsByZoneAndTenMinuteWindow()
		{
			// 19:00 and 19:10 share one event. 19:21 starts a second event, eleven minutes after
			// the last line. The zone change at 19:22 starts a third event even though its time is
			// close.
			ArrayList events = readLog(
				"19:00 Caspel hits Talendor for 300 points of damage.",
				"",
				"19:10 Caspel hits Talendor for 300 points of damage.",
				"19:21 Caspel hits Talendor for 300 points of damage.",
				"19:22 You have entered Veeshan's Peak.",
				"19:23 Bovin hits Zlandicar for 300 points of damage.");

			Assert.Equal(3,events.Count);
			Event first = (Event)events[0], second = (Event)events[1], third = (Event)events[2];
			Assert.Equal("Unknown",first.getZoneName());
			Assert.Equal(at(19,0),first.getStartTime());
			Assert.Equal(at(19,10),first.getEndTime());
			Assert.Equal("Unknown",second.getZoneName());
			Assert.Equal(at(19,21),second.getStartTime());
			Assert.Equal("Veeshan's Peak",third.getZoneName());
			Assert.Equal(at(19,23),third.getStartTime());
		}

		[Fact]
		public void findsPlayersWithFirstAndLastTimes()
		{
			// The attacker and the target of a hit both count as players, but Talendor does not.
			// Each player spans from the first to the last line naming it.
			Event raid = (Event)readLog(
				"20:00 Caspel hits Talendor for 300 points of damage.",
				"20:03 Talendor hits Bovin for 500 points of damage.",
				"20:05 Caspel begins to cast a spell.")[0];

			Assert.Equal(2,raid.players.Count);
			Player caspel = (Player)raid.players["Caspel"];
			Assert.Equal(at(20,0),caspel.getStartTime());
			Assert.Equal(at(20,5),caspel.getEndTime());
			Player bovin = (Player)raid.players["Bovin"];
			Assert.Equal(at(20,3),bovin.getStartTime());
			Assert.Equal(at(20,3),bovin.getEndTime());
		}

		[Fact]
		public void raidMobSeenWithinThirtyMinutesExtendsElseBeginsAgain()
		{
			// The casts keep the event going. Talendor returns at 20:39, 31 minutes after it was
			// last seen at 20:08, so a second raid mob is recorded instead of the first being
			// extended.
			Event raid = (Event)readLog(
				"20:00 Caspel hits Talendor for 300 points of damage.",
				"20:08 Caspel hits Talendor for 300 points of damage.",
				"20:16 Caspel begins to cast a spell.",
				"20:24 Caspel begins to cast a spell.",
				"20:32 Caspel begins to cast a spell.",
				"20:39 Caspel hits Talendor for 300 points of damage.")[0];

			Assert.Equal(2,raid.raidMobs.Count);
			RaidMob first = (RaidMob)raid.raidMobs[0], second = (RaidMob)raid.raidMobs[1];
			Assert.Equal("Talendor",first.getName());
			Assert.Equal(at(20,0),first.getStartTime());
			Assert.Equal(at(20,8),first.getEndTime());
			Assert.Equal(at(20,39),second.getStartTime());
		}

		[Fact]
		public void countsAttendanceOverRaidsOnly()
		{
			// The 18:00 event has no raid mob, so it is no raid and its player is absent. Caspel
			// gets 2*100/2 = 100 and Bovin gets 1*100/2 = 50.
			ArrayList events = readLog(
				"18:00 Aldrec begins to cast a spell.",
				"19:00 Caspel hits Talendor for 300 points of damage.",
				"19:01 Bovin hits Talendor for 300 points of damage.",
				"20:00 Caspel hits Zlandicar for 300 points of damage.");

			Hashtable attendances = MainForm.countAttendance(events);
			Assert.Equal(2,attendances.Count);
			PlayerAttendance caspel = (PlayerAttendance)attendances["Caspel"];
			Assert.Equal(2,caspel.raids.Count);
			Assert.Equal(100,caspel.attendance);
			Assert.Equal(50,((PlayerAttendance)attendances["Bovin"]).attendance);
		}

		/// <summary>
		/// Channel chat, guild chat and a hit from a two-word name add no players. Raid chat adds
		/// its speaker, and a "You" line is credited to one fixed name.
		/// </summary>
		[Theory]
		[InlineData("Caspel tells general:1, 'Talendor is up'","")]
		[InlineData("Caspel tells the guild, 'Talendor is up'","")]
		[InlineData("Trakanon Idol hits Caspel for 50 points of damage.","")]
		[InlineData("Caspel tells the raid, 'Bovin hits hard'","Caspel")]
		[InlineData("You hit Talendor for 300 points of damage.","Kelor")]
		public void filtersLines(string text, string players)
		{
			Event e = (Event)readLog("20:00 " + text)[0];
			Assert.Equal(players,String.Join(",",new ArrayList(e.players.Keys).ToArray()));
		}

		[Theory]
		[InlineData("Talendor begins to cast a spell.",0)]
		[InlineData("You hit Talendor for 300 points of damage.",1)]
		public void recordsMobOnlyWithKnownParticipant(string text, int mobs)
		{
			Assert.Equal(mobs,((Event)readLog("20:00 " + text)[0]).raidMobs.Count);
		}

		[Fact]
		public void playerStaysWithinTwoHours()
		{
			// The bound is inclusive: exactly two hours after 20:00 still matches, but one minute
			// more does not.
			Player player = new Player("Caspel",at(20,0));
			Assert.True(player.isSimilairTime(at(22,0)));
			Assert.False(player.isSimilairTime(at(22,1)));
		}

		[Fact]
		public void unknownMonthThrows()
		{
			Assert.Throws<ArgumentOutOfRangeException>(() => LogLine.extractTime("[Sun Foo 13 20:00:00 2026] Caspel begins to cast a spell."));
		}
	}
}
