#pragma warning disable

using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using System;
using System.Reflection;

namespace Mdh.EntityStates.GoldGat.GoldGatFire {
    /// <summary>
    /// These are the hook entry points for GoldGatFire.FireBullet. Prefix runs before the body and
    /// Postfix runs after it, and both take only the state instance.
    /// </summary>
    internal static class FireBullet {
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            // When manager is null, the hook is registered on the shared default manager. Hooks
            // made this way can only be disposed one by one through the returned MonoDetourHook,
            // or together with that shared manager.
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }
        
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }
        
        /// <summary>
        /// The manipulator rewrites the IL of the whole method body. Any IL pattern it matches must
        /// still exist in the target, or the manipulation has nothing to act on.
        /// </summary>
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }
        
        /// <summary>
        /// This is resolved through reflection on each call, so every Prefix, Postfix or ILHook
        /// call repeats the lookup. If the method is missing, the exception is thrown at hook time
        /// rather than at load time.
        /// </summary>
        public static MethodBase Target() {
            Type type = typeof(global::EntityStates.GoldGat.GoldGatFire);
            // Casting ~0 to BindingFlags sets every flag, so public, non-public, static and
            // instance methods are all searched. The empty type array restricts the match to the
            // parameterless overload.
            var ret = type.GetMethod("FireBullet", (BindingFlags) ~0, null, Array.Empty<Type>(), null);
            // This fails loudly when the method is not found, instead of handing a null target to
            // the hook call, which would fail later with a less clear error.
            if (ret is null) {
                throw new MissingMethodException("EntityStates.GoldGat.GoldGatFire", "FireBullet");
            }
            return ret;
        }

        public delegate void PrefixSignature(global::EntityStates.GoldGat.GoldGatFire self);

        public delegate void PostfixSignature(global::EntityStates.GoldGat.GoldGatFire self);

    }
}

namespace Mdh.EntityStates.QuestVolatileBattery.CountDown {
    /// <summary>
    /// These are the hook entry points for the detonation step of the volatile battery countdown
    /// state.
    /// </summary>
    internal static class Detonate {
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }
        
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }
        
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }
        
        public static MethodBase Target() {
            Type type = typeof(global::EntityStates.QuestVolatileBattery.CountDown);
            var ret = type.GetMethod("Detonate", (BindingFlags) ~0, null, Array.Empty<Type>(), null);
            if (ret is null) {
                throw new MissingMethodException("EntityStates.QuestVolatileBattery.CountDown", "Detonate");
            }
            return ret;
        }

        public delegate void PrefixSignature(global::EntityStates.QuestVolatileBattery.CountDown self);

        public delegate void PostfixSignature(global::EntityStates.QuestVolatileBattery.CountDown self);

    }
}

namespace Mdh.RoR2.Orbs.LightningStrikeOrb {
    /// <summary>
    /// These are the hook entry points for the lightning strike orb's arrival, which is where its
    /// hit is applied.
    /// </summary>
    internal static class OnArrival {
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }
        
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }
        
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }
        
        public static MethodBase Target() {
            Type type = typeof(global::RoR2.Orbs.LightningStrikeOrb);
            var ret = type.GetMethod("OnArrival", (BindingFlags) ~0, null, Array.Empty<Type>(), null);
            if (ret is null) {
                throw new MissingMethodException("RoR2.Orbs.LightningStrikeOrb", "OnArrival");
            }
            return ret;
        }

        public delegate void PrefixSignature(global::RoR2.Orbs.LightningStrikeOrb self);

        public delegate void PostfixSignature(global::RoR2.Orbs.LightningStrikeOrb self);

    }
}

namespace Mdh.RoR2.MissileUtils {
    internal static class FireMissile_UnityEngine_Vector3_RoR2_CharacterBody_RoR2_ProcChainMask_UnityEngine_GameObject_System_Single_System_Boolean_UnityEngine_GameObject_RoR2_DamageColorIndex_UnityEngine_Vector3_System_Single_System_Boolean {
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }
        
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }
        
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }
        
        public static MethodBase Target() {
            Type type = typeof(global::RoR2.MissileUtils);
            // All eleven parameter types are listed in declaration order so that only this
            // FireMissile overload matches. If a parameter is added, removed or reordered in the
            // game, GetMethod returns null and the throw below fires.
            var ret = type.GetMethod("FireMissile", (BindingFlags) ~0, null, new Type[]{typeof(UnityEngine.Vector3), typeof(global::RoR2.CharacterBody), typeof(global::RoR2.ProcChainMask), typeof(UnityEngine.GameObject), typeof(System.Single), typeof(System.Boolean), typeof(UnityEngine.GameObject), typeof(global::RoR2.DamageColorIndex), typeof(UnityEngine.Vector3), typeof(System.Single), typeof(System.Boolean)}, null);
            if (ret is null) {
                throw new MissingMethodException("RoR2.MissileUtils", "FireMissile");
            }
            return ret;
        }

        /// <summary>
        /// There is no self parameter because the target is a static method on MissileUtils. Every
        /// argument is passed by ref, so a prefix can rewrite values such as attackerBody,
        /// missileDamage or procChainMask before the missile is built.
        /// </summary>
        public delegate void PrefixSignature(ref UnityEngine.Vector3 position, ref global::RoR2.CharacterBody attackerBody, ref global::RoR2.ProcChainMask procChainMask, ref UnityEngine.GameObject victim, ref System.Single missileDamage, ref System.Boolean isCrit, ref UnityEngine.GameObject projectilePrefab, ref global::RoR2.DamageColorIndex damageColorIndex, ref UnityEngine.Vector3 initialDirection, ref System.Single force, ref System.Boolean addMissileProc);

        /// <summary>
        /// The postfix receives the same ref slots after the body has run. Reassigning them here
        /// has no effect on the missile that was already fired.
        /// </summary>
        public delegate void PostfixSignature(ref UnityEngine.Vector3 position, ref global::RoR2.CharacterBody attackerBody, ref global::RoR2.ProcChainMask procChainMask, ref UnityEngine.GameObject victim, ref System.Single missileDamage, ref System.Boolean isCrit, ref UnityEngine.GameObject projectilePrefab, ref global::RoR2.DamageColorIndex damageColorIndex, ref UnityEngine.Vector3 initialDirection, ref System.Single force, ref System.Boolean addMissileProc);

    }
}

namespace Mdh.RoR2.EquipmentSlot {
    /// <summary>
    /// These are the hook entry points for the parameterless EquipmentSlot.FireMissile. The
    /// overload with many parameters lives on MissileUtils in its own class above.
    /// </summary>
    internal static class FireMissile {
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }
        
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }
        
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }
        
        public static MethodBase Target() {
            Type type = typeof(global::RoR2.EquipmentSlot);
            var ret = type.GetMethod("FireMissile", (BindingFlags) ~0, null, Array.Empty<Type>(), null);
            if (ret is null) {
                throw new MissingMethodException("RoR2.EquipmentSlot", "FireMissile");
            }
            return ret;
        }

        public delegate void PrefixSignature(global::RoR2.EquipmentSlot self);

        public delegate void PostfixSignature(global::RoR2.EquipmentSlot self);

    }
}

namespace Mdh.RoR2.EquipmentSlot {
    internal static class FireMolotov {
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }
        
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }
        
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }
        
        public static MethodBase Target() {
            Type type = typeof(global::RoR2.EquipmentSlot);
            var ret = type.GetMethod("FireMolotov", (BindingFlags) ~0, null, Array.Empty<Type>(), null);
            if (ret is null) {
                throw new MissingMethodException("RoR2.EquipmentSlot", "FireMolotov");
            }
            return ret;
        }

        public delegate void PrefixSignature(global::RoR2.EquipmentSlot self);

        /// <summary>
        /// FireMolotov returns a bool, so the postfix gets it as returnValue by ref. Overwriting it
        /// changes what the caller sees as the activation result.
        /// </summary>
        public delegate void PostfixSignature(global::RoR2.EquipmentSlot self, ref System.Boolean returnValue);

    }
}

namespace Mdh.RoR2.EquipmentSlot {
    /// <summary>
    /// MyFixedUpdate is looked up by its single float parameter, so a different overload is never
    /// matched.
    /// </summary>
    internal static class MyFixedUpdate {
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }
        
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }
        
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }
        
        public static MethodBase Target() {
            Type type = typeof(global::RoR2.EquipmentSlot);
            var ret = type.GetMethod("MyFixedUpdate", (BindingFlags) ~0, null, new Type[]{typeof(System.Single)}, null);
            if (ret is null) {
                throw new MissingMethodException("RoR2.EquipmentSlot", "MyFixedUpdate");
            }
            return ret;
        }

        /// <summary>
        /// Because deltaTime is passed by ref, a prefix that changes it alters the step used by the
        /// rest of this update tick.
        /// </summary>
        public delegate void PrefixSignature(global::RoR2.EquipmentSlot self, ref System.Single deltaTime);

        public delegate void PostfixSignature(global::RoR2.EquipmentSlot self, ref System.Single deltaTime);

    }
}

namespace Mdh.RoR2.EquipmentSlot {
    internal static class FireVendingMachine {
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }
        
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }
        
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }
        
        public static MethodBase Target() {
            Type type = typeof(global::RoR2.EquipmentSlot);
            var ret = type.GetMethod("FireVendingMachine", (BindingFlags) ~0, null, Array.Empty<Type>(), null);
            if (ret is null) {
                throw new MissingMethodException("RoR2.EquipmentSlot", "FireVendingMachine");
            }
            return ret;
        }

        public delegate void PrefixSignature(global::RoR2.EquipmentSlot self);

        /// <summary>
        /// This works the same way as FireMolotov: the postfix can read or replace the bool that
        /// FireVendingMachine returns.
        /// </summary>
        public delegate void PostfixSignature(global::RoR2.EquipmentSlot self, ref System.Boolean returnValue);

    }
}

namespace Mdh.RoR2.EquipmentSlot {
    internal static class _FireSaw_g__FireSingleSaw_107_0 {
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }
        
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }
        
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }
        
        public static MethodBase Target() {
            Type type = typeof(global::RoR2.EquipmentSlot);
            // The lookup name must match the game's method name exactly, including the "|107_0"
            // suffix. If the game renames or renumbers that method, Target throws and none of the
            // saw hooks can be applied.
            var ret = type.GetMethod("<FireSaw>g__FireSingleSaw|107_0", (BindingFlags) ~0, null, new Type[]{typeof(global::RoR2.CharacterBody), typeof(UnityEngine.Vector3), typeof(UnityEngine.Quaternion)}, null);
            if (ret is null) {
                throw new MissingMethodException("RoR2.EquipmentSlot", "<FireSaw>g__FireSingleSaw|107_0");
            }
            return ret;
        }

        /// <summary>
        /// This method takes an instance, so self comes first, followed by the method's three
        /// parameters by ref. A prefix that reassigns firingCharacterBody changes the body the saw
        /// is fired for.
        /// </summary>
        public delegate void PrefixSignature(global::RoR2.EquipmentSlot self, ref global::RoR2.CharacterBody firingCharacterBody, ref UnityEngine.Vector3 origin, ref UnityEngine.Quaternion rotation);

        public delegate void PostfixSignature(global::RoR2.EquipmentSlot self, ref global::RoR2.CharacterBody firingCharacterBody, ref UnityEngine.Vector3 origin, ref UnityEngine.Quaternion rotation);

    }
}

namespace Mdh.RoR2.GlobalEventManager {
    /// <summary>
    /// These are the hook entry points for GlobalEventManager.OnDisable, which is a place to undo
    /// state that was set up while the manager was active.
    /// </summary>
    internal static class OnDisable {
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }
        
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }
        
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }
        
        public static MethodBase Target() {
            Type type = typeof(global::RoR2.GlobalEventManager);
            var ret = type.GetMethod("OnDisable", (BindingFlags) ~0, null, Array.Empty<Type>(), null);
            if (ret is null) {
                throw new MissingMethodException("RoR2.GlobalEventManager", "OnDisable");
            }
            return ret;
        }

        public delegate void PrefixSignature(global::RoR2.GlobalEventManager self);

        public delegate void PostfixSignature(global::RoR2.GlobalEventManager self);

    }
}

namespace Mdh.RoR2.GlobalEventManager {
    internal static class OnCharacterDeath {
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }
        
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }
        
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }
        
        public static MethodBase Target() {
            Type type = typeof(global::RoR2.GlobalEventManager);
            // OnCharacterDeath is matched by its DamageReport parameter, and hooks receive that
            // report by ref. Replacing the report in a prefix changes what every later death
            // handler sees.
            var ret = type.GetMethod("OnCharacterDeath", (BindingFlags) ~0, null, new Type[]{typeof(global::RoR2.DamageReport)}, null);
            if (ret is null) {
                throw new MissingMethodException("RoR2.GlobalEventManager", "OnCharacterDeath");
            }
            return ret;
        }

        public delegate void PrefixSignature(global::RoR2.GlobalEventManager self, ref global::RoR2.DamageReport damageReport);

        public delegate void PostfixSignature(global::RoR2.GlobalEventManager self, ref global::RoR2.DamageReport damageReport);

    }
}

namespace Mdh.RoR2.GlobalEventManager {
    internal static class OnHitAllProcess {
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }
        
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }
        
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }
        
        public static MethodBase Target() {
            Type type = typeof(global::RoR2.GlobalEventManager);
            // Both DamageInfo and the hit GameObject are part of the signature match. Hooks get
            // them by ref, so a prefix that swaps damageInfo affects all on-hit processing that
            // follows.
            var ret = type.GetMethod("OnHitAllProcess", (BindingFlags) ~0, null, new Type[]{typeof(global::RoR2.DamageInfo), typeof(UnityEngine.GameObject)}, null);
            if (ret is null) {
                throw new MissingMethodException("RoR2.GlobalEventManager", "OnHitAllProcess");
            }
            return ret;
        }

        /// <summary>
        /// DamageInfo is a reference type, so changing its fields affects the shared object even
        /// without reassigning the parameter. Reassigning it replaces the object only for the rest
        /// of this call.
        /// </summary>
        public delegate void PrefixSignature(global::RoR2.GlobalEventManager self, ref global::RoR2.DamageInfo damageInfo, ref UnityEngine.GameObject hitObject);

        public delegate void PostfixSignature(global::RoR2.GlobalEventManager self, ref global::RoR2.DamageInfo damageInfo, ref UnityEngine.GameObject hitObject);

    }
}
