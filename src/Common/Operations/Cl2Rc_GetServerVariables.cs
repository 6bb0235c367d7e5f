/*
 * Asks for the server variables named in m_variables; the reply returns their values in one Table.
 */
using MMO.Common.Utils;

namespace MMO.Common.Operations
{
    public class Cl2Rc_GetServerVariables
    {
        public const byte EType = 10;

        public class Request
        {
            public string[] m_variables;
        }

        public class Response
        {
            public Table m_variables;
        }
    }
}
