// Plain stand-in for Unity's engine: UnityEngine.ScriptableObject.
namespace UnityEngine
{
    public class ScriptableObject : Object
    {
    }
}
