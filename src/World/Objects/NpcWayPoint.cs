/*
 * Marks a scene point for NPCs, with a synchronised team id and a byte type whose values the enum
 * names. parent links points together and is exposed as Parent.
 */
using MMO.Common;
using MMO.Common.World;
using UnityEngine;
using MMO.Common.Utils;

namespace MMO.Client.Unity.World.Objects
{
    public enum WayPointType : byte
    {
        Start = 0,
        Normal = 1,
        Destination = 2,
    }

    public class NpcWayPoint : SceneObjectWrapper
    {
        [SceneObjectTypes.SynchProperty]
        public int teamId;
        [SceneObjectTypes.SynchProperty]
        public byte type;
        public NpcWayPoint  parent;
        public override ISceneObject Parent
        {
            get { return parent; }
        }

		public override void OnStart ()
		{
            // Putting the object on Unity's Ignore Raycast layer keeps default raycasts from
            // hitting it.
            gameObject.layer = LayerMask.NameToLayer("Ignore Raycast");
		}
    }
}
