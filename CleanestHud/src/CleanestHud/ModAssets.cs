/*
 * Loads the cleanesthud asset bundle from the plugin assembly's folder into a static field; Init
 * needs Plugin.PluginInfo set first.
 */
using System.IO;
using UnityEngine;

namespace CleanestHud
{
    public static class ModAssets
    {
        public static AssetBundle AssetBundle;
        public const string BundleName = "cleanesthud";
        public static string AssetBundlePath => Path.Combine(Path.GetDirectoryName(Plugin.PluginInfo.Location), BundleName);

        public static void Init()
        {
            AssetBundle = AssetBundle.LoadFromFile(AssetBundlePath);
        }
    }
}
