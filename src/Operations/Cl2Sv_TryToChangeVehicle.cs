/*
 * Sends a request to switch to the vehicle with the given id over the NetGame connection. OnStart
 * returns RET_OK without touching local state, so results reach callers only through the callback
 * or the returned handler.
 */
using System;
using MMO.Client.Unity.Skeleton;
using MMO.Common;
using MMO.Common.Operations;
using UnityEngine;

namespace MMO.Client.Unity.Operations
{
	public class Cl2Sv_TryToChangeVehicle : Common.Operations.Cl2Sv_TryToChangeVehicle
	{
		public static Handler SendRequest(NetGame game, int vehicleId, Action<IOperationHandler, EOpRet> callback = null)
		{
			Handler handler = new Handler(game);
			handler.Request.m_vehicleId = vehicleId;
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
