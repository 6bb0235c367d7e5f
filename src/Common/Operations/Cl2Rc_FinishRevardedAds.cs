/*
 * Ends a rewarded ad by sending the token its start request used; the response is empty.
 */
namespace MMO.Common.Operations
{
    public class Cl2Rc_FinishRevardedAds
    {
        public const byte EType = 6;

        public class Request
        {
            public string m_token;
        }

        public class Response
        {
        }
    }
}
