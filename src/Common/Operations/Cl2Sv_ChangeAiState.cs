/*
 * Asks the game server to change the AI state of item m_itemId, with type and state sent as bytes
 * and an aim string.
 */
namespace MMO.Common.Operations
{
    public class Cl2Sv_ChangeAiState
    {
        public const byte EType = 14;

        public class Request
        {
            public string m_itemId;
            public byte m_type;
            public byte m_state;
            public string m_aim;
        }

        public class Response
        {
        }
    }
}
