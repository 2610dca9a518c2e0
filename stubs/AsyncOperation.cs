// Plain stand-in for Unity's engine: UnityEngine.AsyncOperation. A scene load stops at 0.9 until its
// activation is allowed.
namespace UnityEngine
{
    public class AsyncOperation
    {
        internal string scene;
        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
        public bool allowSceneActivation = true;
    }
}
