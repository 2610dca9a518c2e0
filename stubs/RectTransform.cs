// Plain stand-in for Unity's engine: UnityEngine.RectTransform, added in place of an object's Transform.
namespace UnityEngine
{
    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
        public Vector2 anchoredPosition;
    }
}
