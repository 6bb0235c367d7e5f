#if CLIENT
using System;
using MMO.Common.Operations;
using MMO.Common;
using UnityEngine;

namespace MMO.Client.Unity.Operations
{
    public class Cl2Rc_StartRevardedAds : MMO.Common.Operations.Cl2Rc_StartRevardedAds
    {
        public static Handler SendRequest(Reseption.Rc rc, Action<IOperationHandler, EOpRet> callback = null)
        {
            Handler handler = new Handler(rc);
            handler.Request.m_options = "u";
            handler.Request.m_token = Guid.NewGuid().ToString();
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
