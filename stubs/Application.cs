// Plain stand-in for Unity's engine: UnityEngine.Application. The data path is the program's folder.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        public static string dataPath => AppContext.BaseDirectory;
        public static string streamingAssetsPath => Path.Combine(dataPath, "StreamingAssets");
        public static string persistentDataPath => Directory.CreateDirectory(Path.Combine(dataPath, "persistent")).FullName;
    }
}
