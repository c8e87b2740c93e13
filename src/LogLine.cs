/*
 * Represents one log line as a timestamp plus an optional actor name, with flags for non-player
 * and raid-boss status, and provides a static parser for the fixed-position timestamp. The
 * constructor copies a single npc flag into both flags, and checkNPC can refine them from the
 * name.
 */
using System;

namespace LogParser
{
    class LogLine
    {
        private DateTime time;
        private String name;
        private bool npc;
        private bool raidMob;

        private static String[] MONTHS = {"Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec"};

        /// <summary>
        /// raidMob starts equal to npc, so passing true makes isRaidMob return true for any
        /// non-null name.
        /// </summary>
        public LogLine(DateTime time, String name, bool npc)
        {
            this.name = name;
            this.time = time;
            this.npc = npc;
            this.raidMob = npc;
        }

        /// <summary>
        /// A null name makes this and isRaidMob return false whatever the flags hold.
        /// </summary>
        public bool isPlayer(){
            return (!npc && name != null);
        }

        public bool isRaidMob(){
            return (raidMob && name != null);
        }

        public String getName(){
            return name;
        }

        public DateTime getTime(){
            return time;
        }

        private void checkNPC(){
            // IndexOf > 0 ignores a match at position 0, so a name that begins with a space or
            // quote is not flagged by this test.
            if (name.IndexOf(" ") > 0 || name.IndexOf("'") > 0 || name.IndexOf("`") > 0)
                npc = true;

            foreach (String mob in Constants.RAID_MOBS){
                if (name.Equals(mob)){
                    npc = true;
                    raidMob = true;
                    break;
                }
            }

            foreach (String pet in Constants.PETS){
                if (name.Equals(pet)){
                    npc = true;
                    break;
                }
            }

            foreach (String npc_ in Constants.NPCS){
                if (name.Equals(npc_)){
                    npc = true;
                    break;
                }
            }

        }

        /// <summary>
        /// Reads fixed offsets: month 5–7, day 9–10, hour 12–13, minute 15–16, second 18–19, year
        /// 21–24. The loop counts months upward, so "Sep" breaks with monthint 9. An unknown month
        /// leaves 13, and the DateTime constructor then throws ArgumentOutOfRangeException.
        /// </summary>
        public static DateTime extractTime(String logline){
            String month = logline.Substring(5, 3);
            int monthint = 1;
            foreach (String m in MONTHS){
                if (month.Equals(m)){
                    break;
                }
                monthint++;
            }
            return new DateTime(int.Parse(logline.Substring(21, 4)), monthint, int.Parse(logline.Substring(9, 2)),
                int.Parse(logline.Substring(12, 2)), int.Parse(logline.Substring(15, 2)), int.Parse(logline.Substring(18, 2)));
        }
    }
}
