// Plain stand-in for Unity's engine: the space the game moves in.
namespace UnityEngine
{
    public enum Space
    {
        World
    }
}
