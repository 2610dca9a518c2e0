// Plain stand-in for Unity's engine: UnityEngine.LayerMask over the project's layers (Enemy is user layer 8).
namespace UnityEngine
{
    public static class LayerMask
    {
        static readonly string[] layers = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "Enemy" };

        public static int NameToLayer(string layerName) => System.Array.IndexOf(layers, layerName);
    }
}
