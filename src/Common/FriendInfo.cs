/*
 * A friend entry holding only the id that removal requests name.
 */
namespace MMO.Common
{
    public class FriendInfo
    {
        public int id;
    }
}
