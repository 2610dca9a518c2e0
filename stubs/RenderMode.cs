// Plain stand-in for Unity's engine: UnityEngine.RenderMode, how a canvas is drawn.
namespace UnityEngine
{
    public enum RenderMode
    {
        ScreenSpaceOverlay,
        ScreenSpaceCamera
    }
}
