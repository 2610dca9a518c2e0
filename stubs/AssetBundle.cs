// Plain stand-in for Unity's engine: UnityEngine.AssetBundle, a bundle file's name; null for a missing file.
using System.IO;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        public static AssetBundleCreateRequest LoadFromFileAsync(string path) =>
            new AssetBundleCreateRequest { isDone = true, progress = 1, assetBundle = File.Exists(path) ? new AssetBundle { name = Path.GetFileName(path) } : null };
    }
}
