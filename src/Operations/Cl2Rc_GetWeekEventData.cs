/*
 * Fetches the weekly experience event and rebuilds Rc.Instance.WeekXpEvent from the response each
 * time OnStart runs, replacing any earlier snapshot. The top-player tables are keyed by ranking
 * place, and they are folded into a sorted dictionary keyed by experience. Iterating TopPlayers
 * therefore yields names in ascending experience order.
 */
using System;
using System.Collections.Generic;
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
                // Time.time is Unity's seconds since startup as a float, and the cast truncates
                // it, so 12.9 becomes 12.
                Rc.Instance.WeekXpEvent = new WeekXpEvent()
                                          {
                                              LastRequestTime = (int) Time.time,
                                              SelfReward = Response.m_selfRevard,
                                              SelfPosition = Response.m_selfPosition,
                                              SelfXp = Response.m_selfXp,
                                              CurrXpCount = Response.m_currProgressCount,
                                              MaxXpCount = Response.m_maxProgressCount,
                                              TopPlayers = new SortedDictionary<int, string>(),
                                              OldReward = Response.m_oldReward,
                                              OldPosition = Response.m_oldPlace,
                                          };

                foreach (var place in Response.m_topNames.Keys)
                {
                    // The name and experience tables share keys: the places in the ranking.
                    int xp = (int)Response.m_topXp[place];

                    // Experience values can tie, and SortedDictionary.Add throws on a duplicate
                    // key, so a clashing value is raised by one until it is free. Two players at
                    // 500 end up keyed 500 and 501.
                    while (Rc.Instance.WeekXpEvent.TopPlayers.ContainsKey(xp))
                        xp++;

                    Rc.Instance.WeekXpEvent.TopPlayers.Add(xp,
                                                           Response.m_topNames[place] as string);
                }

                return EOpRet.RET_OK;
            }
        }
    }
}
