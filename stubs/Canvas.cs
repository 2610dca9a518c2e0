// Plain stand-in for Unity's engine: UnityEngine.Canvas, the settings a scene gives a UI canvas.
namespace UnityEngine
{
    public class Canvas : Component
    {
        public RenderMode renderMode;
        public Camera worldCamera;
    }
}
