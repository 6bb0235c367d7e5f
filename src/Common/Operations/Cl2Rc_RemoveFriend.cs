/*
 * Asks to remove the friend with m_id; m_result in the reply tells whether the removal went
 * through.
 */
namespace MMO.Common.Operations
{
    public class Cl2Rc_RemoveFriend
    {
        public const byte EType = 4;

        public class Request
        {
            public int m_id;
        }

        public class Response
        {
            public bool m_result;
        }
    }
}
