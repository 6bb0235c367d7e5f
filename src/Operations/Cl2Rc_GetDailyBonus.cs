/*
 * Requests the daily bonus data without setting any request fields. When the handler's OnStart
 * runs, it copies the response's bonuses and gifts onto the Rc passed to SendRequest. SendRequest
 * returns the handler so that callers can read its Request and Response.
 */
using System;
using System.Linq;
using MMO.Client.Unity.Reseption;
using MMO.Common;

namespace MMO.Client.Unity.Operations
{
    public class Cl2Rc_GetDailyBonus : Common.Operations.Cl2Rc_GetDailyBonus
    {
        public static Handler SendRequest(Rc rc, Action<IOperationHandler, EOpRet> callback = null)
        {
            Handler handler = new Handler(rc);
            rc.RequestOperation(EType, handler, callback);
            return handler;
        }

        public class Handler : ClBaseOperationHandler<Request, Response>
        {
            private Rc m_rc;

            public Handler(Rc rc)
            {
                m_rc = rc;   
            }

            public override EOpRet OnStart()
            {
                // ToList builds new lists, which replace whatever Bonuses and Gifts held before.
                m_rc.Bonuses = Response.m_bonuses.ToList();
                m_rc.Gifts = Response.m_gifts.ToList();
                return EOpRet.RET_OK;
            }
        }
    }
}
