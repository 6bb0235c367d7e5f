using MMO.Client.Unity.Skeleton;
using MMO.Common;
using MMO.Common.Utils;

namespace MMO.Client.Unity.Items
{
    /// <summary>
    /// An item the game server replicates to this client.
    /// </summary>
    public class ForeignItem : Item
    {
        public ForeignItem(string id, EItemType type, NetGame game, string strAvatarItemId, Table replication)
            : base(id, type)
        {
        }
    }
}
