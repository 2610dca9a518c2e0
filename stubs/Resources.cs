// Plain stand-in for Unity's engine: UnityEngine.Resources, reading Application.dataPath/Resources.
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Resources
    {
        /// <summary>An object named after the file at path (any extension), or null when there is none.</summary>
        public static T Load<T>(string path) where T : Object, new()
        {
            string folder = Path.Combine(Application.dataPath, "Resources", Path.GetDirectoryName(path));
            string name = Path.GetFileName(path);
            return Directory.Exists(folder) && Directory.EnumerateFiles(folder, name + ".*").Any() ? new T { name = name } : null;
        }
    }
}
