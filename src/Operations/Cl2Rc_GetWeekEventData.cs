using System;
using MMO.Client.Unity.Reseption;
using MMO.Common;
using UnityEngine;

namespace MMO.Client.Unity.Operations
{
    public class Cl2Rc_GetWeekEventData : Common.Operations.Cl2Rc_GetWeekEventData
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
                // Writes to Rc.Instance rather than m_rc. LastRequestTime is Time.time, seconds
                // since startup, cut to an int.
                Rc.Instance.WeekXpEvent = new WeekXpEvent()
                                          {
                                              LastRequestTime = (int) Time.time,
                                              SelfReward = Response.m_selfRevard,
                                              SelfPosition = Response.m_selfPosition,
                                              SelfXp = Response.m_selfXp,
                                              CurrXpCount = Response.m_currProgressCount,
                                              MaxXpCount = Response.m_maxProgressCount,
                                              TopPlayers = new System.Collections.Generic.SortedDictionary<int, string>(),
                                              OldReward = Response.m_oldReward,
                                              OldPosition = Response.m_oldPlace,
                                          };

                // TopPlayers is keyed by experience, so equal values would collide. On a collision
                // the key is moved up until it is free; two players at 500 become 500 and 501.
                foreach (var currj in Response.m_topNames.Keys)
                {
                    // The name and experience tables share keys, and those keys must be boxed
                    // ints.
                    int j = (int)Response.m_topXp[currj as int?];

                    while (true)
                    {
                        if (Rc.Instance.WeekXpEvent.TopPlayers.ContainsKey(j))
                            j++;
                        else
                        {
                            break;
                        }
                    }

                    Rc.Instance.WeekXpEvent.TopPlayers.Add(j,
                                                           Response.m_topNames[currj as int?] as string);
                }

                return EOpRet.RET_OK;
            }
        }
    }
}
