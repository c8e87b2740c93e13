/*
 * Reads the log files the user picks, groups their timestamped lines into events by zone and
 * nearby time, and shows the result in a window. openLogs drives the flow: readLogs builds the
 * event list, then countAttendance turns the events that have raid mobs into per-player counts and
 * percentages. Both views are cleared and rebuilt on every open. readLogs and countAttendance are
 * static and touch no form state, so they can run without a window.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;

namespace LogParser
{
	internal class MainForm : Form
	{
		private TreeView raidTree = new TreeView();
		private ListView attendanceList = new ListView();

		public MainForm()
		{
			Text = "LogParser";
			Width = 900;
			Height = 600;
			Button openButton = new Button();
			openButton.Text = "Open logs...";
			openButton.Dock = DockStyle.Top;
			openButton.Click += new EventHandler(openLogs);
			raidTree.Dock = DockStyle.Left;
			raidTree.Width = 500;
			attendanceList.Dock = DockStyle.Fill;
			attendanceList.View = View.Details;
			attendanceList.Columns.Add("Name", 120);
			attendanceList.Columns.Add("Raids", 60);
			attendanceList.Columns.Add("Attendance %", 100);
			// Docked controls are laid out from the last added to the first, so the filling list
			// is added first and gets only the space left by the top button and the left tree.
			Controls.Add(attendanceList);
			Controls.Add(raidTree);
			Controls.Add(openButton);
		}

		/// <summary>
		/// Windows Forms and the file dialog need a single-threaded apartment.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.Run(new MainForm());
		}

		private void openLogs(object sender, EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Multiselect = true;
			if(dialog.ShowDialog() != DialogResult.OK) return;
			ArrayList events = readLogs(dialog.FileNames);
			Hashtable attendances = countAttendance(events);

			raidTree.Nodes.Clear();
			// Events without raid mobs are left out here, as in countAttendance; each shown node
			// lists its mobs first, then its players.
			foreach(Event raid in events)
				if(raid.raidMobs.Count > 0)
				{
					TreeNode node = raidTree.Nodes.Add(raid.getZoneName() + "  " + showTimes(raid.getStartTime(),raid.getEndTime()));
					foreach(RaidMob mob in raid.raidMobs)
						node.Nodes.Add(mob.getName() + "  " + showTimes(mob.getStartTime(),mob.getEndTime()));
					foreach(Player plyr in raid.players.Values)
						node.Nodes.Add(plyr.getName() + "  " + showTimes(plyr.getStartTime(),plyr.getEndTime()));
				}

			attendanceList.Items.Clear();
			ArrayList names = new ArrayList(attendances.Keys);
			names.Sort();
			foreach(string name in names)
			{
				PlayerAttendance player = (PlayerAttendance)attendances[name];
				attendanceList.Items.Add(new ListViewItem(new string[]{player.getName(),player.raids.Count.ToString(),player.attendance.ToString()}));
			}
		}

		private static string showTimes(System.DateTime start, System.DateTime end)
		{
			return start.ToString("yyyy-MM-dd HH:mm") + " - " + end.ToString("yyyy-MM-dd HH:mm");
		}

		internal static ArrayList readLogs(string[] fileNames)
		{
			ArrayList events = new ArrayList();
			foreach(string fileName in fileNames)
			{
				string zone = "Unknown";
				foreach(string line in File.ReadAllLines(fileName))
				{
					if(!line.StartsWith("[")) continue;
					System.DateTime time = LogLine.extractTime(line);
					// The text follows the timestamp "[Ddd Mmm dd hh:mm:ss yyyy] ".
					string text = line.Substring(27);
					// For "You have entered Veeshan's Peak." the zone becomes "Veeshan's Peak",
					// with the 17-character prefix and the final period cut. The zone resets to
					// "Unknown" for each file, and this entry line is filed under the new zone.
					if(text.StartsWith("You have entered ") && text.EndsWith("."))
						zone = text.Substring(17,text.Length - 18);

					Event current = null;
					// The line joins the first event in list order with the same zone and a
					// similar time, searching events from all files read so far; otherwise a new
					// event starts.
					foreach(Event e in events)
						if(e.getZoneName().Equals(zone) && e.isSimilairTime(time))
						{
							current = e;
							break;
						}
					if(current == null)
					{
						current = new Event(zone,time);
						events.Add(current);
					}
					current.add(text,time);
				}
			}
			return events;
		}

		internal static Hashtable countAttendance(ArrayList events)
		{
			Hashtable attendances = new Hashtable();
			int raidCount = 0;
			foreach(Event raid in events)
				if(raid.raidMobs.Count > 0)
				{
					raidCount++;
					foreach(string name in raid.players.Keys)
					{
						PlayerAttendance player = (PlayerAttendance)attendances[name];
						if(player == null)
						{
							player = new PlayerAttendance(name);
							attendances.Add(name,player);
						}
						player.addEvent(raid);
					}
				}
			foreach(PlayerAttendance player in attendances.Values)
				player.attendance = player.raids.Count * 100 / raidCount;
			return attendances;
		}
	}
}
