/*
 * Tracks one sighting span of a raid mob. Event.processName merges same-name lines within thirty
 * minutes of the span into it, or else creates a new RaidMob.
 */
using System;
using System.Windows.Forms;

namespace LogParser
{
	internal class RaidMob
	{
		public RaidMob(string name, System.DateTime startTime)
		{
			this.name = name;
			this.startTime = startTime;
			this.endTime = startTime;
		}

		/// <summary>
		/// E.g. a span of 20:00–20:10 accepts 19:30 to 20:40 inclusive.
		/// </summary>
		public bool isSimilairTime(System.DateTime time)
		{
			if(time >= startTime - new TimeSpan(0,30,0) && time <= endTime +  new TimeSpan(0,30,0))
				return true;
			else return false;
		}

		public void setEndTime(System.DateTime endTime)
		{
			this.endTime = endTime;
		}

		public string getName()
		{
			return name;
		}

		public System.DateTime getStartTime()
		{
			return startTime;
		}

		public System.DateTime getEndTime()
		{
			return endTime;
		}


		private string name;
		private System.DateTime startTime;
		private System.DateTime endTime;
	}
}
