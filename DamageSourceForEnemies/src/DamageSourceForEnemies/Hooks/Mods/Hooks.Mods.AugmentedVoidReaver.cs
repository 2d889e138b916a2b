/*
 * Patches the BetterPortalBomb.FireBomb method of the AugmentedVoidReaver mod so that the
 * projectile it fires gets the GenericPrimary damage type combo.
 */
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.HookGen;
using RoR2;

namespace DamageSourceForEnemies.Hooks.Mods
{
    [MonoDetourTargets(typeof(AugmentedVoidReaver.BetterPortalBomb))]
    static class AugmentedVoidReaverMod
    {
        internal const string GUID = "com.Nuxlar.AugmentedVoidReaver";

        /// <summary>
        /// MonoDetour runs this at hook initialization to install the IL hook.
        /// </summary>
        [MonoDetourHookInitialize]
        internal static void Setup()
        {
            Mdh.AugmentedVoidReaver.BetterPortalBomb.FireBomb.ILHook(BetterPortalBomb_FireBomb);
        }

        static void BetterPortalBomb_FireBomb(ILManipulationInfo info)
        {
            ILHelpers.Projectiles.AddDamageTypeComboToFireProjectileInfo(DamageTypeCombo.GenericPrimary, info);
        }
    }
}
