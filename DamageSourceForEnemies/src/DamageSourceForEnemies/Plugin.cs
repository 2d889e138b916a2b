/*
 * Registers a BepInEx plugin that, on load, binds its config options and then runs the MonoDetour
 * hook initializers found in its own assembly.
 */
using BepInEx;
using DamageSourceForEnemies.Hooks.Mods;
using MonoDetour;

namespace DamageSourceForEnemies
{
    /// <summary>
    /// The soft dependency lets this plugin load whether or not that mod is installed.
    /// </summary>
    [BepInPlugin("Galvirex.DamageSourceForEnemies", "DamageSourceForEnemies", "1.0.0")]
    [BepInDependency(AugmentedVoidReaverMod.GUID, BepInDependency.DependencyFlags.SoftDependency)]
    public class Plugin : BaseUnityPlugin
    {
        public void Awake()
        {
            // Bound first: the hook initializers read the config when they run.
            ConfigOptions.BindConfigOptions(Config);
            MonoDetourManager.InvokeHookInitializers(typeof(Plugin).Assembly);
        }
    }
}
