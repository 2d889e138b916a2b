/*
 * Patches the SpawnDroplet methods of two RoR2 droplet spawners so that each pickup they create
 * records the spawner's GameObject as its drop source. Both IL hooks share one weaver routine. It
 * finds where the CreatePickupInfo local's position field is stored, then loads that struct and
 * passes it with the spawner instance to a delegate that sets the drop source. It then writes the
 * result back into the same local slot. MonoDetour registers the hooks when it runs Setup at
 * plugin load.
 */
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.HookGen;
using MonoMod.Cil;
using Mono.Cecil.Cil;
using RoR2;
using UnityEngine;

namespace DropSourceForItems.Vanilla.DLC4;

[MonoDetourTargets(typeof(CreateItemPotentialFromPickedUpItems))]
[MonoDetourTargets(typeof(CreatePickupsFromDropTable))]
internal static class BaseCreatePickupDroplet
{
	/// <summary>
	/// IL local slots that hold the CreatePickupInfo in the drop-table SpawnDroplet and in the
	/// picked-up-items one. If the game reorders locals, the match fails and throws.
	/// </summary>
	private const int _dropTableCreatePickupInfoVariableNumber = 4;
	private const int _pickedUpItemsCreatePickupInfoVariableNumber = 0;

    [MonoDetourHookInitialize]
    static void Setup()
    {
        Mdh.RoR2.CreateItemPotentialFromPickedUpItems.SpawnDroplet.ILHook(CreateItemPotentialFromPickedUpItems_SpawnDroplet);
        Mdh.RoR2.CreatePickupsFromDropTable.SpawnDroplet.ILHook(CreatePickupsFromDropTable_SpawnDroplet);
    }

	private static void CreatePickupsFromDropTable_SpawnDroplet(ILManipulationInfo info) => 
		SetDropSourceAfterPosition(info, _dropTableCreatePickupInfoVariableNumber);

	private static void CreateItemPotentialFromPickedUpItems_SpawnDroplet(ILManipulationInfo info) => 
		SetDropSourceAfterPosition(info, _pickedUpItemsCreatePickupInfoVariableNumber);

	private  static void SetDropSourceAfterPosition(ILManipulationInfo info, int createPickupInfoVariableNumber)
	{
		ILWeaver w = new(info);

        // The match needs the local's address, this, two calls and then the stfld to position.
        // SetCurrentTo parks the cursor on that stfld, so the inserted code runs right after
        // position is set and before anything later reads the info.
        w.MatchRelaxed(
            x => x.MatchLdloca(createPickupInfoVariableNumber),
			x => x.MatchLdarg(0),
			x => x.MatchCallOrCallvirt(out _),
			x => x.MatchCallOrCallvirt(out _),
			x => x.MatchStfld("RoR2.GenericPickupController/CreatePickupInfo", "position") && w.SetCurrentTo(x)
        ).ThrowIfFailure()
        .InsertAfterCurrent(
			w.Create(global::Mono.Cecil.Cil.OpCodes.Ldloc, createPickupInfoVariableNumber),
			w.Create(global::Mono.Cecil.Cil.OpCodes.Ldarg_0),
			w.CreateDelegateCall<System.Func<global::RoR2.GenericPickupController.CreatePickupInfo, global::RoR2.BaseCreatePickupDroplet, global::RoR2.GenericPickupController.CreatePickupInfo>>(
				static (createPickupInfo, baseCreatePickupDroplet) =>
				{
					// With no spawner or no GameObject, the info comes back unchanged, so the
					// droplet still spawns, just without a drop source.
					if (baseCreatePickupDroplet == null || baseCreatePickupDroplet.gameObject == null)
					{ 
						return createPickupInfo;
					}

					// The info travels by value, so the updated copy must be returned and stored
					// back by the stloc that follows the delegate call.
					createPickupInfo.SetPickupDropSource(baseCreatePickupDroplet.gameObject);
					return createPickupInfo;
				}
			),
			w.Create(global::Mono.Cecil.Cil.OpCodes.Stloc, createPickupInfoVariableNumber)
		);
	}
}
