/*
 * Unity's Start forwards to the virtual OnStart, which subclasses override; each subclass also
 * supplies Parent.
 */
using MMO.Common.World;
using UnityEngine;

namespace MMO.Client.Unity.World
{
    public abstract class SceneObjectWrapper : MonoBehaviour, ISceneObject
    {
        public abstract ISceneObject Parent { get; }

        public void Start()
        {
            OnStart();
        }

        public virtual void OnStart()
        {
        }
    }
}
