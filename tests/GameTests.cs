/*
 * Checks the game server side: requests reach GameServer with their fields, replicated drops
 * become Drop items in NetGame, Start sets a waypoint's layer and parent, and Main wires both
 * servers and delivers replies on Update. xUnit builds a new class instance for each test, so each
 * test gets a fresh GameServer.
 */
using MMO.Client.Unity;
using MMO.Client.Unity.Items;
using MMO.Client.Unity.Operations;
using MMO.Client.Unity.Reseption;
using MMO.Client.Unity.Skeleton;
using MMO.Client.Unity.World.Objects;
using MMO.Common;
using Network;
using UnityEngine;
using Xunit;

namespace MMO.Client.Tests
{
    public class GameTests
    {
        private readonly GameServer m_server = new GameServer();

        [Fact]
        public void RequestsReachTheGameServerWithTheirFields()
        {
            var game = new NetGame(m_server);
            Cl2Sv_TryToChangeVehicle.SendRequest(game, 42);
            Cl2Sv_TryToRespawn.SendRequest(game);
            Cl2Sv_TryToRespawn.SendRequest(game);
            Cl2Sv_ChangeAiState.SendRequest(game, "npc-1", (EChangeAiStateType) 1, 3, "tank-9");
            Cl2Sv_ChangeAiState.SendRequest(game, "npc-2", (EChangeAiStateType) 2, 4);

            // The fields are checked without any Update, because RequestOperation calls the
            // server's Handle at once; only OnStart waits for Update.
            Assert.Equal(42, m_server.VehicleId);
            Assert.Equal(2, m_server.Respawns);
            var aimed = m_server.AiStates["npc-1"];
            Assert.Equal(new object[] { (byte) 1, (byte) 3, "tank-9" }, new object[] { aimed.m_type, aimed.m_state, aimed.m_aim });
            Assert.Equal("", m_server.AiStates["npc-2"].m_aim);
        }

        [Fact]
        public void ReplicatedDropBecomesADropItem()
        {
            var game = new NetGame(m_server);
            // ReplicateDrop calls NetGame.OnItemReplicated directly, so the items exist with no
            // Update, but it needs the NetGame above, which connected itself to the server.
            m_server.ReplicateDrop("drop-1", 3, 25);
            m_server.ReplicateDrop("drop-2", 1, 7);

            var drop = Assert.IsType<Drop>(game.Items["drop-1"]);
            Assert.Equal(EItemType.Drop, drop.Type);
            Assert.Equal(3, drop.m_dropType);
            Assert.Equal(25, drop.m_dropCount);
            Assert.Equal(7, ((Drop) game.Items["drop-2"]).m_dropCount);
        }

        [Fact]
        public void WayPointStartsOnTheIgnoreRaycastLayerUnderItsParent()
        {
            var start = new GameObject().AddComponent<NpcWayPoint>();
            var next = new GameObject().AddComponent<NpcWayPoint>();
            next.parent = start;
            next.Start();

            // Layer 2 is "Ignore Raycast" in the LayerMask table these tests run against.
            Assert.Equal(2, next.gameObject.layer);
            Assert.Same(start, next.Parent);
        }

        [Fact]
        public void MainConnectsToBothServersAndDeliversRepliesEachFrame()
        {
            var reception = new ReceptionServer();
            reception.Variables["max_tank_damage"] = 80;
            var main = new GameObject().AddComponent<Main>();
            main.ReceptionServer = reception;
            main.GameServer = m_server;
            main.Start();
            // Rc's constructor set the static Instance to the Rc that Main.Start built.
            Assert.Same(main.Rc, Rc.Instance);

            bool respawned = false;
            Cl2Sv_TryToRespawn.SendRequest(main.NetGame, (handler, ret) => respawned = true);
            // One Update is enough both for the callback to fire and, as the last assert expects,
            // for MaxTankDamage to take the server's 80.
            main.Update();

            Assert.True(respawned);
            Assert.Equal(80, main.Rc.UpgradeManager.MaxTankDamage);
        }
    }
}
