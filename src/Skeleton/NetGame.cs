/*
 * Keeps the items the game server replicates, keyed by id, creating a Drop for each replicated
 * drop and replacing any earlier entry with the same id.
 */
using System.Collections.Generic;
using MMO.Client.Unity.Items;
using MMO.Common;
using MMO.Common.Utils;
using Network;

namespace MMO.Client.Unity.Skeleton
{
    /// <summary>
    /// The connection to the game server and the items it replicates, by id.
    /// </summary>
    public class NetGame : ClBasePeer
    {
        public NetGame(IServer server) : base(server)
        {
            Items = new Dictionary<string, Item>();
        }

        public Dictionary<string, Item> Items { get; private set; }

        public void OnItemReplicated(string id, EItemType type, string avatarItemId, Table replication)
        {
            // Only drops are stored; any other item type is ignored and leaves Items unchanged.
            switch (type)
            {
                case EItemType.Drop:
                    Items[id] = new Drop(id, this, avatarItemId, replication);
                    break;
            }
        }
    }
}
