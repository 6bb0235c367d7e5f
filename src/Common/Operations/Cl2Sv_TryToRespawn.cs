/*
 * Asks the game server for a respawn; the request and response carry nothing.
 */
namespace MMO.Common.Operations
{
    public class Cl2Sv_TryToRespawn
    {
        public const byte EType = 13;

        public class Request
        {
        }

        public class Response
        {
        }
    }
}
