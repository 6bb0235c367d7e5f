/*
 * Asks for the week event standings with an empty request. The reply carries the player's own
 * reward, position, xp and progress counts, an old reward and place, and two Tables, m_topNames
 * and m_topXp, for the leading players.
 */
using MMO.Common.Utils;

namespace MMO.Common.Operations
{
    public class Cl2Rc_GetWeekEventData
    {
        public const byte EType = 3;

        public class Request
        {
        }

        public class Response
        {
            public int m_selfRevard;
            public int m_selfPosition;
            public int m_selfXp;
            public int m_currProgressCount;
            public int m_maxProgressCount;
            public int m_oldReward;
            public int m_oldPlace;
            public Table m_topNames;
            public Table m_topXp;
        }
    }
}
