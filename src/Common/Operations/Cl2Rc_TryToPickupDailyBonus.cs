/*
 * Asks to pick up the daily gift. m_result says Ok or TooEarly, and the reply also gives the next
 * gift number, the minutes until the next pickup, and the gift's type and count.
 */
namespace MMO.Common.Operations
{
    public class Cl2Rc_TryToPickupDailyBonus
    {
        public const byte EType = 2;

        public class Request
        {
        }

        public class Response
        {
            public EPickupDailyResult m_result;
            public int m_nextGift;
            public int m_minutesLeftToPickupGift;
            public string m_giftType;
            public int m_giftCount;
        }
    }
}
