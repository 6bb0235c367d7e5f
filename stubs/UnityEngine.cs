// Stand-in for the Unity engine, which cannot run here: only the members this client calls.
using System;
using System.Diagnostics;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        public GameObject gameObject { get; private set; }

        internal void Attach(GameObject owner)
        {
            gameObject = owner;
        }
    }

    public class GameObject
    {
        public int layer { get; set; }

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T();
            component.Attach(this);
            return component;
        }
    }

    public static class Time
    {
        private static readonly Stopwatch s_sinceStart = Stopwatch.StartNew();

        public static float time
        {
            get { return (float) s_sinceStart.Elapsed.TotalSeconds; }
        }
    }

    public static class LayerMask
    {
        // The engine's built-in layers by number; 3 is unnamed.
        private static readonly string[] s_layers = { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI" };

        public static int NameToLayer(string layerName)
        {
            return layerName == null ? -1 : Array.IndexOf(s_layers, layerName);
        }
    }
}
