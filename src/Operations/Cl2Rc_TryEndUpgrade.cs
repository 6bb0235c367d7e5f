using System;
using MMO.Client.Unity.Reseption;
using MMO.Common;

namespace MMO.Client.Unity.Operations
{
    public class Cl2Rc_TryEndUpgrade : Common.Operations.Cl2Rc_TryEndUpgrade
    {
        /// <summary>
        /// finishNow asks the server to finish the upgrade now, for payment.
        /// </summary>
        public static Handler SendRequest(Rc rc, EUpgradeType type, string itemId, bool finishNow, Action<IOperationHandler, EOpRet> callback = null)
        {
            Handler handler = new Handler(rc);
            handler.Request.m_upgradeType = type;
            handler.Request.m_itemId = itemId;
            handler.Request.m_finishNow = finishNow;
            rc.RequestOperation(EType, handler, callback);
            return handler;
        }

        public class Handler : ClBaseOperationHandler<Request, Response>
        {
            private readonly Rc m_rc;

            public Handler(Rc rc)
            {
                m_rc = rc;
            }

            public override EOpRet OnStart()
            {
                // A finished upgrade is no longer active, which ends UpgradeManager's requests.
                if (Response.m_success)
                    m_rc.ActiveUpgrade = null;
                return EOpRet.RET_OK;
            }
        }
    }
}
