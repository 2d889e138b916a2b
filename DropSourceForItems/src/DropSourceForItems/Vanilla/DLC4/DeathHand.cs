/*
 * Patches the hallowed cauldron's GrantHexes.SpawnHex so that the pickup it creates records the
 * entity state's GameObject as its drop source. The IL hook finds where local 2 is stored into the
 * position field of the CreatePickupInfo in local 5. After that store it loads the struct and
 * passes it with the state instance to a delegate that sets the drop source. It then stores the
 * returned copy back into local 5.
 */
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.HookGen;
using MonoMod.Cil;
using Mono.Cecil.Cil;
using RoR2;
using UnityEngine;

namespace DropSourceForItems.Vanilla.DLC4;

[MonoDetourTargets(typeof(EntityStates.HallowedCauldron.GrantHexes))]
internal static class DeathHand
{
	/// <summary>
	/// This is a fixed IL local index. If the game's locals shift, the match fails and
	/// ThrowIfFailure throws when the hook is applied.
	/// </summary>
	private const int _createPickupInfoVariableNumber = 5;

    [MonoDetourHookInitialize]
    static void Setup()
    {
        Mdh.EntityStates.HallowedCauldron.GrantHexes.SpawnHex.ILHook(GrantHexes_SpawnHex);
    }

	private static void GrantHexes_SpawnHex(ILManipulationInfo info)
	{
		ILWeaver w = new(info);

        w.MatchRelaxed(
			x => x.MatchLdloca(_createPickupInfoVariableNumber),
			x => x.MatchLdloc(2),
			x => x.MatchStfld("RoR2.GenericPickupController/CreatePickupInfo", "position") && w.SetCurrentTo(x)
        ).ThrowIfFailure()
        .InsertAfterCurrent(
			w.Create(global::Mono.Cecil.Cil.OpCodes.Ldloc, _createPickupInfoVariableNumber),
			w.Create(global::Mono.Cecil.Cil.OpCodes.Ldarg_0),
			w.CreateDelegateCall<System.Func<global::RoR2.GenericPickupController.CreatePickupInfo, EntityStates.HallowedCauldron.GrantHexes, global::RoR2.GenericPickupController.CreatePickupInfo>>(
				static (createPickupInfo, grantHexes) =>
				{
					// A missing state or GameObject leaves the info as it was.
					if (grantHexes == null || grantHexes.gameObject == null)
					{
						return createPickupInfo;
					}

					createPickupInfo.SetPickupDropSource(grantHexes.gameObject);
					return createPickupInfo;
				}
			),
			w.Create(global::Mono.Cecil.Cil.OpCodes.Stloc, _createPickupInfoVariableNumber)
		);
	}
}
