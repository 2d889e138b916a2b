/*
 * Lets code run before, after or inside the parameterless Detonate method of
 * EntityStates.QuestVolatileBattery.CountDown. Each hook method looks the target up anew through
 * Target. It then hands the target, along with the delegate, config and applyByDefault flag, to
 * the caller's manager, or to DefaultMonoDetourManager.Instance if that is null.
 */
#pragma warning disable

using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using System;
using System.Reflection;

namespace Mdh.EntityStates.QuestVolatileBattery.CountDown {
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
            // A missing method throws MissingMethodException here. A renamed or changed target
            // therefore fails when the hook is created, instead of null being passed on to the
            // manager.
            if (ret is null) {
                throw new MissingMethodException("EntityStates.QuestVolatileBattery.CountDown", "Detonate");
            }
            return ret;
        }

        public delegate void PrefixSignature(global::EntityStates.QuestVolatileBattery.CountDown self);

        public delegate void PostfixSignature(global::EntityStates.QuestVolatileBattery.CountDown self);

    }
}
