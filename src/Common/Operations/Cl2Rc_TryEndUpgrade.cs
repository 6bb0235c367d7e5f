/*
 * Asks to end the upgrade of one type on one item, with m_finishNow asking for it to end at once;
 * m_success reports the outcome.
 */
namespace MMO.Common.Operations
{
    public class Cl2Rc_TryEndUpgrade
    {
        public const byte EType = 11;

        public class Request
        {
            public EUpgradeType m_upgradeType;
            public string m_itemId;
            public bool m_finishNow;
        }

        public class Response
        {
            public bool m_success;
        }
    }
}
