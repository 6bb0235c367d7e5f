/*
 * Holds a snapshot of the weekly experience event, rebuilt by the week event operation. TopPlayers
 * maps each top player's experience, raised by one on ties, to a name in ascending order.
 */
using System.Collections.Generic;

namespace MMO.Client.Unity.Reseption
{
    public class WeekXpEvent
    {
        public int SelfPosition { get; set; }
        
        public int SelfXp { get; set; }

        public int SelfReward { get; set; }

        public int LastRequestTime { get; set; }

        public int CurrXpCount { get; set; }

        public int MaxXpCount { get; set; }

        public int OldReward { get; set; }

        public int OldPosition { get; set; }

        public SortedDictionary<int, string> TopPlayers { get; set; } 
    }
}
