// Plain stand-in for Unity's engine: UnityEngine.AssetBundleCreateRequest.
namespace UnityEngine
{
    public class AssetBundleCreateRequest : AsyncOperation
    {
        public AssetBundle assetBundle { get; internal set; }
    }
}
