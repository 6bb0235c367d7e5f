/*
 * A client-side item whose id and type are fixed by the constructor, while AttackSpeed can be set
 * at any time.
 */
using MMO.Common;

namespace MMO.Client.Unity
{
    public class Item
    {
        public Item(string id, EItemType type)
        {
            Id = id;
            Type = type;
        }

        public string Id { get; private set; }

        public EItemType Type { get; private set; }

        public int AttackSpeed { get; set; }
    }
}
