// Plain stand-in for Unity's engine: UnityEngine.RectTransformUtility, for a screen-space canvas where
// world units are pixels.
namespace UnityEngine
{
    public static class RectTransformUtility
    {
        public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint) => worldPoint;
    }
}
