/*
 * Sends a respawn request with no parameters over the NetGame connection. The handler changes
 * nothing locally and returns RET_OK, which leaves any reaction to the optional callback or the
 * returned handler.
 */
using System;
using MMO.Client.Unity.Skeleton;
using MMO.Common;
using MMO.Common.Operations;
using UnityEngine;

namespace MMO.Client.Unity.Operations
{
	public class Cl2Sv_TryToRespawn : Common.Operations.Cl2Sv_TryToRespawn
	{
        public static Handler SendRequest(NetGame game, Action<IOperationHandler, EOpRet> callback = null)
        {
	        Handler handler = new Handler(game);
	        game.RequestOperation(EType, handler, callback);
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
