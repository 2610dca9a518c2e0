// Plain stand-in for Unity's engine: UnityEngine.RectTransformUtility, for a screen-space canvas where
// world units are pixels. It renders nothing, so a camera changes no point.
namespace UnityEngine
{
    public static class RectTransformUtility
    {
        public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint) => worldPoint;
    }
}
