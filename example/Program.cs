/*
 * Builds a scene on in-process reception and game servers, gives the reception server two limit
 * variables, starts a Main component and two linked waypoints, and runs three frames, replicating
 * a drop on the second. Afterwards it prints the upgrade limits, the second waypoint's layer and
 * parent check, and every item NetGame holds.
 */
using System;
using MMO.Client.Unity.Items;
using MMO.Client.Unity.World.Objects;
using Network;
using UnityEngine;

namespace Example
{
    /// <summary>
    /// Does the engine's part: sets up a scene on the stand-in servers, starts its objects and runs
    /// a few frames.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var reception = new ReceptionServer();
            // Only the health and damage limits get values, and ReceptionServer.Handle leaves any
            // requested name that is missing from Variables out of its reply.
            reception.Variables["max_tank_health"] = 250;
            reception.Variables["max_tank_damage"] = 80;
            var game = new GameServer();

            var main = new GameObject().AddComponent<MMO.Client.Unity.Main>();
            main.ReceptionServer = reception;
            main.GameServer = game;
            var start = new GameObject().AddComponent<NpcWayPoint>();
            var next = new GameObject().AddComponent<NpcWayPoint>();
            next.parent = start;

            // Main.Start builds the NetGame, whose base constructor calls GameServer.Connect; a
            // ReplicateDrop before this would find no game to hand the drop to.
            main.Start();
            start.Start();
            next.Start();
            for (int frame = 0; frame < 3; frame++)
            {
                // The drop goes straight to NetGame.OnItemReplicated rather than through the reply
                // queue, so it is listed no matter which frame it arrives on.
                if (frame == 1)
                    game.ReplicateDrop("drop-1", 3, 25);
                main.Update();
            }

            var upgrades = main.Rc.UpgradeManager;
            Console.WriteLine("Limits: health {0}, damage {1}, velocity {2}, attack speed {3}, money per 10 minutes {4}",
                upgrades.MaxTankHealth, upgrades.MaxTankDamage, upgrades.MaxTankVelocity,
                upgrades.MaxTankAttackSpeed, upgrades.MoneyPerTenMinutes);
            Console.WriteLine("Waypoint layer: {0}; its parent is the start waypoint: {1}",
                next.gameObject.layer, next.Parent == start);
            foreach (var item in main.NetGame.Items.Values)
            {
                var drop = (Drop) item;
                Console.WriteLine("Drop {0}: type {1}, count {2}", drop.Id, drop.m_dropType, drop.m_dropCount);
            }
        }
    }
}
