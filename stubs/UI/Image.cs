// Plain stand-in for Unity's engine: UnityEngine.UI.Image.
namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
    }
}
