/*
 * Rewrites attacks fired by equipment, and optionally by aspect effects, so that their damage type
 * carries DamageSource.Equipment. Setup registers IL hooks that find the call that fires the
 * attack in each target and insert a delegate call just before it. That call takes the attack off
 * the stack, sets its source and puts it back. MissileUtils.FireMissile also fires missiles from
 * other sources, so a static flag is raised only during EquipmentSlot.FireMissile; while it is up,
 * a prefix tags the proc chain mask, and the IL hook changes only projectiles whose mask carries
 * that tag. Aspect fire trails are added to a set as bodies update them and removed when disabled,
 * and the trail damage hook checks that set.
 */
using System;
using System.Collections.Generic;
using EntityStates.GoldGat;
using EntityStates.QuestVolatileBattery;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.HookGen;
using Mono.Cecil.Cil;
using R2API;
using RoR2;
using RoR2.Orbs;
using RoR2.Projectile;

namespace DamageSourceForEquipment
{
    /// <summary>
    /// Damage dealt by equipment, and by aspects' passive effects while the config option is on,
    /// carries DamageSource.Equipment.
    /// </summary>
    [MonoDetourTargets(typeof(GoldGatFire))]
    [MonoDetourTargets(typeof(CountDown))]
    [MonoDetourTargets(typeof(LightningStrikeOrb))]
    [MonoDetourTargets(typeof(EquipmentSlot))]
    [MonoDetourTargets(typeof(MissileUtils))]
    [MonoDetourTargets(typeof(FireballVehicle))]
    [MonoDetourTargets(typeof(CharacterBody))]
    [MonoDetourTargets(typeof(DamageTrail))]
    [MonoDetourTargets(typeof(AffixAurelioniteBehavior))]
    internal static class Main
    {
        /// <summary>
        /// Marks, on the proc chain mask that MissileUtils.FireMissile takes, a missile fired by the
        /// missile equipment, so that missiles from other sources keep their own source.
        /// </summary>
        internal static ModdedProcType AddEquipmentDamageSource;

        /// <summary>
        /// Raised by the EquipmentSlot.FireMissile prefix and cleared by its postfix, so it is true
        /// only while an equipment missile is being fired.
        /// </summary>
        private static bool _firingEquipmentMissile;
        /// <summary>
        /// Holds the trails that bodies reported as their fireTrail; disabling a trail removes it,
        /// so a trail that is enabled again counts only after the next UpdateFireTrail.
        /// </summary>
        private static readonly HashSet<DamageTrail> _aspectFireTrails = new();

        [MonoDetourHookInitialize]
        static void Setup()
        {
            // For BulletAttack and BlastAttack, Fire is called on the attack itself, so the attack
            // is the value on top of the stack right before the call, and the delegate can take it
            // and return it.
            Mdh.EntityStates.GoldGat.GoldGatFire.FireBullet.ILHook(info => SetSourceOnFired<BulletAttack, BulletAttack>(info, "Fire", SetEquipmentSource));
            Mdh.EntityStates.QuestVolatileBattery.CountDown.Detonate.ILHook(info => SetSourceOnFired<BlastAttack, BlastAttack>(info, "Fire", SetEquipmentSource));
            Mdh.RoR2.Orbs.LightningStrikeOrb.OnArrival.ILHook(info => SetSourceOnFired<BlastAttack, BlastAttack>(info, "Fire", SetEquipmentSource));
            Mdh.RoR2.FireballVehicle.DetonateServer.ILHook(info => SetSourceOnFired<BlastAttack, BlastAttack>(info, "Fire", SetEquipmentSource));
            // FireProjectile takes the FireProjectileInfo as its last argument, so the returned
            // info replaces that argument before the call.
            Mdh.RoR2.EquipmentSlot.FireMolotov.ILHook(info => SetSourceOnFired<ProjectileManager, FireProjectileInfo>(info, "FireProjectile", SetEquipmentSource));
            Mdh.RoR2.EquipmentSlot.FireVendingMachine.ILHook(info => SetSourceOnFired<ProjectileManager, FireProjectileInfo>(info, "FireProjectile", SetEquipmentSource));
            Mdh.RoR2.EquipmentSlot._FireSaw_g__FireSingleSaw_107_0.ILHook(info => SetSourceOnFired<ProjectileManager, FireProjectileInfo>(info, "FireProjectile", SetEquipmentSource));

            Mdh.RoR2.EquipmentSlot.FireMissile.Prefix(self => _firingEquipmentMissile = true);
            Mdh.RoR2.EquipmentSlot.FireMissile.Postfix(self => _firingEquipmentMissile = false);
            Mdh.RoR2.MissileUtils.FireMissile_UnityEngine_Vector3_RoR2_CharacterBody_RoR2_ProcChainMask_UnityEngine_GameObject_System_Single_System_Boolean_UnityEngine_GameObject_RoR2_DamageColorIndex_UnityEngine_Vector3_System_Single_System_Boolean.Prefix(MissileUtils_FireMissile);
            // The prefix above runs before this body, so the tag is already on the mask when the
            // FireProjectileInfo built here is checked; missiles fired outside
            // EquipmentSlot.FireMissile carry no tag and keep their source.
            Mdh.RoR2.MissileUtils.FireMissile_UnityEngine_Vector3_RoR2_CharacterBody_RoR2_ProcChainMask_UnityEngine_GameObject_System_Single_System_Boolean_UnityEngine_GameObject_RoR2_DamageColorIndex_UnityEngine_Vector3_System_Single_System_Boolean.ILHook(info =>
                SetSourceOnFired<ProjectileManager, FireProjectileInfo>(info, "FireProjectile", static fireProjectileInfo =>
                    fireProjectileInfo.procChainMask.HasModdedProc(AddEquipmentDamageSource) ? SetEquipmentSource(fireProjectileInfo) : fireProjectileInfo));

            // The option requires a restart: aspect hooks are set up only when it is on now.
            if (!ConfigOptions.AspectDamageIsEquipment.Value)
                return;

            // Runs after each fire trail update; the set ignores a trail that is already in it.
            Mdh.RoR2.CharacterBody.UpdateFireTrail.Postfix(CharacterBody_UpdateFireTrail);
            Mdh.RoR2.DamageTrail.OnDisable.Postfix(self => _aspectFireTrails.Remove(self));
            Mdh.RoR2.DamageTrail.DoDamage.ILHook(DamageTrail_DoDamage);
            Mdh.RoR2.CharacterBody.UpdateAffixPoison.ILHook(info => SetSourceOnFired<ProjectileManager, FireProjectileInfo>(info, "FireProjectile", SetEquipmentSource));
            Mdh.RoR2.AffixAurelioniteBehavior.FireAurelioniteAttack.ILHook(info => SetSourceOnFired<BlastAttack, BlastAttack>(info, "Fire", SetEquipmentSource));
        }

        private static void MissileUtils_FireMissile(ref UnityEngine.Vector3 position, ref CharacterBody attackerBody, ref ProcChainMask procChainMask, ref UnityEngine.GameObject victim, ref float missileDamage, ref bool isCrit, ref UnityEngine.GameObject projectilePrefab, ref DamageColorIndex damageColorIndex, ref UnityEngine.Vector3 initialDirection, ref float force, ref bool addMissileProc)
        {
            if (_firingEquipmentMissile)
                procChainMask.AddModdedProc(AddEquipmentDamageSource);
        }

        /// <summary>
        /// Only the trail that the burning aspect gives a body deals aspect damage.
        /// </summary>
        private static void CharacterBody_UpdateFireTrail(CharacterBody self)
        {
            if (self.fireTrail != null)
                _aspectFireTrails.Add(self.fireTrail);
        }

        private static void DamageTrail_DoDamage(ILManipulationInfo info)
        {
            ILWeaver w = new(info);

            // Throws if no BlastAttack.Fire call is matched, so the hook fails instead of leaving
            // trail damage unchanged. Ldarg_0 pushes the trail on top of the attack, so the
            // delegate receives both and leaves only the attack for Fire.
            w.MatchRelaxed(
                x => x.MatchCallOrCallvirt<BlastAttack>("Fire") && w.SetCurrentTo(x)
            ).ThrowIfFailure()
            .InsertBeforeCurrent(
                w.Create(OpCodes.Ldarg_0),
                w.CreateDelegateCall<Func<BlastAttack, DamageTrail, BlastAttack>>(static (blastAttack, damageTrail) =>
                    _aspectFireTrails.Contains(damageTrail) ? SetEquipmentSource(blastAttack) : blastAttack)
            );
        }

        /// <summary>
        /// Passes the attack that the target hands to its one call of <paramref name="methodName"/>
        /// (the call's last argument, or the attack the call is made on) through <paramref name="set"/> first.
        /// </summary>
        private static void SetSourceOnFired<TCalled, TAttack>(ILManipulationInfo info, string methodName, Func<TAttack, TAttack> set)
        {
            ILWeaver w = new(info);

            w.MatchRelaxed(
                x => x.MatchCallOrCallvirt<TCalled>(methodName) && w.SetCurrentTo(x)
            ).ThrowIfFailure()
            .InsertBeforeCurrent(w.CreateDelegateCall(set));
        }

        private static BulletAttack SetEquipmentSource(BulletAttack bulletAttack)
        {
            // The attack is edited and then returned, because the inserted call must leave a value
            // on the stack for Fire to consume.
            bulletAttack.damageType.damageSource = DamageSource.Equipment;
            return bulletAttack;
        }

        private static BlastAttack SetEquipmentSource(BlastAttack blastAttack)
        {
            blastAttack.damageType.damageSource = DamageSource.Equipment;
            return blastAttack;
        }

        private static FireProjectileInfo SetEquipmentSource(FireProjectileInfo fireProjectileInfo)
        {
            // An attack with no override starts from DamageTypeCombo.Generic, so a null override
            // becomes Generic with the Equipment source, while an existing override keeps its
            // other fields and only its source changes.
            DamageTypeCombo damageType = fireProjectileInfo.damageTypeOverride ?? DamageTypeCombo.Generic;
            damageType.damageSource = DamageSource.Equipment;
            fireProjectileInfo.damageTypeOverride = damageType;
            return fireProjectileInfo;
        }
    }
}
