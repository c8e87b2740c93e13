/*
 * Tracks when one named player appears. The constructor sets both times, and Event.processName
 * extends endTime for lines within two hours of the current span.
 */
using System;
using System.Windows.Forms;

namespace LogParser
{
	internal class Player
	{
		public Player(string name, System.DateTime startTime)
		{
			this.name = name;
			this.startTime = startTime;
			this.endTime = startTime;
		}

		/// <summary>
		/// E.g. seen 20:00–21:00, this accepts 18:00 to 23:00 inclusive.
		/// </summary>
		public bool isSimilairTime(System.DateTime time)
		{
			if(time >= startTime - new TimeSpan(2,0,0) && time <= endTime +  new TimeSpan(2,0,0))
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
