/*
 * Represents a dropped item built from replicated data: the constructor hands everything to the
 * ForeignItem base as type Drop, then copies the dropType and dropCount entries with explicit
 * casts.
 */
using MMO.Client.Unity.Skeleton;
using MMO.Common;
using MMO.Common.Utils;

namespace MMO.Client.Unity.Items
{
	public class Drop : ForeignItem
	{
		public readonly byte m_dropType;
		public readonly int m_dropCount;

		public Drop(string id,
					  NetGame game,
					  string strAvatarItemId,
					  Table replication) : base(id, EItemType.Drop, game, strAvatarItemId, replication)
		{
			m_dropType = (byte)replication["dropType"];
            m_dropCount = (int) replication["dropCount"];
		}
	}
}
