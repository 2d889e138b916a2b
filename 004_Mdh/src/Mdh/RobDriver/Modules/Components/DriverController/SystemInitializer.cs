using BepInEx;
using BepInEx.Configuration;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.HookGen;
using R2API;
using RobDriver.Modules;
using RoR2;
using RoR2.ConVar;
using RoR2.UI;
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Mdh.RobDriver.Modules.Components.DriverController
{
    /// <summary>
    /// Hook entry points for the parameterless DriverController.Start. Each class in these
    /// namespaces covers exactly one target method, and the namespace mirrors the declaring type
    /// with an Mdh prefix.
    /// </summary>
    static class Start
    {
        /// <summary>
        /// The postfix receives only the instance because Start takes no arguments. Hook delegates
        /// must keep the target's parameter list in order, led by the instance.
        /// </summary>
        public delegate void PostfixSignature(global::RobDriver.Modules.Components.DriverController self);

        /// <summary>
        /// Registers a hook that runs before Start. A null manager falls back to the shared default
        /// manager, so hooks from every caller that omits it share one lifetime.
        /// </summary>
        public static MonoDetourHook Prefix(
            PrefixSignature hook,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            // Target() runs on every call. A missing method therefore surfaces as a
            // MissingMethodException at registration time, not when the game calls Start.
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(
                Target(),
                hook,
                config,
                applyByDefault);
        }

        /// <summary>
        /// Same shape as PostfixSignature. The two delegate types stay distinct so an overload
        /// cannot pass a postfix callback where a prefix is expected.
        /// </summary>
        public delegate void PrefixSignature(global::RobDriver.Modules.Components.DriverController self);

        public static MonoDetourHook Postfix(
            PostfixSignature hook,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(
                Target(),
                hook,
                config,
                applyByDefault);
        }

        /// <summary>
        /// Rewrites the IL of Start through the manipulator instead of wrapping it. It resolves the
        /// target the same way as Prefix and Postfix, so all three fail alike if Start is gone.
        /// </summary>
        public static MonoDetourHook ILHook(
            ILManipulationInfo.Manipulator manipulator,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            // applyByDefault is forwarded as given. With false, the returned hook exists but stays
            // inactive until the caller applies it.
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        /// <summary>
        /// Resolves the exact method to patch. The name, the binding flags and the parameter type
        /// list must all match, or the lookup yields null.
        /// </summary>
        public static System.Reflection.MethodBase Target()
        {
            // The type reference is bound at compile time. If the other mod's assembly is absent,
            // this fails when the method is loaded, before any reflection runs.
            var declaringType = typeof(global::RobDriver.Modules.Components.DriverController);
            // BindingFlags cast from -1 sets every flag bit, so private, public, static and
            // instance members are all searched. EmptyTypes restricts the match to the overload
            // with no parameters.
            var method = declaringType.GetMethod(
                "Start",
                (System.Reflection.BindingFlags)(-1),
                null,
                System.Type.EmptyTypes,
                null);
            // Throwing here keeps a renamed or removed method from passing null into the hook
            // manager.
            if (method is null)
            {
                throw new MissingMethodException(declaringType.FullName, "Start");
            }
            return method;
        }
    }


    /// <summary>
    /// Hook entry points for DriverController.OnWeaponChanged(DriverWeaponDef).
    /// </summary>
    static class OnWeaponChanged
    {
        /// <summary>
        /// newWeapon is passed by ref, so a prefix that reassigns it changes the argument the
        /// original method sees. In a postfix it holds whatever value was passed in.
        /// </summary>
        public delegate void PostfixSignature(global::RobDriver.Modules.Components.DriverController self, ref DriverWeaponDef newWeapon);

        public static MonoDetourHook Prefix(
            PrefixSignature hook,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(
                Target(),
                hook,
                config,
                applyByDefault);
        }

        public delegate void PrefixSignature(global::RobDriver.Modules.Components.DriverController self, ref DriverWeaponDef newWeapon);

        public static MonoDetourHook Postfix(
            PostfixSignature hook,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(
                Target(),
                hook,
                config,
                applyByDefault);
        }

        public static MonoDetourHook ILHook(
            ILManipulationInfo.Manipulator manipulator,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        public static System.Reflection.MethodBase Target()
        {
            var declaringType = typeof(global::RobDriver.Modules.Components.DriverController);
            // The single-element type array selects the overload taking one DriverWeaponDef. A
            // second overload with other parameters would not match.
            var method = declaringType.GetMethod(
                "OnWeaponChanged",
                (System.Reflection.BindingFlags)(-1),
                null,
                new System.Type[]
                {
                    typeof(DriverWeaponDef)
                },
                null);
            // Hit when OnWeaponChanged no longer takes exactly one DriverWeaponDef, for example
            // after the other mod changes its signature.
            if (method is null)
            {
                throw new MissingMethodException(declaringType.FullName, "OnWeaponChanged");
            }
            return method;
        }
    }
}
namespace Mdh.DroneTechSurvivorUIController
{
    /// <summary>
    /// Hook entry points for DroneTechSurvivorUIController.Awake. The type is referenced from the
    /// global namespace, so it must resolve without a namespace qualifier.
    /// </summary>
    static class Awake
    {
        public delegate void PostfixSignature(global::DroneTechSurvivorUIController self);

        public static MonoDetourHook Prefix(
            PrefixSignature hook,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(
                Target(),
                hook,
                config,
                applyByDefault);
        }

        public delegate void PrefixSignature(global::DroneTechSurvivorUIController self);

        public static MonoDetourHook Postfix(
            PostfixSignature hook,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(
                Target(),
                hook,
                config,
                applyByDefault);
        }

        public static MonoDetourHook ILHook(
            ILManipulationInfo.Manipulator manipulator,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        public static System.Reflection.MethodBase Target()
        {
            var declaringType = typeof(global::DroneTechSurvivorUIController);
            var method = declaringType.GetMethod(
                "Awake",
                (System.Reflection.BindingFlags)(-1),
                null,
                System.Type.EmptyTypes,
                null);
            if (method is null)
            {
                throw new MissingMethodException(declaringType.FullName, "Awake");
            }
            return method;
        }
    }



    /// <summary>
    /// Hook entry points for DroneTechSurvivorUIController.OnEnable, with no parameters.
    /// </summary>
    static class OnEnable
    {
        public delegate void PostfixSignature(global::DroneTechSurvivorUIController self);

        public static MonoDetourHook Prefix(
            PrefixSignature hook,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(
                Target(),
                hook,
                config,
                applyByDefault);
        }

        public delegate void PrefixSignature(global::DroneTechSurvivorUIController self);

        public static MonoDetourHook Postfix(
            PostfixSignature hook,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(
                Target(),
                hook,
                config,
                applyByDefault);
        }

        public static MonoDetourHook ILHook(
            ILManipulationInfo.Manipulator manipulator,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        public static System.Reflection.MethodBase Target()
        {
            var declaringType = typeof(global::DroneTechSurvivorUIController);
            var method = declaringType.GetMethod(
                "OnEnable",
                (System.Reflection.BindingFlags)(-1),
                null,
                System.Type.EmptyTypes,
                null);
            if (method is null)
            {
                throw new MissingMethodException(declaringType.FullName, "OnEnable");
            }
            return method;
        }
    }


    /// <summary>
    /// Hook entry points for TryUpdateIcons(List&lt;DroneInfo&gt;, List&lt;DroneInfo&gt;). The
    /// target returns bool, which is why the postfix shape differs from the prefix shape.
    /// </summary>
    static class TryUpdateIcons
    {
        /// <summary>
        /// returnValue is appended after the real parameters and passed by ref. A postfix can read
        /// the result of the original, or overwrite it. The prefix signature has no such slot.
        /// </summary>
        public delegate void PostfixSignature(global::DroneTechSurvivorUIController self, ref List<DroneInfo> DroneQueue, ref List<DroneInfo> AllDrones, ref bool returnValue);

        public static MonoDetourHook Prefix(
            PrefixSignature hook,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(
                Target(),
                hook,
                config,
                applyByDefault);
        }

        /// <summary>
        /// The lists are passed by ref, so a prefix may swap in other list instances. Mutating the
        /// passed lists also affects the caller's lists, since they are references.
        /// </summary>
        public delegate void PrefixSignature(global::DroneTechSurvivorUIController self, ref List<DroneInfo> DroneQueue, ref List<DroneInfo> AllDrones);

        public static MonoDetourHook Postfix(
            PostfixSignature hook,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(
                Target(),
                hook,
                config,
                applyByDefault);
        }

        public static MonoDetourHook ILHook(
            ILManipulationInfo.Manipulator manipulator,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        public static System.Reflection.MethodBase Target()
        {
            var declaringType = typeof(global::DroneTechSurvivorUIController);
            // Both parameters are the same List<DroneInfo> type, and the array order must follow
            // the declared parameter order.
            var method = declaringType.GetMethod(
                "TryUpdateIcons",
                (System.Reflection.BindingFlags)(-1),
                null,
                new System.Type[]
                {
                    typeof(List<DroneInfo>),
                    typeof(List<DroneInfo>)
                },
                null);
            if (method is null)
            {
                throw new MissingMethodException(declaringType.FullName, "TryUpdateIcons");
            }
            return method;
        }
    }
}

namespace Mdh.RoR2.ConVar.BaseConVar
{
    /// <summary>
    /// Hook entry points for BaseConVar.AttemptSetString(string). Because the declaring type is the
    /// base class, a hook here sees calls for every console variable that does not override the
    /// method.
    /// </summary>
    static class AttemptSetString
    {
        /// <summary>
        /// newValue is by ref, so a prefix can rewrite or normalize the string before the original
        /// parses it. It may be null or empty as passed by the caller.
        /// </summary>
        public delegate void PostfixSignature(global::RoR2.ConVar.BaseConVar self, ref string newValue);

        public static MonoDetourHook Prefix(
            PrefixSignature hook,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(
                Target(),
                hook,
                config,
                applyByDefault);
        }

        public delegate void PrefixSignature(global::RoR2.ConVar.BaseConVar self, ref string newValue);

        public static MonoDetourHook Postfix(
            PostfixSignature hook,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(
                Target(),
                hook,
                config,
                applyByDefault);
        }

        public static MonoDetourHook ILHook(
            ILManipulationInfo.Manipulator manipulator,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        public static System.Reflection.MethodBase Target()
        {
            var declaringType = typeof(global::RoR2.ConVar.BaseConVar);
            // Only the method declared on BaseConVar itself is resolved. An override in a subclass
            // is a different method and is not patched by this target.
            var method = declaringType.GetMethod(
                "AttemptSetString",
                (System.Reflection.BindingFlags)(-1),
                null,
                new System.Type[]
                {
                    typeof(string)
                },
                null);
            if (method is null)
            {
                throw new MissingMethodException(declaringType.FullName, "AttemptSetString");
            }
            return method;
        }
    }
}
namespace Mdh.RoR2.EscapeSequenceController
{
    /// <summary>
    /// Hook entry points for EscapeSequenceController.SetHudCountdownEnabled(HUD, bool).
    /// </summary>
    static class SetHudCountdownEnabled
    {
        /// <summary>
        /// Both hud and shouldEnableCountdownPanel are by ref. A prefix can flip the flag to keep
        /// the countdown panel hidden or shown, or swap the HUD the original acts on.
        /// </summary>
        public delegate void PostfixSignature(global::RoR2.EscapeSequenceController self, ref global::RoR2.UI.HUD hud, ref bool shouldEnableCountdownPanel);

        public static MonoDetourHook Prefix(
            PrefixSignature hook,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(
                Target(),
                hook,
                config,
                applyByDefault);
        }

        public delegate void PrefixSignature(global::RoR2.EscapeSequenceController self, ref global::RoR2.UI.HUD hud, ref bool shouldEnableCountdownPanel);

        public static MonoDetourHook Postfix(
            PostfixSignature hook,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(
                Target(),
                hook,
                config,
                applyByDefault);
        }

        public static MonoDetourHook ILHook(
            ILManipulationInfo.Manipulator manipulator,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        public static System.Reflection.MethodBase Target()
        {
            var declaringType = typeof(global::RoR2.EscapeSequenceController);
            // The type list must read HUD then bool, in the declared order. Reversing it finds no
            // method and throws.
            var method = declaringType.GetMethod(
                "SetHudCountdownEnabled",
                (System.Reflection.BindingFlags)(-1),
                null,
                new System.Type[]
                {
                    typeof(global::RoR2.UI.HUD),
                    typeof(bool)
                },
                null);
            if (method is null)
            {
                throw new MissingMethodException(declaringType.FullName, "SetHudCountdownEnabled");
            }
            return method;
        }
    }


    /// <summary>
    /// Hook entry points for the parameterless EscapeSequenceController.OnEnable.
    /// </summary>
    static class OnEnable
    {
        public delegate void PostfixSignature(global::RoR2.EscapeSequenceController self);

        public static MonoDetourHook Prefix(
            PrefixSignature hook,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(
                Target(),
                hook,
                config,
                applyByDefault);
        }

        public delegate void PrefixSignature(global::RoR2.EscapeSequenceController self);

        public static MonoDetourHook Postfix(
            PostfixSignature hook,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(
                Target(),
                hook,
                config,
                applyByDefault);
        }

        public static MonoDetourHook ILHook(
            ILManipulationInfo.Manipulator manipulator,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        public static System.Reflection.MethodBase Target()
        {
            var declaringType = typeof(global::RoR2.EscapeSequenceController);
            var method = declaringType.GetMethod(
                "OnEnable",
                (System.Reflection.BindingFlags)(-1),
                null,
                System.Type.EmptyTypes,
                null);
            if (method is null)
            {
                throw new MissingMethodException(declaringType.FullName, "OnEnable");
            }
            return method;
        }
    }
}
namespace Mdh.RoR2.BossGroup
{
    /// <summary>
    /// Hook entry points for the parameterless BossGroup.Awake.
    /// </summary>
    static class Awake
    {
        public delegate void PostfixSignature(global::RoR2.BossGroup self);

        public static MonoDetourHook Prefix(
            PrefixSignature hook,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(
                Target(),
                hook,
                config,
                applyByDefault);
        }

        public delegate void PrefixSignature(global::RoR2.BossGroup self);

        public static MonoDetourHook Postfix(
            PostfixSignature hook,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(
                Target(),
                hook,
                config,
                applyByDefault);
        }

        public static MonoDetourHook ILHook(
            ILManipulationInfo.Manipulator manipulator,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        public static System.Reflection.MethodBase Target()
        {
            var declaringType = typeof(global::RoR2.BossGroup);
            var method = declaringType.GetMethod(
                "Awake",
                (System.Reflection.BindingFlags)(-1),
                null,
                System.Type.EmptyTypes,
                null);
            if (method is null)
            {
                throw new MissingMethodException(declaringType.FullName, "Awake");
            }
            return method;
        }
    }


    /// <summary>
    /// Hook entry points for BossGroup.UpdateObservations, whose single parameter is declared ref.
    /// </summary>
    static class UpdateObservations
    {
        /// <summary>
        /// memory is a ref parameter of the target itself. Writes made through it in either hook
        /// reach the caller's BossMemory, not a copy.
        /// </summary>
        public delegate void PostfixSignature(global::RoR2.BossGroup self, ref global::RoR2.BossGroup.BossMemory memory);

        public static MonoDetourHook Prefix(
            PrefixSignature hook,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(
                Target(),
                hook,
                config,
                applyByDefault);
        }

        public delegate void PrefixSignature(global::RoR2.BossGroup self, ref global::RoR2.BossGroup.BossMemory memory);

        public static MonoDetourHook Postfix(
            PostfixSignature hook,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(
                Target(),
                hook,
                config,
                applyByDefault);
        }

        public static MonoDetourHook ILHook(
            ILManipulationInfo.Manipulator manipulator,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        public static System.Reflection.MethodBase Target()
        {
            var declaringType = typeof(global::RoR2.BossGroup);
            // MakeByRefType is required because the parameter is declared ref. Passing the plain
            // BossMemory type would match nothing, and the lookup would throw below.
            var method = declaringType.GetMethod(
                "UpdateObservations",
                (System.Reflection.BindingFlags)(-1),
                null,
                new System.Type[]
                {
                    typeof(global::RoR2.BossGroup.BossMemory).MakeByRefType()
                },
                null);
            if (method is null)
            {
                throw new MissingMethodException(declaringType.FullName, "UpdateObservations");
            }
            return method;
        }
    }




    /// <summary>
    /// Hook entry points for the parameterless BossGroup.OnEnable.
    /// </summary>
    static class OnEnable
    {
        public delegate void PostfixSignature(global::RoR2.BossGroup self);

        public static MonoDetourHook Prefix(
            PrefixSignature hook,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(
                Target(),
                hook,
                config,
                applyByDefault);
        }

        public delegate void PrefixSignature(global::RoR2.BossGroup self);

        public static MonoDetourHook Postfix(
            PostfixSignature hook,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(
                Target(),
                hook,
                config,
                applyByDefault);
        }

        public static MonoDetourHook ILHook(
            ILManipulationInfo.Manipulator manipulator,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        public static System.Reflection.MethodBase Target()
        {
            var declaringType = typeof(global::RoR2.BossGroup);
            var method = declaringType.GetMethod(
                "OnEnable",
                (System.Reflection.BindingFlags)(-1),
                null,
                System.Type.EmptyTypes,
                null);
            if (method is null)
            {
                throw new MissingMethodException(declaringType.FullName, "OnEnable");
            }
            return method;
        }
    }


    /// <summary>
    /// Hook entry points for the parameterless BossGroup.Start.
    /// </summary>
    static class Start
    {
        public delegate void PostfixSignature(global::RoR2.BossGroup self);

        public static MonoDetourHook Prefix(
            PrefixSignature hook,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(
                Target(),
                hook,
                config,
                applyByDefault);
        }

        public delegate void PrefixSignature(global::RoR2.BossGroup self);

        public static MonoDetourHook Postfix(
            PostfixSignature hook,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(
                Target(),
                hook,
                config,
                applyByDefault);
        }

        public static MonoDetourHook ILHook(
            ILManipulationInfo.Manipulator manipulator,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        public static System.Reflection.MethodBase Target()
        {
            var declaringType = typeof(global::RoR2.BossGroup);
            var method = declaringType.GetMethod(
                "Start",
                (System.Reflection.BindingFlags)(-1),
                null,
                System.Type.EmptyTypes,
                null);
            if (method is null)
            {
                throw new MissingMethodException(declaringType.FullName, "Start");
            }
            return method;
        }
    }
}
namespace Mdh.RoR2.UI.InfiniteTowerWaveProgressBar
{
    /// <summary>
    /// Hook entry points for the parameterless InfiniteTowerWaveProgressBar.OnEnable.
    /// </summary>
    static class OnEnable
    {
        public delegate void PostfixSignature(global::RoR2.UI.InfiniteTowerWaveProgressBar self);

        public static MonoDetourHook Prefix(
            PrefixSignature hook,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(
                Target(),
                hook,
                config,
                applyByDefault);
        }

        public delegate void PrefixSignature(global::RoR2.UI.InfiniteTowerWaveProgressBar self);

        public static MonoDetourHook Postfix(
            PostfixSignature hook,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(
                Target(),
                hook,
                config,
                applyByDefault);
        }

        public static MonoDetourHook ILHook(
            ILManipulationInfo.Manipulator manipulator,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        public static System.Reflection.MethodBase Target()
        {
            var declaringType = typeof(global::RoR2.UI.InfiniteTowerWaveProgressBar);
            var method = declaringType.GetMethod(
                "OnEnable",
                (System.Reflection.BindingFlags)(-1),
                null,
                System.Type.EmptyTypes,
                null);
            if (method is null)
            {
                throw new MissingMethodException(declaringType.FullName, "OnEnable");
            }
            return method;
        }
    }
}
namespace Mdh.RoR2.UI.NotificationUIController
{
    /// <summary>
    /// Hook entry points for NotificationUIController.SetUpNotification(NotificationInfo).
    /// </summary>
    static class SetUpNotification
    {
        /// <summary>
        /// notificationInfo is by ref in the hook even though the target takes it by value. A
        /// prefix that reassigns it changes what the original receives. A postfix sees the
        /// argument, not anything the original did to its own copy.
        /// </summary>
        public delegate void PostfixSignature(global::RoR2.UI.NotificationUIController self, ref global::RoR2.CharacterMasterNotificationQueue.NotificationInfo notificationInfo);

        public static MonoDetourHook Prefix(
            PrefixSignature hook,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(
                Target(),
                hook,
                config,
                applyByDefault);
        }

        public delegate void PrefixSignature(global::RoR2.UI.NotificationUIController self, ref global::RoR2.CharacterMasterNotificationQueue.NotificationInfo notificationInfo);

        public static MonoDetourHook Postfix(
            PostfixSignature hook,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(
                Target(),
                hook,
                config,
                applyByDefault);
        }

        public static MonoDetourHook ILHook(
            ILManipulationInfo.Manipulator manipulator,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        public static System.Reflection.MethodBase Target()
        {
            var declaringType = typeof(global::RoR2.UI.NotificationUIController);
            // The parameter is matched by value type here, without MakeByRefType, unlike
            // UpdateObservations, because the target does not declare it ref.
            var method = declaringType.GetMethod(
                "SetUpNotification",
                (System.Reflection.BindingFlags)(-1),
                null,
                new System.Type[]
                {
                    typeof(global::RoR2.CharacterMasterNotificationQueue.NotificationInfo)
                },
                null);
            if (method is null)
            {
                throw new MissingMethodException(declaringType.FullName, "SetUpNotification");
            }
            return method;
        }
    }


    /// <summary>
    /// Hook entry points for the parameterless NotificationUIController.OnEnable.
    /// </summary>
    static class OnEnable
    {
        public delegate void PostfixSignature(global::RoR2.UI.NotificationUIController self);

        public static MonoDetourHook Prefix(
            PrefixSignature hook,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(
                Target(),
                hook,
                config,
                applyByDefault);
        }

        public delegate void PrefixSignature(global::RoR2.UI.NotificationUIController self);

        public static MonoDetourHook Postfix(
            PostfixSignature hook,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(
                Target(),
                hook,
                config,
                applyByDefault);
        }

        public static MonoDetourHook ILHook(
            ILManipulationInfo.Manipulator manipulator,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        public static System.Reflection.MethodBase Target()
        {
            var declaringType = typeof(global::RoR2.UI.NotificationUIController);
            var method = declaringType.GetMethod(
                "OnEnable",
                (System.Reflection.BindingFlags)(-1),
                null,
                System.Type.EmptyTypes,
                null);
            if (method is null)
            {
                throw new MissingMethodException(declaringType.FullName, "OnEnable");
            }
            return method;
        }
    }
}
