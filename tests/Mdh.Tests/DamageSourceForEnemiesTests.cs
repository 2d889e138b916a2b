/*
 * Tests for the DamageSourceForEnemies plugin loaded through Loader. Each attack test enters an
 * enemy entity state on one body, calls the method that makes the attack, and reads the damage
 * source off the attack that Fired recorded last. Source clears that record first, so the value
 * read can only come from the call under test. The last two tests cover assets: prefabs and skill
 * families given to Assets.Register come back with their sources set, or with their variants
 * swapped.
 */
using System;
using AugmentedVoidReaver;
using EntityStates;
using EntityStates.BigMush;
using EntityStates.ChampRushReaper;
using EntityStates.Lynx2Monster;
using EntityStates.LynxAmbusher;
using EntityStates.LynxGhostTurret;
using EntityStates.Mimic.Devour;
using EntityStates.Mimic.Monster;
using EntityStates.MiniLynx;
using EntityStates.SpiritMonster;
using EntityStates.Swift;
using EntityStates.Totem;
using RoR2;
using RoR2.Projectile;
using RoR2.Skills;
using RoR2BepInExPack;
using StandIn;
using UnityEngine;
using Xunit;

namespace Mdh.Tests;

public class DamageSourceForEnemiesTests
{
    private readonly CharacterBody _enemy;

    public DamageSourceForEnemiesTests()
    {
        Loader.Plugin("Galvirex.DamageSourceForEnemies");
        _enemy = Prefabs.Character("Enemy").GetBody();
        _enemy.gameObject.AddComponent<HealthComponent>();
    }

    /// <summary>
    /// Each call adds a new EntityStateMachine, so several states entered in one test run side by
    /// side on the same object. The state is returned so its attack methods can be called.
    /// </summary>
    private T Enter<T>(T state) where T : EntityState
    {
        _enemy.gameObject.AddComponent<EntityStateMachine>().SetState(state);
        return state;
    }

    /// <summary>
    /// Only the damage source is kept from the record. A projectile with no damage type override
    /// gives null. A record that matches no arm, null included, falls to the last arm and throws,
    /// which fails the test.
    /// </summary>
    private static DamageSource? Source<T>(Action fire)
    {
        Fired.All.Clear();
        fire();
        return Fired.Last<T>() switch
        {
            BlastAttack blast => blast.damageType.damageSource,
            OverlapAttack overlap => overlap.damageType.damageSource,
            DamageInfo damageInfo => damageInfo.damageType.damageSource,
            FireProjectileInfo projectile => projectile.damageTypeOverride?.damageSource,
            _ => throw new InvalidOperationException(),
        };
    }

    /// <summary>
    /// The object carries one component of type T and is registered under the asset key, so the
    /// plugin's handling of loaded assets runs on it before the test reads that component.
    /// </summary>
    private static GameObject Prefab<T>(string key) where T : Component
    {
        var prefab = new GameObject(key);
        prefab.AddComponent<T>();
        Assets.Register(key, prefab);
        return prefab;
    }

    [Fact]
    public void Plugin_starts_with_its_entry()
    {
        var plugin = Loader.Plugin("Galvirex.DamageSourceForEnemies");

        Assert.IsType<DamageSourceForEnemies.Plugin>(plugin.Instance);
        Assert.True(plugin.Instance.Config.TryGetEntry<bool>("Enemies", "Gilded wurm contact damage sources", out var entry));
        Assert.True(entry.Value);
    }

    [Fact]
    public void Shruum_attacks_carry_primary_and_utility()
    {
        var proliferate = Enter(new Proliferate());
        var regrowth = Enter(new Regrowth());

        Assert.Equal(DamageSource.Primary, Source<BlastAttack>(proliferate.FireBlastAttack));
        Assert.Equal(DamageSource.Primary, Source<OverlapAttack>(proliferate.FireHeadSmashMeleeAttack));
        Assert.Equal(DamageSource.Primary, Source<FireProjectileInfo>(() => proliferate.FireMushProjectile(new Ray(), 1f, 0f, 10f)));
        Assert.Equal(DamageSource.Utility, Source<BlastAttack>(() => regrowth.FireBlastAttack(Vector3.zero)));
        Assert.Equal(DamageSource.Utility, Source<BlastAttack>(regrowth.FireJumpAttack));
        Assert.Equal(DamageSource.Utility, Source<BlastAttack>(regrowth.FireLandingBlastAttack));
        Assert.Equal(DamageSource.Utility, Source<FireProjectileInfo>(() => regrowth.FireMushrumProjectiles(1f, 0f, 10f)));
        Assert.Equal(DamageSource.Utility, Source<BlastAttack>(Enter(new SporeCoat()).FireBlastAttack));
    }

    [Fact]
    public void A_projectile_whose_source_the_game_set_keeps_it()
    {
        // Regrowth's mushrum projectiles carry a combo whose source is already Special. The ring
        // of fire carries IgniteOnHit with no source specified.
        var regrowth = Enter(new Regrowth { mushrumDamageType = DamageTypeCombo.GenericSpecial });
        var ringOfFire = Enter(new RingOfFire { fireballDamageType = new DamageTypeCombo(DamageType.IgniteOnHit, DamageSource.NoneSpecified) });

        // A source the game has already set stays as it is.
        Assert.Equal(DamageSource.Special, Source<FireProjectileInfo>(() => regrowth.FireMushrumProjectiles(1f, 0f, 10f)));
        // Where the source is NoneSpecified it becomes Primary, while the IgniteOnHit flag is
        // still carried through.
        Assert.Equal(DamageSource.Primary, Source<FireProjectileInfo>(ringOfFire.FireProjectile));
        Assert.Equal(DamageType.IgniteOnHit, Fired.Last<FireProjectileInfo>().damageTypeOverride.Value.damageType);
    }

    [Fact]
    public void Mimic_attacks_carry_primary()
    {
        Assert.Equal(DamageSource.Primary, Source<DamageInfo>(Enter(new DevouredBody()).FixedUpdate));
        // The damage is dealt with the enemy's own object as inflictor.
        Assert.Same(_enemy.gameObject, Fired.Last<DamageInfo>().inflictor);
        Assert.Equal(DamageSource.Primary, Source<OverlapAttack>(Enter(new Lick()).AuthorityFireAttack));
    }

    [Fact]
    public void Swift_attacks_carry_primary()
    {
        var dive = Enter(new FlyingToDive());

        Assert.Equal(DamageSource.Primary, Source<OverlapAttack>(dive.FixedUpdate));
        Assert.Equal(DamageSource.Primary, Source<BlastAttack>(() => dive.ExecuteSlamEffect(Vector3.zero)));
        // Entering Stuck deals the damage by itself, so the call to Enter is the action under
        // test.
        Assert.Equal(DamageSource.Primary, Source<DamageInfo>(() => Enter(new Stuck())));
    }

    [Fact]
    public void Lynx_berserker_swipes_are_primary_and_its_slam_secondary()
    {
        Assert.Equal(DamageSource.Primary, Source<OverlapAttack>(() => Enter(new TwoSwipes()).HandleSlash("Slash", "Muzzle", "Claws")));
        Assert.Equal(DamageSource.Secondary, Source<BlastAttack>(Enter(new FrenziedUpsetPoundSlamState()).DetonateAuthority));
    }

    [Fact]
    public void Lynx_ambusher_strikes_are_primary_and_its_throw_secondary()
    {
        Assert.Equal(DamageSource.Primary, Source<OverlapAttack>(Enter(new SpearStrike()).FireSpearStrike));
        Assert.Equal(DamageSource.Primary, Source<OverlapAttack>(Enter(new SpearStrikeStationary()).FireSpearStrike));
        Assert.Equal(DamageSource.Secondary, Source<FireProjectileInfo>(Enter(new HunterHurlThrow()).FixedUpdate));
    }

    [Fact]
    public void Lynx_ghost_turret_arrows_carry_the_primary_combo()
    {
        Assert.Equal(DamageSource.Primary, Source<FireProjectileInfo>(Enter(new GhostArrow()).FixedUpdate));
        // The whole override equals GenericPrimary, not only its source part.
        Assert.Equal(DamageTypeCombo.GenericPrimary, Fired.Last<FireProjectileInfo>().damageTypeOverride);
    }

    [Fact]
    public void Lynx_pup_nibbles_are_primary()
    {
        Assert.Equal(DamageSource.Primary, Source<OverlapAttack>(Enter(new Nibble()).AuthorityFireAttack));
    }

    [Fact]
    public void Spirit_ring_of_fire_is_primary()
    {
        Assert.Equal(DamageSource.Primary, Source<FireProjectileInfo>(Enter(new RingOfFire()).FireProjectile));
    }

    [Fact]
    public void Totem_attacks_carry_their_slots()
    {
        var groundPound = Enter(new GroundPound());

        Assert.Equal(DamageSource.Primary, Source<BlastAttack>(groundPound.OnHitGround));
        Assert.Equal(DamageSource.Primary, Source<FireProjectileInfo>(groundPound.FireLandingAOEAttackServer));
        Assert.Equal(DamageSource.Utility, Source<FireProjectileInfo>(Enter(new SoulBlast()).FixedUpdate));
        // The force is checked along with the source, so it reaches the fired projectile
        // unchanged.
        Assert.Equal(100f, Fired.Last<FireProjectileInfo>().force);
        Assert.Equal(DamageSource.Secondary, Source<FireProjectileInfo>(() => Enter(new SacrificeSuccess()).FireProjectilesAuthority(2)));
        // Fired was cleared inside Source, so the count of 2 comes from the argument 2 alone, one
        // record per projectile.
        Assert.Equal(2, Fired.All.Count);
    }

    [Fact]
    public void Anima_harvester_attacks_carry_their_slots()
    {
        var assail = Enter(new AssailState());

        Assert.Equal(DamageSource.Primary, Source<OverlapAttack>(() => assail.FireMeleeSlash("Scythe", "Muzzle")));
        Assert.Equal(DamageSource.Primary, Source<FireProjectileInfo>(() => assail.FireSwipeProjectileAuthority(new Ray(), 0f, 0f)));
        Assert.Equal(DamageSource.Secondary, Source<FireProjectileInfo>(() => Enter(new FireBrambles()).FireBrambleAuthority(null, Vector3.zero)));
        Assert.Equal(DamageSource.Utility, Source<OverlapAttack>(() => Enter(new Reap2()).FireReapOverlapAttack("Scythe")));
        Assert.Equal(DamageSource.Special, Source<FireProjectileInfo>(Enter(new Haunt4CastEnter()).FixedUpdate));
    }

    [Fact]
    public void The_augmented_void_reaver_bomb_carries_the_primary_combo()
    {
        Assert.Equal(DamageSource.Primary, Source<FireProjectileInfo>(() => Enter(new BetterPortalBomb()).FireBomb(Vector3.one)));
        // The position passed to FireBomb reaches the projectile.
        Assert.Equal(Vector3.one, Fired.Last<FireProjectileInfo>().position);
    }

    [Fact]
    public void Loaded_prefabs_take_their_sources()
    {
        var laserWurm = Prefab<ContactDamage>(GameAssetPathsBetter.RoR2_DLC4.GildedWurmLaserBody_prefab);
        var orbWurm = Prefab<ContactDamage>(GameAssetPathsBetter.RoR2_DLC4.GildedWurmOrbBody_prefab);
        var malachite = Prefab<ProjectileDamage>(GameAssetPathsBetter.RoR2_DLC4.MalachiteEnergyProjectile_prefab);
        var swipe = Prefab<ProjectileDamage>(GameAssetPathsBetter.RoR2_DLC4_ReaperBoss.ReaperBossAssailSlashProjectile_prefab);
        var swipeRight = Prefab<ProjectileDamage>(GameAssetPathsBetter.RoR2_DLC4_ReaperBoss.ReaperBossAssailSlashProjectileRightVariant_prefab);
        var swipePhase2 = Prefab<ProjectileDamage>(GameAssetPathsBetter.RoR2_DLC4.ReaperBossAssailSlashMalachiteProjectile_prefab);
        var swipeRightPhase2 = Prefab<ProjectileDamage>(GameAssetPathsBetter.RoR2_DLC4.ReaperBossAssailSlashMalachiteProjectileRightVariant_prefab);
        var tornado = Prefab<ProjectileDamage>(GameAssetPathsBetter.RoR2_DLC4_ReaperBoss.SoulStormRecastBossProjectile_prefab);
        var bramble = Prefab<ProjectileDamage>(GameAssetPathsBetter.RoR2_DLC4_ReaperBoss.BrambleStormSpikeProjectileGround_prefab);

        Assert.Equal(DamageSource.Primary, laserWurm.GetComponent<ContactDamage>().damageType.damageSource);
        Assert.Equal(DamageSource.Primary, orbWurm.GetComponent<ContactDamage>().damageType.damageSource);
        // The malachite projectile gets SkillMask, unlike the single skill slot the other prefabs
        // get.
        Assert.Equal(DamageSource.SkillMask, malachite.GetComponent<ProjectileDamage>().damageType.damageSource);
        foreach (var primary in new[] { swipe, swipeRight, swipePhase2, swipeRightPhase2 })
            Assert.Equal(DamageSource.Primary, primary.GetComponent<ProjectileDamage>().damageType.damageSource);
        Assert.Equal(DamageSource.Special, tornado.GetComponent<ProjectileDamage>().damageType.damageSource);
        Assert.Equal(DamageSource.Secondary, bramble.GetComponent<ProjectileDamage>().damageType.damageSource);
    }

    [Fact]
    public void The_poly_lemurian_families_swap_once_both_have_loaded()
    {
        var primary = new SkillFamily { variants = new[] { new SkillFamily.Variant { skillName = "Bite" } } };
        var secondary = new SkillFamily { variants = new[] { new SkillFamily.Variant { skillName = "Fireball" } } };

        // The secondary family loads first here; the example shows the other order.
        Assets.Register(GameAssetPathsBetter.RoR2_DLC4_ShrineCompulsion.PolyLemurianSecondaryBody_asset, secondary);
        // With only one family loaded, nothing has been swapped yet.
        Assert.Equal("Fireball", secondary.variants[0].skillName);
        Assets.Register(GameAssetPathsBetter.RoR2_DLC4_ShrineCompulsion.PolyLemurianPrimaryFamily_asset, primary);

        // Once the second family loads, the two families have traded their variants.
        Assert.Equal("Fireball", primary.variants[0].skillName);
        Assert.Equal("Bite", secondary.variants[0].skillName);
    }
}
