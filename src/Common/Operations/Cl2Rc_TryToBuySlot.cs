/*
 * Asks to buy a slot of a named type; the reply returns the whole slot array.
 */
namespace MMO.Common.Operations
{
    public class Cl2Rc_TryToBuySlot
    {
        public const byte EType = 8;

        public class Request
        {
            public string m_type;
        }

        public class Response
        {
            public int[] m_slots;
        }
    }
}
