/*
 * Plugin entry point whose Awake records the plugin info, then sets up logging, the asset bundle,
 * config, HUD assets and hooks, in that order.
 */
using BepInEx;
using HudResources;
using MonoDetour;
using R2API.Utils;

namespace CleanestHud
{
    [NetworkCompatibility(CompatibilityLevel.NoNeedForSync, VersionStrictness.DifferentModVersionsAreOk)]
    [BepInDependency("_score.MiscFixes", BepInDependency.DependencyFlags.HardDependency)]
    [BepInDependency("droppod.lookingglass", BepInDependency.DependencyFlags.SoftDependency)]
    [BepInDependency("com.rob.Driver", BepInDependency.DependencyFlags.SoftDependency)]
    [BepInDependency("kina.HideKeyItemSlot", BepInDependency.DependencyFlags.SoftDependency)]
    [BepInPlugin(Id, "CleanestHud", "3.0.4")]
    public class Plugin : BaseUnityPlugin
    {
        public const string Id = "Galvirex.CleanestHud";
        public static string Name => "CleanestHud";
        public static string Version => "3.0.4";
        public static PluginInfo PluginInfo { get; private set; }

        public void Awake()
        {
            // This must come before ModAssets.Init, because the bundle path is built from
            // PluginInfo.Location.
            PluginInfo = Info;
            Log.Init(Logger);
            ModAssets.Init();
            ConfigOptions.BindConfigOptions(Config);
            // Runs only after the bundle is loaded and the config options are bound.
            HudAssets.SetupAssets();
            // Hook initializers in this assembly are invoked last, after all the setup above.
            MonoDetourManager.InvokeHookInitializers(typeof(Plugin).Assembly, false);
        }
    }
}
