// Stand-in for the mod library RoR2BepInExPack: the game's asset keys that the plug-ins name,
// as const strings in their groups. Not the real library.
namespace RoR2BepInExPack
{
    public static class GameAssetPathsBetter
    {
        public static class RoR2_DLC4
        {
            public const string GildedWurmLaserBody_prefab = "RoR2/DLC4/GildedWurmLaserBody.prefab";
            public const string GildedWurmOrbBody_prefab = "RoR2/DLC4/GildedWurmOrbBody.prefab";
            public const string MalachiteEnergyProjectile_prefab = "RoR2/DLC4/MalachiteEnergyProjectile.prefab";
            public const string ReaperBossAssailSlashMalachiteProjectile_prefab = "RoR2/DLC4/ReaperBossAssailSlashMalachiteProjectile.prefab";
            public const string ReaperBossAssailSlashMalachiteProjectileRightVariant_prefab = "RoR2/DLC4/ReaperBossAssailSlashMalachiteProjectileRightVariant.prefab";
        }

        public static class RoR2_DLC4_ShrineCompulsion
        {
            public const string PolyLemurianPrimaryFamily_asset = "RoR2/DLC4/ShrineCompulsion/PolyLemurianPrimaryFamily.asset";
            public const string PolyLemurianSecondaryBody_asset = "RoR2/DLC4/ShrineCompulsion/PolyLemurianSecondaryBody.asset";
        }

        public static class RoR2_DLC4_ReaperBoss
        {
            public const string ReaperBossAssailSlashProjectile_prefab = "RoR2/DLC4/ReaperBoss/ReaperBossAssailSlashProjectile.prefab";
            public const string ReaperBossAssailSlashProjectileRightVariant_prefab = "RoR2/DLC4/ReaperBoss/ReaperBossAssailSlashProjectileRightVariant.prefab";
            public const string SoulStormRecastBossProjectile_prefab = "RoR2/DLC4/ReaperBoss/SoulStormRecastBossProjectile.prefab";
            public const string BrambleStormSpikeProjectileGround_prefab = "RoR2/DLC4/ReaperBoss/BrambleStormSpikeProjectileGround.prefab";
        }
    }
}
