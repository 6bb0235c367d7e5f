/*
 * Sends a slot purchase request for a slot type. When the handler runs, it replaces the Rc's
 * vehicle slot list with the slots the server returned.
 */
using System;
using System.Collections.Generic;
using MMO.Client.Unity.Reseption;
using MMO.Common;

namespace MMO.Client.Unity.Operations
{
    public class Cl2Rc_TryToBuySlot : Common.Operations.Cl2Rc_TryToBuySlot
    {
        /// <summary>
        /// strType is sent unchanged as the slot type.
        /// </summary>
        public static Handler SendRequest(Rc rc, string strType, Action<IOperationHandler, EOpRet> callback = null)
        {
            var handler = new Handler(rc);
            handler.Request.m_type = strType;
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
                // This is applied without checking any result flag. new List copies the response
                // data, so later changes to VehicleSlots leave the response untouched.
                m_rc.VehicleSlots = new List<int>(Response.m_slots);

                return EOpRet.RET_OK;
            }
        }
    }
}
