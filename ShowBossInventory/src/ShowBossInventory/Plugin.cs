/*
 * BepInEx entry point. Awake binds the config, then sets up logging, then runs every
 * MonoDetourHookInitialize method in the assembly. This order matters because the hooks call
 * Log.Debug, which reads the config.
 */
using BepInEx;
using MonoDetour;
using R2API.Utils;

namespace ShowBossInventory;

[BepInPlugin(Id, "ShowBossInventory", "1.0.4")]
[BepInDependency("Galvirex.CleanestHud", BepInDependency.DependencyFlags.SoftDependency)]
[NetworkCompatibility(R2API.Utils.CompatibilityLevel.NoNeedForSync, R2API.Utils.VersionStrictness.EveryoneNeedSameModVersion)]
public class Plugin : BaseUnityPlugin
{
    public static string Name => "ShowBossInventory";
    public const string Id = "Galvirex.ShowBossInventory";
    public static string Version => "1.0.4";

    public void Awake()
    {
        ConfigOptions.BindAllConfigOptions(Config);
        Log.Init(Logger);
        MonoDetourManager.InvokeHookInitializers(typeof(Plugin).Assembly);
    }
}
