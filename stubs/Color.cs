// Plain stand-in for Unity's engine: UnityEngine.Color.
namespace UnityEngine
{
    public record struct Color(float r, float g, float b, float a)
    {
        public static Color black => new Color(0, 0, 0, 1);
    }
}
