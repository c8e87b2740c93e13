/*
 * Holds a player's name and the distinct Event objects they took part in, plus a public attendance
 * counter.
 */
using System;
using System.Windows.Forms;
using System.Collections;

namespace LogParser
{
	internal class PlayerAttendance	
	{
		public ArrayList raids = new ArrayList();
		private string name;
		public int attendance;

		public PlayerAttendance(string name)
		{
			this.name = name;
		}

		public string getName()
		{
			return name;
		}

		public void addEvent(Event e)
		{
			if(!raids.Contains(e)) raids.Add(e);
		}
	}
}
