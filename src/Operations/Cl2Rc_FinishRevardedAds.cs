#if CLIENT
using System;
using MMO.Common.Operations;
using MMO.Common;
using UnityEngine;

namespace MMO.Client.Unity.Operations
{
    public class Cl2Rc_FinishRevardedAds : MMO.Common.Operations.Cl2Rc_FinishRevardedAds
    {
        public static Handler SendRequest(Reseption.Rc rc,
            string strToken,
            Action<IOperationHandler, EOpRet> callback = null)
        {
            Handler handler = new Handler(rc);
            handler.Request.m_token = strToken;
            rc.RequestOperation(EType, handler, callback, true);
            return handler;
        }

        public class Handler : ClBaseOperationHandler<Request, Response>
        {  
            private Reseption.Rc m_rc = null;

            public Handler(Reseption.Rc rc)
            {
                m_rc = rc;
            }

            public override EOpRet OnStart()
            {
                return EOpRet.RET_OK;
            }
        }
    }
}
#endif
