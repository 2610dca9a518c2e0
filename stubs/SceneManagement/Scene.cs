// Plain stand-in for Unity's engine: UnityEngine.SceneManagement.Scene.
namespace UnityEngine.SceneManagement
{
    public record struct Scene(string name, int buildIndex);
}
