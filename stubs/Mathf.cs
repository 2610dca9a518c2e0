// Plain stand-in for Unity's engine: UnityEngine.Mathf.
namespace UnityEngine
{
    public static class Mathf
    {
        public static float Lerp(float a, float b, float t) => a + (b - a) * System.Math.Clamp(t, 0, 1);

        public static float Abs(float f) => System.MathF.Abs(f);
    }
}
