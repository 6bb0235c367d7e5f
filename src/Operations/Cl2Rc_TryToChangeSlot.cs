/*
 * Asks the server to put a vehicle into a numbered slot. The handler passes the returned slot
 * layout to Rc.ChangeSlot only when the response reports success; otherwise the local slots stay
 * as they were.
 */
using System;
using MMO.Client.Unity.Reseption;
using MMO.Common;

namespace MMO.Client.Unity.Operations
{
    public class Cl2Rc_TryToChangeSlot : Common.Operations.Cl2Rc_TryToChangeSlot
    {
        public static Handler SendRequest(Rc rc, int iVehicleId, int iSlotNumber, Action<IOperationHandler, EOpRet> callback = null)
        {
            var handler = new Handler(rc);
            handler.Request.m_vehicleId = iVehicleId;
            handler.Request.m_slotNumber = iSlotNumber;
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
                // On failure OnStart still returns RET_OK, and callers see the outcome through
                // Response.m_success.
                if (Response.m_success)
                    m_rc.ChangeSlot(Response.m_slots);
                return EOpRet.RET_OK;
            }
        }
    }
}
