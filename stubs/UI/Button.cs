// Plain stand-in for Unity's engine: UnityEngine.UI.Button; the host clicks it with onClick.Invoke().
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Button : Component
    {
        public UnityEvent onClick = new UnityEvent();
    }
}
