// Plain stand-in for Unity's engine: the key the game reads.
namespace UnityEngine
{
    public enum KeyCode
    {
        Mouse0
    }
}
