// Plain stand-in for Unity's engine: UnityEngine.Collider2D. The host delivers its triggers with SendMessage.
namespace UnityEngine
{
    public class Collider2D : Component
    {
    }
}
