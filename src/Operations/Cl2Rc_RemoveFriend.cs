/*
 * Asks the server to remove a friend by id. When the response reports success, it drops the
 * matching entry from the friend list on the Rc passed in.
 */
using System;
using MMO.Client.Unity.Reseption;
using MMO.Common;
using UnityEngine;

namespace MMO.Client.Unity.Operations
{
    public class Cl2Rc_RemoveFriend : Common.Operations.Cl2Rc_RemoveFriend
    {
        public static Handler SendRequest(Rc rc, int friendId, Action<IOperationHandler, EOpRet> callback = null)
        {
            Handler handler = new Handler(rc);
            handler.Request.m_id = friendId;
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
                if (Response.m_result)
                {
                    // Only the first entry with a matching id is removed. The break ends the loop
                    // right after Remove, so enumeration never resumes over the changed
                    // collection.
                    foreach (FriendInfo i in m_rc.Friends)
                    {
                        if (i.id == Request.m_id)
                        {
                            m_rc.Friends.Remove(i);
                            break;
                        }
                    }
                }
                return EOpRet.RET_OK;
            }
        }
    }
}
