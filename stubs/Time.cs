// Plain stand-in for Unity's engine: UnityEngine.Time, set by Engine.Frame.
namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime;
    }
}
