/*
 * Sends an AI state change for one scene item through the NetGame connection. The handler does no
 * local work, so any reaction belongs in the optional callback or in code that reads the returned
 * handler.
 */
using System;
using MMO.Client.Unity.Skeleton;
using MMO.Common;
using MMO.Common.Operations;
using UnityEngine;

namespace MMO.Client.Unity.Operations
{
    public class Cl2Sv_ChangeAiState : Common.Operations.Cl2Sv_ChangeAiState
    {
        public static Handler SendRequest(NetGame game, 
                                    string id,
                                    EChangeAiStateType type,
                                    byte state,
                                    string aim = "", 
                                Action<IOperationHandler, EOpRet> callback = null)
        {
            Handler handler = new Handler(game);
            handler.Request.m_itemId = id;
            // The enum is cast to a byte for the request. aim is an empty string unless the caller
            // names a target.
            handler.Request.m_type = (byte) type;
            handler.Request.m_state = state;
            handler.Request.m_aim = aim;
            // Sent unreliably (reliable is false), unlike the vehicle change and respawn requests.
            game.RequestOperation(EType, handler, callback, false);
            return handler;
        }

        public class Handler : ClBaseOperationHandler<Request, Response>
        {
            private readonly NetGame m_game;

            public Handler(NetGame game)
            {
                m_game = game;   
            }

            public override EOpRet OnStart()
            {
                return EOpRet.RET_OK;
            }
        }
    }
}
