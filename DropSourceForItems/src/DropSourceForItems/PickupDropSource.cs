using RoR2;
using UnityEngine;

namespace DropSourceForItems;

internal static class PickupDropSource
{
	/// <summary>
	/// Records in the info the object that the pickup dropped from; the info carries it on to the
	/// droplet and to the pickup made from it.
	/// </summary>
	internal static void SetPickupDropSource(this ref GenericPickupController.CreatePickupInfo createPickupInfo, GameObject dropSource)
	{
		createPickupInfo.dropSource = dropSource;
	}
}
