/*
 * Hooks the game's QuickCastLongLasting.ModifyFireProjectileInfo entity-state method. Target finds
 * that method by reflection. Prefix, Postfix and ILHook each register a detour on it through a
 * MonoDetourManager, and use the default instance when none is passed.
 */
using System;
using Mono.Cecil.Cil;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using RoR2;

namespace Mdh.EntityStates.SolusHeart.Underclock
{
    static class QuickCastLongLasting
    {
        internal static class ModifyFireProjectileInfo
        {
            /// <summary>
            /// Both signatures take the state instance and the FireProjectileInfo by ref, so a hook
            /// can change the projectile info the method works on.
            /// </summary>
            public delegate void PostfixSignature(global::EntityStates.SolusHeart.Underclock.QuickCastLongLasting self, ref global::RoR2.Projectile.FireProjectileInfo projectileInfo);
            public delegate void PrefixSignature(global::EntityStates.SolusHeart.Underclock.QuickCastLongLasting self, ref global::RoR2.Projectile.FireProjectileInfo projectileInfo);

            public static global::System.Reflection.MethodBase Target()
            {
                global::System.Type type = typeof(global::EntityStates.SolusHeart.Underclock.QuickCastLongLasting);
                // A BindingFlags value of -1 sets every flag, so the lookup matches public,
                // non-public, static and instance methods. The type array selects the overload
                // that takes a single FireProjectileInfo by ref.
                global::System.Reflection.MethodInfo target = type.GetMethod("ModifyFireProjectileInfo", (global::System.Reflection.BindingFlags)(-1), null, new global::System.Type[] { typeof(global::RoR2.Projectile.FireProjectileInfo).MakeByRefType() }, null);
                // Throws when the method is absent, so Target never returns null to the hook
                // calls.
                if (target is null)
                {
                    throw new global::System.MissingMethodException("EntityStates.SolusHeart.Underclock+QuickCastLongLasting", "ModifyFireProjectileInfo");
                }
                return target;
            }

            public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            {
                // Replaces only a null manager; a manager that is passed in is kept.
                manager ??= global::MonoDetour.HookGen.DefaultMonoDetourManager.Instance;
                return manager.Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
            }

            public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            {
                manager ??= global::MonoDetour.HookGen.DefaultMonoDetourManager.Instance;
                return manager.Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
            }

            public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            {
                manager ??= global::MonoDetour.HookGen.DefaultMonoDetourManager.Instance;
                return manager.ILHook(Target(), manipulator, config, applyByDefault);
            }
        }
    }
}
