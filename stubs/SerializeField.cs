// Plain stand-in for Unity's engine: UnityEngine.SerializeField.
namespace UnityEngine
{
    public class SerializeField : System.Attribute
    {
    }
}
