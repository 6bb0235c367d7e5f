/*
 * Starts a rewarded ad under a token with an options string; the finish request later sends the
 * same token.
 */
namespace MMO.Common.Operations
{
    public class Cl2Rc_StartRevardedAds
    {
        public const byte EType = 5;

        public class Request
        {
            public string m_options;
            public string m_token;
        }

        public class Response
        {
        }
    }
}
