// Stand-ins for other mods that the plug-ins name, only for what they use of them: their plug-in
// GUIDs. Not the real mods.
namespace EnemiesReturns
{
    public static class BepInExInfo
    {
        public const string PluginGUID = "EnemiesReturns";
    }
}

namespace RiskyTweaks
{
    public class RiskyTweaks
    {
        public const string PluginGUID = "RiskyTweaks";
    }
}
