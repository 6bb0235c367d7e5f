/*
 * Asks to move to the account bound to a platform id, sending the platform type as a byte and the
 * device id. When m_bSuccess is set, the reply carries that account's guid, name, coins, money, xp
 * and vehicle ids.
 */
namespace MMO.Common.Operations
{
    public class Cl2Rc_TryMigrate
    {
        public const byte EType = 7;

        public class Request
        {
            public byte m_platfromType;
            public string m_platfromId;
            public string m_deviceId;
        }

        public class Response
        {
            public bool m_bSuccess;
            public string m_userGuid;
            public string m_userName;
            public int m_userCoins;
            public int m_userMoney;
            public int m_userXp;
            public int[] m_userVehicles;
        }
    }
}
