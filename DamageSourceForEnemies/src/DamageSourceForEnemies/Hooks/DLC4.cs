/*
 * Tags the attacks of DLC4 enemies with a DamageSource skill slot by patching their entity states
 * and prefabs. Each nested class lists the state types it hooks in MonoDetourTargets, and its
 * MonoDetourHookInitialize Setup registers three kinds of edit. Prefix or postfix hooks set
 * damageType.damageSource on an attack object the state holds. IL hooks pass the method body to
 * ILHelpers to rewrite blast attacks, projectile launches or DamageInfo fields. Addressables loads
 * edit a prefab component when they complete. Only PolymorphGreenLemurian keeps mutable state,
 * filled by two load callbacks that may finish in either order.
 */
using BepInEx.Configuration;
using EntityStates;
using EntityStates.BigMush;
using EntityStates.ChampRushReaper;
using EntityStates.Lynx2Monster;
using EntityStates.LynxAmbusher;
using EntityStates.LynxGhostTurret;
using EntityStates.Mimic;
using EntityStates.Mimic.Devour;
using EntityStates.Mimic.Monster;
using EntityStates.MiniLynx;
using EntityStates.SpiritMonster;
using EntityStates.Swift;
using EntityStates.Totem;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using MonoMod.Cil;
using RoR2;
using RoR2.ContentManagement;
using RoR2.Items;
using RoR2.Skills;
using RoR2BepInExPack;
using System;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace DamageSourceForEnemies.Hooks;

/// <summary>
/// A plain container: each nested class is hooked on its own, through its own attributes and Setup,
/// and shares nothing with its siblings.
/// </summary>
static class DLC4
{
    /// <summary>
    /// BigMush states: Proliferate attacks become Primary, while Regrowth and SporeCoat attacks
    /// become Utility. The attributes name the types whose generated Mdh hook helpers Setup calls,
    /// so a new hooked type needs its own attribute here.
    /// </summary>
    [MonoDetourTargets(typeof(Proliferate))]
    [MonoDetourTargets(typeof(Regrowth))]
    [MonoDetourTargets(typeof(SporeCoat))]
    static class Shruum
    {
        [MonoDetourHookInitialize]
        static void Setup()
        {
            // An IL hook for the blast attack built inside the method body, where no field is
            // reachable from a prefix.
            Mdh.EntityStates.BigMush.Proliferate.FireBlastAttack.ILHook(Proliferate_FireBlastAttack);
            // A prefix edits _smashAttack just before the original method runs, so the edit
            // applies to whatever attack object the field holds at that moment.
            Mdh.EntityStates.BigMush.Proliferate.FireHeadSmashMeleeAttack.Prefix(Proliferate_FireHeadSmashMeleeAttack);
            Mdh.EntityStates.BigMush.Proliferate.FireMushProjectile.ILHook(Proliferate_FireMushProjectile);

            Mdh.EntityStates.BigMush.Regrowth.FireBlastAttack.ILHook(Regrowth_FireBlastAttack);
            Mdh.EntityStates.BigMush.Regrowth.FireJumpAttack.Prefix(Regrowth_FireJumpAttack);
            Mdh.EntityStates.BigMush.Regrowth.FireLandingBlastAttack.Prefix(Regrowth_FireLandingBlastAttack);
            Mdh.EntityStates.BigMush.Regrowth.FireMushrumProjectiles.ILHook(Regrowth_FireMushrumProjectiles);

            Mdh.EntityStates.BigMush.SporeCoat.FireBlastAttack.ILHook(SporeCoat_FireBlastAttack);
        }

        private static void SporeCoat_FireBlastAttack(ILManipulationInfo info)
        {
            // SporeCoat's blast is the only SporeCoat attack hooked, and it is tagged Utility like
            // the Regrowth attacks.
            ILHelpers.BlastAttacks.OverrideBlastAttackDamageSource(DamageSource.Utility, info);
        }

        private static void Regrowth_FireMushrumProjectiles(ILManipulationInfo info)
        {
            // The mushrum projectiles get Utility only where the launch call carries a null
            // source; a launch that already has a source is left as is.
            ILHelpers.Projectiles.ReplaceNullDamageSourceInFireProjectile(DamageSource.Utility, info);
        }

        private static void Regrowth_FireLandingBlastAttack(Regrowth self)
        {
            // A null field leaves nothing to tag, and returning lets the original method run
            // unchanged instead of throwing inside the prefix.
            if (self._landingBlastAttack == null) return;
            self._landingBlastAttack.damageType.damageSource = DamageSource.Utility;
        }

        private static void Regrowth_FireJumpAttack(Regrowth self)
        {
            // Same guard-then-tag pattern as the landing blast, applied to the separate jump
            // attack field.
            if (self._jumpAttack == null) return;
            self._jumpAttack.damageType.damageSource = DamageSource.Utility;
        }

        private static void Regrowth_FireBlastAttack(ILManipulationInfo info)
        {
            ILHelpers.BlastAttacks.OverrideBlastAttackDamageSource(DamageSource.Utility, info);
        }

        private static void Proliferate_FireMushProjectile(ILManipulationInfo info)
        {
            // Proliferate's launched mush gets Primary, matching its blast and head smash, but
            // only where the launch has no source yet.
            ILHelpers.Projectiles.ReplaceNullDamageSourceInFireProjectile(DamageSource.Primary, info);
        }

        private static void Proliferate_FireHeadSmashMeleeAttack(Proliferate self)
        {
            // Null check for the same reason as in the Regrowth prefixes.
            if (self._smashAttack == null) return;
            self._smashAttack.damageType.damageSource = DamageSource.Primary;
        }

        private static void Proliferate_FireBlastAttack(ILManipulationInfo info)
        {
            ILHelpers.BlastAttacks.OverrideBlastAttackDamageSource(DamageSource.Primary, info);
        }
    }

    [MonoDetourTargets]
    static class GildedWurms
    {
        /// <summary>
        /// The Addressable key for the laser wurm body prefab, built once and used by the load in
        /// Setup.
        /// </summary>
        static readonly AssetReferenceT<GameObject> _laserGildedWurmBody = new(GameAssetPathsBetter.RoR2_DLC4.GildedWurmLaserBody_prefab);

        static readonly AssetReferenceT<GameObject> _orbGildedWurmBody = new(GameAssetPathsBetter.RoR2_DLC4.GildedWurmOrbBody_prefab);

        [MonoDetourHookInitialize]
        static void Setup()
        {
            // The option is read only when Setup runs. The callbacks do not check it again, so
            // changing it later neither adds nor removes the prefab edits.
            if (ConfigOptions.WormContactDamageSources.Value)
            {
                var laserWurmLoadHandle = AssetAsyncReferenceManager<GameObject>
                    .LoadAsset(_laserGildedWurmBody);
                // Runs when the load finishes. The edit goes on the loaded prefab's ContactDamage,
                // not on a spawned body, so every body instantiated from the prefab afterwards
                // copies the Primary source.
                laserWurmLoadHandle.Completed += (handle) =>
                {
                    var laserWurm = handle.Result;
                    var contactDamage = laserWurm.GetComponent<ContactDamage>();
                    contactDamage.damageType.damageSource = DamageSource.Primary;
                };

                var orbWurmLoadHandle = AssetAsyncReferenceManager<GameObject>
                    .LoadAsset(_orbGildedWurmBody);
                // The same edit for the orb variant. The two loads are independent and may
                // complete in either order.
                orbWurmLoadHandle.Completed += (handle) =>
                {
                    var orbWurm = handle.Result;
                    var contactDamage = orbWurm.GetComponent<ContactDamage>();
                    contactDamage.damageType.damageSource = DamageSource.Primary;
                };
            }
        }
    }

    /// <summary>
    /// Mimic states: both the devoured body's damage and the lick attack are tagged Primary.
    /// </summary>
    [MonoDetourTargets(typeof(DevouredBody))]
    [MonoDetourTargets(typeof(Lick))]
    static class Mimic
    {
        [MonoDetourHookInitialize]
        static void Setup()
        {
            Mdh.EntityStates.Mimic.Devour.DevouredBody.FixedUpdate.ILHook(DevouredBody_FixedUpdate);

            // The postfix receives the overlapAttack by ref and runs after the state's own
            // AuthorityModifyOverlapAttack, so that method cannot overwrite the Primary source
            // written here.
            Mdh.EntityStates.Mimic.Monster.Lick.AuthorityModifyOverlapAttack.Postfix(Lick_AuthorityModifyOverlapAttack);
        }

        private static void Lick_AuthorityModifyOverlapAttack(Lick self, ref OverlapAttack overlapAttack)
        {
            overlapAttack.damageType.damageSource = DamageSource.Primary;
        }

        static void DevouredBody_FixedUpdate(ILManipulationInfo info)
        {
            var w = new ILWeaver(info);

            // Finds the IL of a DamageInfo object initializer. The new instance stays on the stack
            // and is dup'ed before each field store: here inflictor is set from this.gameObject,
            // followed by the dup for the next field. The last predicate also moves the weaver's
            // current instruction to that final dup. ThrowIfFailure makes a missing match fail the
            // hook setup instead of leaving the method unpatched without notice.
            w.MatchRelaxed(
                x => x.MatchDup(),
                x => x.MatchLdarg(0),
                x => x.MatchCallOrCallvirt<EntityState>("get_gameObject"),
                x => x.MatchStfld<DamageInfo>("inflictor"),
                x => x.MatchDup() && w.SetCurrentTo(x) // Set cursor is last
            )
            .ThrowIfFailure()
            .InsertAfterCurrent(
                // Add call to our delegate.
                w.CreateDelegateCall<Func<DamageInfo, DamageInfo>>((damageInfo) =>
                {
                    // The delegate consumes the duplicated DamageInfo reference and returns it, so
                    // the stack again holds a copy for the next field store. DamageInfo is a
                    // class, so the source set here lands on the object under construction.
                    damageInfo.damageType.damageSource = DamageSource.Primary;
                    return damageInfo;
                })
            );
        }
    }

    [MonoDetourTargets]
    static class PolymorphGreenLemurian
    {
        /// <summary>
        /// The primary family asset of the polymorphed lemurian, paired with the secondary one
        /// below.
        /// </summary>
        static readonly AssetReferenceT<SkillFamily> _polymorphLemurianPrimarySkillFamily = new(GameAssetPathsBetter.RoR2_DLC4_ShrineCompulsion.PolyLemurianPrimaryFamily_asset);
        /// <summary>
        /// Set by the primary load callback, and null until that load completes.
        /// </summary>
        static SkillFamily _primarySkillFamily = null;

        static readonly AssetReferenceT<SkillFamily> _polymorphLemurianSecondarySkillFamily = new(GameAssetPathsBetter.RoR2_DLC4_ShrineCompulsion.PolyLemurianSecondaryBody_asset);
        /// <summary>
        /// Set by the secondary load callback, and null until that load completes.
        /// </summary>
        static SkillFamily _secondarySkillFamily = null;

        [MonoDetourHookInitialize]
        static void Setup()
        {
            var primarySkillFamilyLoadHandle = AssetAsyncReferenceManager<SkillFamily>
                .LoadAsset(_polymorphLemurianPrimarySkillFamily);
            primarySkillFamilyLoadHandle.Completed += (handle) =>
            {
                _primarySkillFamily = handle.Result;
                // Both callbacks store their own result before calling this, so whichever runs
                // second finds both fields set and performs the swap.
                OnBothSkillFamiliesLoaded();
            };

            var secondarySkillFamilyLoadHandle = AssetAsyncReferenceManager<SkillFamily>
                .LoadAsset(_polymorphLemurianSecondarySkillFamily);
            secondarySkillFamilyLoadHandle.Completed += (handle) =>
            {
                _secondarySkillFamily = handle.Result;
                OnBothSkillFamiliesLoaded();
            };
        }

        /// <summary>
        /// Returns until both families are loaded, then exchanges their variants arrays in a single
        /// tuple assignment. Both right-hand values are read before either field is written, so the
        /// primary family ends up with the former secondary variants and the secondary family with
        /// the former primary ones.
        /// </summary>
        static void OnBothSkillFamiliesLoaded()
        {
            if (_primarySkillFamily == null || _secondarySkillFamily == null) return;
            (_secondarySkillFamily.variants, _primarySkillFamily.variants) = (_primarySkillFamily.variants, _secondarySkillFamily.variants);
        }
    }

    [MonoDetourTargets(typeof(ProvidenceController))]
    static class Providence
    {
        /// <summary>
        /// The Malachite energy projectile prefab, edited at the component level because no launch
        /// method is hooked for it.
        /// </summary>
        static readonly AssetReferenceT<GameObject> _malachiteEnergyProjectile = new(GameAssetPathsBetter.RoR2_DLC4.MalachiteEnergyProjectile_prefab);

        [MonoDetourHookInitialize]
        static void Setup()
        {
            var malachiteEnergyProjectileLoadHandle = AssetAsyncReferenceManager<GameObject>
                            .LoadAsset(_malachiteEnergyProjectile);
            malachiteEnergyProjectileLoadHandle.Completed += (handle) =>
            {
                var malachiteEnergyProjectile = handle.Result;
                // Uses DamageSource.SkillMask rather than a single slot, written into the prefab's
                // damage component through the shared helper.
                OtherHelpers.SetProjectileDamageComponentDamageSource(malachiteEnergyProjectile, DamageSource.SkillMask);
            };
        }
    }

    [MonoDetourTargets(typeof(FlyingToDive))]
    [MonoDetourTargets(typeof(Stuck))]
    static class Swift
    {
        [MonoDetourHookInitialize]
        static void Setup()
        {
            // The slam's blast attack is rewritten inside ExecuteSlamEffect, and the grab attack
            // is tagged after OnEnter. Both become Primary.
            Mdh.EntityStates.Swift.FlyingToDive.ExecuteSlamEffect.ILHook(FlyingToDive_ExecuteSlamEffect);
            Mdh.EntityStates.Swift.FlyingToDive.OnEnter.Postfix(FlyingToDive_OnEnter);

            // Stuck builds a DamageInfo in OnEnter, and the helper overrides its source with
            // Primary.
            Mdh.EntityStates.Swift.Stuck.OnEnter.ILHook(Swift_Stuck);
        }

        private static void Swift_Stuck(ILManipulationInfo info)
        {
            ILHelpers.OverrideDamageInfoDamageSource(DamageSource.Primary, info);
        }

        private static void FlyingToDive_OnEnter(FlyingToDive self)
        {
            // As a postfix, this sees grabOverlapAttack as OnEnter left it. A null field means
            // there is no grab attack, and it is skipped.
            if (self.grabOverlapAttack == null) return;
            self.grabOverlapAttack.damageType.damageSource = DamageSource.Primary;
        }

        private static void FlyingToDive_ExecuteSlamEffect(ILManipulationInfo info)
        {
            ILHelpers.BlastAttacks.OverrideBlastAttackDamageSource(DamageSource.Primary, info);
        }
    }

    /// <summary>
    /// A grouping class with no attributes of its own. Each nested class declares the state types
    /// it hooks.
    /// </summary>
    static class Lynxes
    {
        [MonoDetourTargets(typeof(TwoSwipes))]
        [MonoDetourTargets(typeof(FrenziedUpsetPoundSlamState))]
        static class LynxBerserker
        {
            [MonoDetourHookInitialize]
            static void Setup()
            {
                Mdh.EntityStates.Lynx2Monster.FrenziedUpsetPoundSlamState.DetonateAuthority.ILHook(FrenziedUpsetPoundSlamState_DetonateAuthority);

                Mdh.EntityStates.Lynx2Monster.TwoSwipes.HandleSlash.Prefix(TwoSwipes_HandleSlash);
            }

            /// <summary>
            /// The ref parameters mirror the hooked method's parameters, as the generated Prefix
            /// delegate requires. They are not read or changed.
            /// </summary>
            private static void TwoSwipes_HandleSlash(TwoSwipes self, ref string animatorParamName, ref string muzzleName, ref string hitBoxGroupName)
            {
                if (self.attack == null) return;
                self.attack.damageType.damageSource = DamageSource.Primary;
            }

            private static void FrenziedUpsetPoundSlamState_DetonateAuthority(ILManipulationInfo info)
            {
                // The frenzied pound slam is Secondary, while the two swipes are Primary.
                ILHelpers.BlastAttacks.OverrideBlastAttackDamageSource(DamageSource.Secondary, info);
            }
        }

        [MonoDetourTargets(typeof(SpearStrike))]
        [MonoDetourTargets(typeof(SpearStrikeStationary))]
        [MonoDetourTargets(typeof(HunterHurlThrow))]
        static class LynxAmbusher
        {
            [MonoDetourHookInitialize]
            static void Setup()
            {
                Mdh.EntityStates.LynxAmbusher.SpearStrike.FireSpearStrike.Prefix(SpearStrike_FireSpearStrike);
                // SpearStrike and SpearStrikeStationary are separate types, so each
                // FireSpearStrike gets its own prefix. The bodies are identical.
                Mdh.EntityStates.LynxAmbusher.SpearStrikeStationary.FireSpearStrike.Prefix(SpearStrikeStationary_FireSpearStrike);

                Mdh.EntityStates.LynxAmbusher.HunterHurlThrow.FixedUpdate.ILHook(HunterHurlThrow_FixedUpdate);
            }

            private static void HunterHurlThrow_FixedUpdate(ILManipulationInfo info)
            {
                // Adds GenericSecondary to the FireProjectileInfo launched from FixedUpdate,
                // instead of replacing a null source as the AssailState and RingOfFire hooks do.
                ILHelpers.Projectiles.AddDamageTypeComboToFireProjectileInfo(DamageTypeCombo.GenericSecondary, info);
            }

            private static void SpearStrikeStationary_FireSpearStrike(SpearStrikeStationary self)
            {
                if (self.attack == null) return;
                self.attack.damageType.damageSource = DamageSource.Primary;
            }

            private static void SpearStrike_FireSpearStrike(SpearStrike self)
            {
                if (self.attack == null) return;
                self.attack.damageType.damageSource = DamageSource.Primary;
            }
        }

        [MonoDetourTargets(typeof(GhostArrow))]
        static class LynxGhostTurret
        {
            [MonoDetourHookInitialize]
            static void Setup()
            {
                Mdh.EntityStates.LynxGhostTurret.GhostArrow.FixedUpdate.ILHook(GhostArrow_FixedUpdate);
            }

            private static void GhostArrow_FixedUpdate(ILManipulationInfo info)
            {
                // The ghost turret's arrow launch gets the GenericPrimary combo through the same
                // helper HunterHurlThrow uses.
                ILHelpers.Projectiles.AddDamageTypeComboToFireProjectileInfo(DamageTypeCombo.GenericPrimary, info);
            }
        }

        [MonoDetourTargets(typeof(Nibble))]
        static class LynxPup
        {
            [MonoDetourHookInitialize]
            static void Setup()
            {
                Mdh.EntityStates.MiniLynx.Nibble.AuthorityModifyOverlapAttack.Postfix(Nibble_AuthorityModifyOverlapAttack);
            }

            private static void Nibble_AuthorityModifyOverlapAttack(Nibble self, ref OverlapAttack overlapAttack)
            {
                // A postfix on the ref overlapAttack, following the same pattern as the mimic's
                // Lick.
                overlapAttack.damageType.damageSource = DamageSource.Primary;
            }
        }

        [MonoDetourTargets(typeof(RingOfFire))]
        static class Spirit
        {
            [MonoDetourHookInitialize]
            static void Setup()
            {
                Mdh.EntityStates.SpiritMonster.RingOfFire.FireProjectile.ILHook(RingOfFire_FireProjectile);
            }

            private static void RingOfFire_FireProjectile(ILManipulationInfo info)
            {
                // The ring of fire projectiles get Primary only where the launch call has a null
                // source.
                ILHelpers.Projectiles.ReplaceNullDamageSourceInFireProjectile(DamageSource.Primary, info);
            }
        }

        [MonoDetourTargets(typeof(GroundPound))]
        [MonoDetourTargets(typeof(SacrificeSuccess))]
        [MonoDetourTargets(typeof(SoulBlast))]
        static class Totem
        {
            [MonoDetourHookInitialize]
            static void Setup()
            {
                // GroundPound has two damage paths: the landing AOE projectile is rewritten by IL,
                // and the _attack object is tagged in a prefix on OnHitGround. Both end up as
                // Primary.
                Mdh.EntityStates.Totem.GroundPound.FireLandingAOEAttackServer.ILHook(GroundPound_FireLandingAOEAttackServer);
                Mdh.EntityStates.Totem.GroundPound.OnHitGround.Prefix(GroundPound_OnHitGround);

                Mdh.EntityStates.Totem.SacrificeSuccess.FireProjectilesAuthority.ILHook(SacrificeSuccess_FireProjectilesAuthority);

                Mdh.EntityStates.Totem.SoulBlast.FixedUpdate.ILHook(SoulBlast_FixedUpdate);
            }

            private static void SoulBlast_FixedUpdate(ILManipulationInfo info)
            {
                // SoulBlast's launch carries no damage type, so this helper supplies
                // GenericUtility for it.
                ILHelpers.Projectiles.OverrideFireProjectileWithoutDamageType(DamageTypeCombo.GenericUtility, info);
            }

            private static void SacrificeSuccess_FireProjectilesAuthority(ILManipulationInfo info)
            {
                // The projectiles fired after a successful sacrifice count as Secondary.
                ILHelpers.Projectiles.AddDamageTypeComboToFireProjectileInfo(DamageTypeCombo.GenericSecondary, info);
            }

            private static void GroundPound_OnHitGround(GroundPound self)
            {
                // Null guard so the prefix leaves OnHitGround untouched when no attack object is
                // set.
                if (self._attack == null) return;
                self._attack.damageType.damageSource = DamageSource.Primary;
            }

            private static void GroundPound_FireLandingAOEAttackServer(ILManipulationInfo info)
            {
                // Uses the same helper as SoulBlast, but the landing AOE gets GenericPrimary.
                ILHelpers.Projectiles.OverrideFireProjectileWithoutDamageType(DamageTypeCombo.GenericPrimary, info);
            }
        }
    }

    /// <summary>
    /// A grouping class for the harvester's hooks. Phase1 holds all of them, including the prefab
    /// edits for the Malachite projectiles.
    /// </summary>
    static class AnimaHarvester
    {
        [MonoDetourTargets(typeof(AssailState))]
        [MonoDetourTargets(typeof(FireBrambles))]
        [MonoDetourTargets(typeof(Reap2))]
        [MonoDetourTargets(typeof(Haunt4CastEnter))]
        static class Phase1
        {
            /// <summary>
            /// The assail slash comes in left and right variants, plus a Malachite version of each.
            /// Setup tags all four prefabs Primary.
            /// </summary>
            static readonly AssetReferenceT<GameObject> _swipeProjectileLeft = new(GameAssetPathsBetter.RoR2_DLC4_ReaperBoss.ReaperBossAssailSlashProjectile_prefab);

            static readonly AssetReferenceT<GameObject> _swipeProjectileRight = new(GameAssetPathsBetter.RoR2_DLC4_ReaperBoss.ReaperBossAssailSlashProjectileRightVariant_prefab);

            static readonly AssetReferenceT<GameObject> _swipeProjectileLeftPhase2 = new(GameAssetPathsBetter.RoR2_DLC4.ReaperBossAssailSlashMalachiteProjectile_prefab);

            static readonly AssetReferenceT<GameObject> _swipeProjectileRightPhase2 = new(GameAssetPathsBetter.RoR2_DLC4.ReaperBossAssailSlashMalachiteProjectileRightVariant_prefab);

            /// <summary>
            /// The soul storm recast projectile is tagged Special, matching the GenericSpecial
            /// combo added in Haunt4CastEnter.
            /// </summary>
            static readonly AssetReferenceT<GameObject> _tornadoRecastProjectile = new(GameAssetPathsBetter.RoR2_DLC4_ReaperBoss.SoulStormRecastBossProjectile_prefab);

            /// <summary>
            /// The bramble storm ground spikes are tagged Secondary, matching the GenericSecondary
            /// combo added in FireBrambles.
            /// </summary>
            static readonly AssetReferenceT<GameObject> _brambleStormGroundProjectile = new(GameAssetPathsBetter.RoR2_DLC4_ReaperBoss.BrambleStormSpikeProjectileGround_prefab);

            [MonoDetourHookInitialize]
            static void Setup()
            {
                // Assail has a melee slash and swipe projectiles. The prefix tags the swing, the
                // IL hook fills a null source in the projectile launch, and the prefab edits below
                // cover the same projectiles at the component level.
                Mdh.EntityStates.ChampRushReaper.AssailState.FireMeleeSlash.Prefix(AssailState_FireMeleeSlash);
                Mdh.EntityStates.ChampRushReaper.AssailState.FireSwipeProjectileAuthority.ILHook(AssailState_FireSwipeProjectileAuthority);

                Mdh.EntityStates.ChampRushReaper.FireBrambles.FireBrambleAuthority.ILHook(FireBrambles_FireBrambleAuthority);

                Mdh.EntityStates.ChampRushReaper.Reap2.FireReapOverlapAttack.Prefix(Reap2_FireReapOverlapAttack);

                Mdh.EntityStates.ChampRushReaper.Haunt4CastEnter.FixedUpdate.ILHook(Haunt4CastEnter_FixedUpdate);

                // The six loads below are independent. Each callback edits only its own prefab, so
                // their completion order does not matter.
                var swipeProjectileLeftLoadHandle = AssetAsyncReferenceManager<GameObject>
                    .LoadAsset(_swipeProjectileLeft);
                swipeProjectileLeftLoadHandle.Completed += (handle) =>
                {
                    var swipeProjectileLeft = handle.Result;
                    OtherHelpers.SetProjectileDamageComponentDamageSource(swipeProjectileLeft, DamageSource.Primary);
                };

                var swipeProjectileRightLoadHandle = AssetAsyncReferenceManager<GameObject>
                    .LoadAsset(_swipeProjectileRight);
                swipeProjectileRightLoadHandle.Completed += (handle) =>
                {
                    var swipeProjectileRight = handle.Result;
                    OtherHelpers.SetProjectileDamageComponentDamageSource(swipeProjectileRight, DamageSource.Primary);
                };

                var swipeProjectileLeftPhase2LoadHandle = AssetAsyncReferenceManager<GameObject>
                    .LoadAsset(_swipeProjectileLeftPhase2);
                swipeProjectileLeftPhase2LoadHandle.Completed += (handle) =>
                {
                    var swipeProjectileLeftPhase2 = handle.Result;
                    OtherHelpers.SetProjectileDamageComponentDamageSource(swipeProjectileLeftPhase2, DamageSource.Primary);
                };

                var swipeProjectileRightPhase2LoadHandle = AssetAsyncReferenceManager<GameObject>
                    .LoadAsset(_swipeProjectileRightPhase2);
                swipeProjectileRightPhase2LoadHandle.Completed += (handle) =>
                {
                    var swipeProjectileRightPhase2 = handle.Result;
                    OtherHelpers.SetProjectileDamageComponentDamageSource(swipeProjectileRightPhase2, DamageSource.Primary);
                };

                var tornadoRecastProjectileLoadHandle = AssetAsyncReferenceManager<GameObject>
                    .LoadAsset(_tornadoRecastProjectile);
                tornadoRecastProjectileLoadHandle.Completed += (handle) =>
                {
                    var tornadoRecastProjectile = handle.Result;
                    // Special is the one slot in this group not used by any hooked method other
                    // than Haunt4CastEnter.
                    OtherHelpers.SetProjectileDamageComponentDamageSource(tornadoRecastProjectile, DamageSource.Special);
                };

                var brambleStormGroundProjectileLoadHandle = AssetAsyncReferenceManager<GameObject>
                    .LoadAsset(_brambleStormGroundProjectile);
                brambleStormGroundProjectileLoadHandle.Completed += (handle) =>
                {
                    var brambleStormGroundProjectile = handle.Result;
                    OtherHelpers.SetProjectileDamageComponentDamageSource(brambleStormGroundProjectile, DamageSource.Secondary);
                };
            }

            private static void Haunt4CastEnter_FixedUpdate(ILManipulationInfo info)
            {
                // The FireProjectileInfo launched in FixedUpdate gets GenericSpecial, so the cast
                // and the recast prefab share a slot.
                ILHelpers.Projectiles.AddDamageTypeComboToFireProjectileInfo(DamageTypeCombo.GenericSpecial, info);
            }

            private static void Reap2_FireReapOverlapAttack(Reap2 self, ref string hitBoxGroupName)
            {
                if (self._swingAttack == null) return;
                // Reap2's swing is Utility, unlike Assail's swing, which is Primary.
                self._swingAttack.damageType.damageSource = DamageSource.Utility;
            }

            private static void FireBrambles_FireBrambleAuthority(ILManipulationInfo info)
            {
                // The bramble launch gets GenericSecondary, in line with the ground spike prefab
                // edit.
                ILHelpers.Projectiles.AddDamageTypeComboToFireProjectileInfo(DamageTypeCombo.GenericSecondary, info);
            }

            private static void AssailState_FireSwipeProjectileAuthority(ILManipulationInfo info)
            {
                // Only a null source is replaced, so a source already set on the launch stays as
                // it is.
                ILHelpers.Projectiles.ReplaceNullDamageSourceInFireProjectile(DamageSource.Primary, info);
            }

            /// <summary>
            /// The ref parameters only mirror the hooked method's signature and are not used.
            /// </summary>
            private static void AssailState_FireMeleeSlash(AssailState self, ref string hitBoxGroupName, ref string effectMuzzleName)
            {
                if (self._swingAttack == null) return;
                self._swingAttack.damageType.damageSource = DamageSource.Primary;
            }
        }
    }
}
