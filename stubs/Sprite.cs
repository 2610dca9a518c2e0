// Plain stand-in for Unity's engine: UnityEngine.Sprite, named after its file.
namespace UnityEngine
{
    public class Sprite : Object
    {
    }
}
