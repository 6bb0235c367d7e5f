/*
 * Asks to put a vehicle into the slot with the given number; the reply gives success and the full
 * slot array, which is the shape Rc.ChangeSlot takes.
 */
namespace MMO.Common.Operations
{
    public class Cl2Rc_TryToChangeSlot
    {
        public const byte EType = 9;

        public class Request
        {
            public int m_vehicleId;
            public int m_slotNumber;
        }

        public class Response
        {
            public bool m_success;
            public int[] m_slots;
        }
    }
}
