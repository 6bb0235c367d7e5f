/*
 * Claims the daily gift and mirrors the result on the Rc. It records the last picked gift index
 * and the next pickup time, and it credits the gift amount to Golds or Money when the pickup
 * succeeded.
 */
using System;
using MMO.Client.Unity.Reseption;
using MMO.Common;
using MMO.Common.Operations;

namespace MMO.Client.Unity.Operations
{
    public class Cl2Rc_TryToPickupDailyBonus : Common.Operations.Cl2Rc_TryToPickupDailyBonus
    {
        public static Handler SendRequest(Rc rc, Action<IOperationHandler, EOpRet> callback = null)
        {
            Handler handler = new Handler(rc);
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
                // m_nextGift is one past the gift just taken, so 3 gives LastPickedGift 2. Zero or
                // less leaves the value unchanged.
                if (Response.m_nextGift > 0)
                    m_rc.LastPickedGift = Response.m_nextGift - 1;

                // The time is kept in UTC, so 90 minutes left means now plus 1.5 hours. It updates
                // even when the pickup failed.
                m_rc.AvaliablePickupGiftTime = DateTime.UtcNow.AddMinutes(Response.m_minutesLeftToPickupGift);

                if (Response.m_result == EPickupDailyResult.Ok)
                {
                    // Gift types other than coins and money are not credited.
                    switch (Response.m_giftType)
                    {
                        case "coins":
                            m_rc.Golds += Response.m_giftCount;
                            break;
                        case "money":
                            m_rc.Money += Response.m_giftCount;
                            break;
                    }
                }

                return EOpRet.RET_OK;
            }
        }
    }
}
