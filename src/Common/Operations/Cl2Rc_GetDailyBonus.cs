/*
 * Asks for the daily bonus and gift lists; the request has no fields, and the reply carries both
 * as arrays of Tables.
 */
using MMO.Common.Utils;

namespace MMO.Common.Operations
{
    public class Cl2Rc_GetDailyBonus
    {
        public const byte EType = 1;

        public class Request
        {
        }

        public class Response
        {
            public Table[] m_bonuses;
            public Table[] m_gifts;
        }
    }
}
