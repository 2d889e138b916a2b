using System;
using System.Linq;
using Mono.Cecil;
using MonoDetour.Cil;
using RoR2;
using RoR2.Projectile;

namespace DamageSourceForEnemies.Hooks
{
    /// <summary>
    /// IL manipulations that set the damage source, or the whole damage type, of what a hooked
    /// method fires. Each finds the one call that hands the attack on and edits the attack just
    /// before it, so a changed target fails the hook loudly rather than tagging nothing.
    /// </summary>
    internal static class ILHelpers
    {
        /// <summary>
        /// The DamageInfo that the target builds, as it is handed to the call that takes it, gets
        /// the source.
        /// </summary>
        internal static void OverrideDamageInfoDamageSource(DamageSource damageSource, ILManipulationInfo info)
        {
            BeforeCall(info, method => method.Parameters.Count > 0 && method.Parameters.Last().ParameterType.FullName == typeof(DamageInfo).FullName,
                (DamageInfo damageInfo) =>
                {
                    damageInfo.damageType.damageSource = damageSource;
                    return damageInfo;
                });
        }

        /// <summary>
        /// Weaves the delegate in just before the one call that matches, so that it takes the
        /// call's last argument (or the object it is made on) and gives back what the call gets.
        /// </summary>
        private static ILWeaver BeforeCall<T>(ILManipulationInfo info, Func<MethodReference, bool> isCall, Func<T, T> edit)
        {
            ILWeaver w = new(info);

            return w.MatchRelaxed(
                x => x.MatchCallOrCallvirt(out MethodReference method) && isCall(method) && w.SetCurrentTo(x)
            ).ThrowIfFailure()
            .InsertBeforeCurrent(w.CreateDelegateCall(edit));
        }

        internal static class BlastAttacks
        {
            /// <summary>
            /// The BlastAttack that the target fires gets the source, whatever source it had.
            /// </summary>
            internal static void OverrideBlastAttackDamageSource(DamageSource damageSource, ILManipulationInfo info)
            {
                BeforeCall(info, method => method.Name == nameof(BlastAttack.Fire) && method.DeclaringType.FullName == typeof(BlastAttack).FullName,
                    (BlastAttack blastAttack) =>
                    {
                        blastAttack.damageType.damageSource = damageSource;
                        return blastAttack;
                    });
            }
        }

        internal static class Projectiles
        {
            private static bool IsFireProjectile(MethodReference method) =>
                method.Name == nameof(ProjectileManager.FireProjectile) && method.DeclaringType.FullName == typeof(ProjectileManager).FullName;

            private static bool TakesFireProjectileInfo(MethodReference method) =>
                IsFireProjectile(method) && method.Parameters.Count == 1 && method.Parameters[0].ParameterType.FullName == typeof(FireProjectileInfo).FullName;

            /// <summary>
            /// A projectile that the target fires with no damage source gets the source; a source
            /// already set stays.
            /// </summary>
            internal static void ReplaceNullDamageSourceInFireProjectile(DamageSource damageSource, ILManipulationInfo info)
            {
                BeforeCall(info, TakesFireProjectileInfo, (FireProjectileInfo fireProjectileInfo) =>
                {
                    DamageTypeCombo damageType = fireProjectileInfo.damageTypeOverride ?? DamageTypeCombo.Generic;
                    if (damageType.damageSource == DamageSource.NoneSpecified)
                    {
                        damageType.damageSource = damageSource;
                        fireProjectileInfo.damageTypeOverride = damageType;
                    }
                    return fireProjectileInfo;
                });
            }

            /// <summary>
            /// The FireProjectileInfo that the target fires carries the whole damage type combo.
            /// </summary>
            internal static void AddDamageTypeComboToFireProjectileInfo(DamageTypeCombo damageTypeCombo, ILManipulationInfo info)
            {
                BeforeCall(info, TakesFireProjectileInfo, (FireProjectileInfo fireProjectileInfo) =>
                {
                    fireProjectileInfo.damageTypeOverride = damageTypeCombo;
                    return fireProjectileInfo;
                });
            }

            /// <summary>
            /// The target's call of a FireProjectile overload that takes no damage type goes to the
            /// overload that takes the same arguments and then the damage type, with the combo.
            /// </summary>
            internal static void OverrideFireProjectileWithoutDamageType(DamageTypeCombo damageTypeCombo, ILManipulationInfo info)
            {
                ILWeaver w = new(info);

                w.MatchRelaxed(
                    x => x.MatchCallOrCallvirt(out MethodReference method) && IsFireProjectile(method)
                        && method.Parameters.All(p => p.ParameterType.FullName != typeof(DamageTypeCombo).FullName && p.ParameterType.FullName != typeof(FireProjectileInfo).FullName)
                        && w.SetCurrentTo(x)
                ).ThrowIfFailure();
                var withoutDamageType = (MethodReference)w.Current.Operand;

                var withDamageType = typeof(ProjectileManager).GetMethods().Single(method =>
                {
                    var parameters = method.GetParameters();
                    return method.Name == withoutDamageType.Name
                        && parameters.Length == withoutDamageType.Parameters.Count + 1
                        && parameters.Last().ParameterType == typeof(DamageTypeCombo)
                        && withoutDamageType.Parameters.Select(p => p.ParameterType.FullName).SequenceEqual(parameters.Take(withoutDamageType.Parameters.Count).Select(p => p.ParameterType.FullName));
                });

                w.InsertBeforeCurrent(w.CreateDelegateCall(() => damageTypeCombo));
                w.Current.Operand = w.Create(w.Current.OpCode, withDamageType).Operand;
            }
        }
    }
}
