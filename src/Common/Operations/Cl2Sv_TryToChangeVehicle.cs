/*
 * Asks the game server to switch to vehicle m_vehicleId; the response is empty.
 */
namespace MMO.Common.Operations
{
    public class Cl2Sv_TryToChangeVehicle
    {
        public const byte EType = 12;

        public class Request
        {
            public int m_vehicleId;
        }

        public class Response
        {
        }
    }
}
