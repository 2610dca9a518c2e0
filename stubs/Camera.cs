// Plain stand-in for Unity's engine: UnityEngine.Camera.
namespace UnityEngine
{
    public class Camera : Component
    {
    }
}
