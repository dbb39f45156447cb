// Stand-in for the Unity editor's AssetDatabase: loads the file at a project path, relative to the
// working directory (the project root). Any file loads as a TextAsset, its bytes and text.
using System.IO;
using UnityEngine;

namespace UnityEditor
{
    public static class AssetDatabase
    {
        public static Object LoadAssetAtPath(string assetPath, System.Type type)
        {
            if (!File.Exists(assetPath) || !type.IsAssignableFrom(typeof(TextAsset)))
                return null;
            return new TextAsset(File.ReadAllBytes(assetPath)) { name = Path.GetFileNameWithoutExtension(assetPath) };
        }
    }
}
