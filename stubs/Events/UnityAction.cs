// Plain stand-in for Unity's engine: UnityEngine.Events.UnityAction.
namespace UnityEngine.Events
{
    public delegate void UnityAction();
}
