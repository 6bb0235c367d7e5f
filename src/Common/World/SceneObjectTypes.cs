using System;

namespace MMO.Common.World
{
    public static class SceneObjectTypes
    {
        /// <summary>
        /// Marks a field that is synchronised with the server.
        /// </summary>
        [AttributeUsage(AttributeTargets.Field)]
        public class SynchProperty : Attribute
        {
        }
    }
}
