/*
 * Exposes prefix, postfix and IL hook helpers for RoR2's GenericPickupController.CreatePickup
 * overload that takes a CreatePickupInfo by reference. Each helper attaches through the given
 * manager, or through the default MonoDetour instance. Each helper calls Target first, which
 * throws MissingMethodException when no such overload exists, so no hook is created. The prefix
 * delegate gets the info by ref, and the postfix also gets the returned controller by ref.
 */
using MonoDetour;
using MonoDetour.Cil;
using MonoMod.Cil;
using UnityEngine;
using static MonoDetour.HookGen.DefaultMonoDetourManager;

namespace Mdh.RoR2.GenericPickupController;
internal static class CreatePickup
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
        // Casting -1 to BindingFlags sets every flag bit, so public and non-public, static and
        // instance members all match. The ByRef parameter type picks out only the ref overload.
        System.Reflection.MethodInfo method = type.GetMethod("CreatePickup", (System.Reflection.BindingFlags)(-1), null, new System.Type[] { typeof(global::RoR2.GenericPickupController.CreatePickupInfo).MakeByRefType() }, null);

		if (method is null)
		{
			throw new System.MissingMethodException("RoR2.GenericPickupController", "CreatePickup");
		}

        return method;
    }
    public delegate void PrefixSignature(ref global::RoR2.GenericPickupController.CreatePickupInfo createPickupInfo);
    public delegate void PostfixSignature(ref global::RoR2.GenericPickupController.CreatePickupInfo createPickupInfo, ref global::RoR2.GenericPickupController returnValue);
}
