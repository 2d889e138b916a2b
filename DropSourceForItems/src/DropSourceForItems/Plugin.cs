/*
 * Plugin entry point. It binds config, hands its logger to Log, then has MonoDetour run every hook
 * initializer in this assembly. The soft dependencies only make it load after those plugins when
 * they are present.
 */
using BepInEx;

namespace DropSourceForItems;

[BepInAutoPlugin]
[BepInDependency(EnemiesReturns.BepInExInfo.PluginGUID, BepInDependency.DependencyFlags.SoftDependency)]
[BepInDependency(RiskyTweaks.RiskyTweaks.PluginGUID, BepInDependency.DependencyFlags.SoftDependency)]
public partial class Plugin : BaseUnityPlugin
{
    public void Awake()
    {
        ConfigOptions.BindConfigOptions(Config);
        Log.Init(Logger);

        MonoDetour.MonoDetourManager.InvokeHookInitializers(typeof(Plugin).Assembly);
    }
}
