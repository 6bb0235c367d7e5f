/*
 * Sends a migration attempt with the platform type, platform id and device id. On a successful
 * response the handler packs the returned user fields into a Table and passes it to
 * Rc.Instance.OnMigrate. An unsuccessful response changes nothing locally.
 */
using System;
using MMO.Client.Unity.Reseption;
using MMO.Common;
using MMO.Common.Operations;
using MMO.Common.Utils;
using UnityEngine;

namespace MMO.Client.Unity.Operations
{
    public class Cl2Rc_TryMigrate : Common.Operations.Cl2Rc_TryMigrate
    {
        public static Handler SendRequest(Rc rc, EGamePlatfrom platformType, string platformId, string deviceId, Action<IOperationHandler, EOpRet> callback = null)
        {
            Handler handler = new Handler(rc);
            // The cast to byte keeps only the low byte of the enum's value.
            handler.Request.m_platfromType = (byte)platformType;
            handler.Request.m_platfromId = platformId;
            handler.Request.m_deviceId = deviceId;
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
                // A failed migration still returns RET_OK, because the failure is reported through
                // Response.m_bSuccess and not through the operation result.
                if (!Response.m_bSuccess)
                    return EOpRet.RET_OK;

                var migrateData = new Table()
                                  {
                                      {"guid", Response.m_userGuid},
                                      {"name", Response.m_userName},
                                      {"coins", Response.m_userCoins},
                                      {"money", Response.m_userMoney},
                                      {"xp", Response.m_userXp},
                                      {"vehicles", Response.m_userVehicles},
                                  };

                Rc.Instance.OnMigrate(migrateData);

                return EOpRet.RET_OK;
            }
        }
    }
}
