/*
 * Exposes prefix, postfix and IL hook helpers for RoR2's GenericPickupController.Init, each
 * attached through the given manager or the default MonoDetour instance. Target looks Init up by
 * name with an empty parameter-type list, so only an overload taking no arguments matches. If none
 * exists, Target throws MissingMethodException before any hook is made. Both hook delegates take
 * no arguments to match that target.
 */
using MonoDetour;
using MonoDetour.Cil;
using MonoMod.Cil;
using UnityEngine;
using static MonoDetour.HookGen.DefaultMonoDetourManager;

namespace Mdh.RoR2.GenericPickupController;
internal static class Init
{
    public static MonoDetourHook Prefix(
        PrefixSignature hook,
        MonoDetourConfig? config = null,
        bool applyByDefault = true,
        MonoDetourManager? manager = null) =>
        (manager ?? Instance)
        .Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook Postfix(
        PostfixSignature hook,
        MonoDetourConfig? config = null,
        bool applyByDefault = true,
        MonoDetourManager? manager = null) =>
        (manager ?? Instance)
		.Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);

	public static MonoDetourHook ILHook(
		ILManipulationInfo.Manipulator manipulator,
		MonoDetourConfig? config = null,
		bool applyByDefault = true,
		MonoDetourManager? manager = null) =>
		(manager ?? Instance).ILHook(Target(), manipulator, config, applyByDefault);

    public static System.Reflection.MethodBase Target()
    {
        System.Type type = typeof(global::RoR2.GenericPickupController);
        // Casting -1 to BindingFlags sets every flag bit, so Init is found whatever its visibility
        // and whether it is static or instance.
        System.Reflection.MethodInfo method = type.GetMethod("Init", (System.Reflection.BindingFlags)(-1), null, new System.Type[] {   }, null);

		if (method is null)
		{
			throw new System.MissingMethodException("RoR2.GenericPickupController", "Init");
		}

        return method;
    }
    public delegate void PrefixSignature();
    public delegate void PostfixSignature();
}
