// Plain stand-in for Unity's engine: UnityEngine.UI.Text.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
