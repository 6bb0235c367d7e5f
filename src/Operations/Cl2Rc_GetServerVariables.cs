/*
 * Asks the server for the values of a list of named variables. OnStart stores nothing, so callers
 * read Response.m_variables in their own callback, as UpgradeManager.Init does to override its
 * default stat ceilings.
 */
using System;
using MMO.Client.Unity.Reseption;
using MMO.Common;
using StaticData;

namespace MMO.Client.Unity.Operations
{
    public class Cl2Rc_GetServerVariables : Common.Operations.Cl2Rc_GetServerVariables
    {
        public static Handler SendRequest(Rc rc, string[] variables, Action<IOperationHandler, EOpRet> callback = null)
        {
            Handler handler = new Handler(rc);
            handler.Request.m_variables = variables;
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
                return EOpRet.RET_OK;
            }
        }
    }
}
