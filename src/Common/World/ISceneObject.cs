/*
 * Anything in the scene that can report the object it hangs under.
 */
namespace MMO.Common.World
{
    public interface ISceneObject
    {
        ISceneObject Parent { get; }
    }
}
