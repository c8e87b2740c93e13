/*
 * Holds fixed string tables for classifying lines of a text log: pet, non-player and raid-boss
 * names, a list of player-style names, and phrase fragments grouped by where they sit in a line
 * (start, middle, end, or just before a quoted message). Every member is a static array on a plain
 * class, so it is read as Constants.X without creating an instance. In the code shown,
 * LogLine.checkNPC walks RAID_MOBS, PETS and NPCS with exact, case-sensitive Equals comparisons.
 * An entry therefore has to match a name's spelling and capitalization exactly.
 */
using System;

namespace LogParser
{
    public class Constants
    {
        /// <summary>
        /// Pet names. A match in checkNPC sets only the npc flag, not raidMob. A pet is therefore
        /// excluded by isPlayer but is not reported by isRaidMob.
        /// </summary>
        public static String[] PETS = new String[]{"Gaborn", "Garann", "Garantik", "Gebann", "Geker", "Genann", "Geneker", "Gibarn", "Gibn", "Gobartik", "Gobtik",
"Gonaner", "Gonann", "Gobeker", "Goneker", "Jabann", "Jabarer", "Jabartik", "Jabekab", "Jaraner", "Jarekab", "Jarober", "Jartik", "Jaseker", "Jeker", "Jenab", "Jenarab",
"Jener", "Jibn", "Jobekn", "Joneker", "Joner", "Kabaner", "Kabann", "Kaber", "Kabn", "Kabober", "Kaner", "Kann", "Karer", "Kartik", "Kasn", "Kastik", "Kebaner", "Keker",
"Kelag", "Kenantik", "Kenober", "Kibaner", "Kibann", "Kibekn", "Konaner", "Konarer", "Labaner", "Labartik", "Labobn", "Labtik", "Lararn", "Larn", "Lebekn", "Lebober",
"Lenobn", "Lonaner", "Lonarer", "Vasarer", "Vasartik", "Vasn", "Vibarn", "Vibober", "Vobekn", "Vober", "Xabantik", "Xabartik", "Xann", "Xantik", "Xarn", "Xebaner",
"Xebantik", "Xebarn", "Xebtik", "Xekn", "Xenaner", "Xibarn", "Xibn", "Xobantik", "Xobarer", "Xobarn", "Xonanab", "Xonann", "Xonobtik", "Zabekab", "Zabtik", "Zantik", "Zebarer",
"Zebantik", "Zebn", "Zener", "Zibarer", "Zonartik", "Zonober"
        };

        /// <summary>
        /// Named non-player characters that checkNPC marks as npc only. Both entries are single
        /// words, which the space, apostrophe and backtick test in checkNPC would not catch.
        /// </summary>
        public static String[] NPCS = new String[]{"Vilefang", "Tantor"};

        /// <summary>
        /// Raid boss names; a match in checkNPC sets both npc and raidMob. Many entries contain a
        /// space, apostrophe or backtick and are already flagged npc by the character test, but
        /// only this list sets raidMob. Because the comparison is case-sensitive, "A burrower
        /// parasite" and "a glyph covered serpent" match only with exactly that capitalization.
        /// </summary>
        public static String[] RAID_MOBS = new String[]{"Trakanon", "Gorenaire", "Talendor", "Severilous", "The Itraer Vius", "The Va'Dyn", "Shei Vinitras",
"Thought Horror Overfiend", "A burrower parasite", "Rumblecrush", "Doomshade", "Grieg Veneficus", "Cazic Thule", "Innoruuk", "Tunare", "Rhag`Zhezum", "Rhag`Mozdeh",
"High Priest of Ssraeshza", "Xerkizh The Creator", "Arch Lich Rhag`Zadune", "Vyzh`dra the Cursed", "Vyzh`dra the Exiled", "a glyph covered serpent", "Grummus", "Aerin'Dar",
"King Tormax", "Derakor the Vindicator", "The Statue of Rallos Zek", "The Avatar of War", "Lord Yelinak", "Dain Frostreaver IV", "Sontalak", "Zlandicar", "Klandicar",
"Wuoshi", "Velketor the Sorcerer", "The Final Arbiter", "The Progenitor", "Master of the Guard", "Tjudawos the Ancient", "Vyskudra the Ancient", "Zeixshi'Kar the Ancient",
"Kildrukaun the Ancient", "Dozekar the Cursed", "Lendiniara the Keeper", "Gozzrem", "Telkeronar", "Aaryonar", "Ikatiar the Venom", "Eashan of the Sky", "Lord Vyemm",
"Lord Feshlak", "Dagarn the Destroyer", "Lord Kreizenn", "Lord Koi'Doken", "Lady Mirenilla", "Lady Nevederia", "Jorlleag", "Zlexak", "Sevalak", "Cekenar"
        };

        /// <summary>
        /// Single-word names with no space, apostrophe or backtick, so the character test in
        /// checkNPC alone would not flag any of them.
        /// </summary>
        public static String[] VALID_NAMES = new String[]{"Aldrec", "Bovin", "Caspel", "Dorvyn", "Elmira", "Fennick", "Galdor", "Hestra", "Irvane", "Jorvik", "Kestan", "Lomira", "Marvek", "Nolwen",
"Orsino", "Pellan", "Quorra", "Rastin", "Solvey", "Tarvik", "Ulmara", "Vessin", "Wendrel", "Xarvo", "Yselda", "Zorwin", "Abrick", "Belvane", "Corvel", "Dassith", "Endrel",
"Falvin", "Gorwick", "Halvane", "Istrel", "Jessra", "Kormund", "Lissane", "Morvane", "Nessik", "Ovrin", "Parvel", "Quillan", "Rennick", "Sarvith", "Tolven", "Uvrick", "Vardel",
"Welmira", "Xendor", "Yarvin", "Zelmira", "Arnvel", "Brisso", "Calvetta", "Dennark", "Elvost", "Fiorel", "Gavrin", "Holmric", "Ivarra", "Jendrik", "Kalvis", "Lorvek", "Mirrel",
"Norvane", "Osrick", "Pennith", "Quenna", "Ravisse", "Selvik", "Tamsel", "Urvane", "Veldris", "Wistan", "Xylra", "Yorvane", "Zandrel",
"Astrin", "Bellor", "Cirvane", "Dorrin", "Evanth", "Farvel", "Gesrin", "Hollis", "Kelor"
        };

        /// <summary>
        /// Fragments covering shout, out-of-character, auction, guild and direct-tell channels.
        /// Each ends in ", '", so the quoted message begins right after the matched text.
        /// </summary>
        public static String[] FILTERED_UNQUOTEDS = new String[]{"shouts, '", "says out of character, '", "auctions, '", "tells the guild, '", "tells you, '"};
        /// <summary>
        /// Group-membership endings, kept apart from ENDINGS. Each includes its final period, so
        /// text without the period would not equal these as a suffix.
        /// </summary>
        public static String[] FILTERED_ENDINGS = new String[]{"is now the leader of your group.", "has joined the group."};
        /// <summary>
        /// Line endings. Entries starting with "'s" attach directly to the actor's name with no
        /// space, and " goes on a RAMPAGE!" carries its own leading space.
        /// </summary>
        public static String[] ENDINGS = new String[]{"begins to cast a spell.", "joined the raid.", "has left the raid.", " goes on a RAMPAGE!", "is no longer berserk.",
"goes into a berserker frenzy!", "'s muscles bulge with force of will.", "'s feet glow with mystical power.", "'s feet become one with the earth.",
"assumes a defensive fighting style.", "was injured by falling.", "invites you to join a group.", "has become ENRAGED.", "is no longer enraged.", "'s casting is interrupted!",
"regains concentration and continues casting.", "is completely healed.", "is surrounded by darkness.", "is stunned.", "feels much better.", "has been struck by the judgement of the gods.",
"feels very dispelled.", "is stunned by a gust of pure elemental magic.", "is stunned by a gust of air.", "feels restored.", "staggers.", "is slashed by shards of ice.",
"fades away.", "is slashed by shards of elemental power.", "adheres to the ground.", "is shackled to the ground."
        };

        /// <summary>
        /// Fragments that follow an actor's name. The raid-tell form is listed with both one and
        /// two spaces before the quote, and the group-tell form appears twice.
        /// </summary>
        public static String[] UNQUOTEDS = new String[]{"'s corpse says '", "tries to ", "was hit by non-melee for ", "ceases protecting ", "begins to use ",
"has been slain by ", "slices ", "gores ", "hits ", "punches ", "pierces ", "slashes ", "kicks ", "crushes ", "backstabs ", "strikes ", "bashes ", "tells the group, '",
"tells the raid,  '", "tells the raid, '", "says, '", "says '", "tells the group, '", "Scores a critical hit!(", "delivers a critical blast! (",
"performs an exceptional heal! (", "executes a FLURRY of attacks on", "Lands a Thunderous Kick("
        };
        private static String[] FILTERED_MID_SENTENCE = new String[] { "'s corpse says '" };

        /// <summary>
        /// Line prefixes. Several carry a trailing space, so "Invalid " does not cover a word that
        /// merely begins with those letters, such as "Invalidated". One-character entries such as
        /// "[" and "-" cover any text starting with that character.
        /// </summary>
        public static String[] FILTERED_BEGINNINGS = new String[]{"Trakanon Idol", "Foreign essence ", "Supernal elixir ", "Someone is ", "This corpse ", "That item ",
"Spell recast ", "Insufficient Mana ", "Illegal Translocate ", "Earth Time:", "Strange chittering ", "Invalid ", "Summoning ", "Returning to ", "Pain and suffering ",
"Tranquility soothes your mind.", "Tranquility sooths your mind.", "Celestial Elixir pumps through your body", "Lava sears your skin.", "Acid begins to eat at your flesh.",
"That is not a valid command.", "Auto attack is ", "Welcome to ", "Duplicate Lore Items ", "Type /", "Only players in the same", "Autojoining channels",
"Beginning to memorize ", "Your ", "There is ", "There are ", "Players ", "Player ", "[", " AFK [", "-", "Channel "
        };

        /// <summary>
        /// Stored as pairs: each even index holds the start of a first-person melee line, and the
        /// next odd index holds " for ", the text just before the damage number. The array has 18
        /// entries, making 9 pairs.
        /// </summary>
        public static String[] OWN_ATTACKS = new String[]{"You pierce ", " for ", "You backstab ", " for ", "You slash ", " for ", "You kick ", " for ", "You punch ", " for ",
"You bash ", " for ", "You strike ", " for ", "You hit ", " for ", "You crush ", " for "
        };

        /// <summary>
        /// Also pairs, but each first element is padded with spaces so it sits between two names.
        /// There are 12 pairs, and the FLURRY pair closes with "!" instead of " for ".
        /// </summary>
        public static String[] MIDDLE_NAMES = new String[]{" executes a FLURRY of attacks on ", "!", " pierces ", " for ", " kicks ", " for ", " slashes ", " for ", " bashes ", " for ",
" strikes ", " for ", " crushes ", " for ", " backstabs ", " for ", " punches ", " for ", " hits ", " for ", " gores ", " for ", " claws ", " for "
        };
    }
}
