// Stand-in for the game (RoR2), its pickups: only the types and members that the plug-ins use.
// The spawn methods that a plug-in hooks build their pickup info in the local slots that its IL
// patterns name. Not the real game.
using RoR2;
using UnityEngine;

namespace RoR2
{
    public struct PickupIndex
    {
        public int value;
        public PickupIndex(int value) => this.value = value;
        public override string ToString() => $"PickupIndex({value})";
    }

    public struct UniquePickup
    {
        public PickupIndex pickupIndex;
        public UniquePickup(PickupIndex pickupIndex) => this.pickupIndex = pickupIndex;
    }

    public enum TeamIndex { None = -1, Neutral, Player, Monster }

    public class Interactor : MonoBehaviour { }

    public class GenericPickupController : MonoBehaviour
    {
        public struct CreatePickupInfo
        {
            public Vector3 position;
            public Quaternion rotation;
            public UniquePickup pickup;
            public GameObject dropSource;
        }

        /// <summary>The info that the pickup was made from.</summary>
        public CreatePickupInfo createPickupInfo;

        public static GenericPickupController CreatePickup(ref CreatePickupInfo createPickupInfo)
        {
            var pickup = new GameObject("GenericPickup").AddComponent<GenericPickupController>();
            pickup.createPickupInfo = createPickupInfo;
            pickup.transform.position = createPickupInfo.position;
            StandIn.Fired.All.Add(pickup);
            return pickup;
        }
    }

    public class PickupDropletController : MonoBehaviour
    {
        public GenericPickupController.CreatePickupInfo createPickupInfo;
        public Vector3 velocity;

        /// <summary>
        /// This stub only builds the droplet object and records it in Fired. Nothing moves it by
        /// its velocity or makes it land, so CreatePickup below runs only when something calls it
        /// directly. In the game, the droplet flies and spawns its pickup when it lands.
        /// </summary>
        public static void CreatePickupDroplet(GenericPickupController.CreatePickupInfo pickupInfo, Vector3 position, Vector3 velocity)
        {
            var droplet = new GameObject("PickupDroplet").AddComponent<PickupDropletController>();
            droplet.createPickupInfo = pickupInfo;
            droplet.transform.position = position;
            droplet.velocity = velocity;
            StandIn.Fired.All.Add(droplet);
        }

        /// <summary>When the droplet lands, it becomes the pickup.</summary>
        public void CreatePickup()
        {
            GenericPickupController.CreatePickup(ref createPickupInfo);
        }
    }

    public class BaseCreatePickupDroplet : MonoBehaviour
    {
        public PickupIndex pickupIndex;
    }

    public class CreatePickupsFromDropTable : BaseCreatePickupDroplet
    {
        public void SpawnDroplet()
        {
            Vector3 velocity = Vector3.up * 20f;
            Quaternion rotation = Quaternion.identity;
            int dropCount = 1;
            UniquePickup pickup = new UniquePickup(pickupIndex);
            GenericPickupController.CreatePickupInfo createPickupInfo = new GenericPickupController.CreatePickupInfo();
            createPickupInfo.rotation = rotation;
            createPickupInfo.pickup = pickup;
            createPickupInfo.position = transform.position;
            for (int i = 0; i < dropCount; i++)
                PickupDropletController.CreatePickupDroplet(createPickupInfo, createPickupInfo.position, velocity);
        }
    }

    public class CreateItemPotentialFromPickedUpItems : BaseCreatePickupDroplet
    {
        public void SpawnDroplet()
        {
            GenericPickupController.CreatePickupInfo createPickupInfo = new GenericPickupController.CreatePickupInfo();
            createPickupInfo.pickup = new UniquePickup(pickupIndex);
            createPickupInfo.position = transform.position;
            PickupDropletController.CreatePickupDroplet(createPickupInfo, createPickupInfo.position, Vector3.up * 15f);
        }
    }

    public class ChestBehavior : MonoBehaviour { }

    public class OptionChestBehavior : MonoBehaviour { }

    public class ShopTerminalBehavior : MonoBehaviour { }

    public class ScavBackpackBehavior : MonoBehaviour { }

    public class RouletteChestController : MonoBehaviour { }

    public class ShrineChanceBehavior : MonoBehaviour { }

    public class PickupPickerController : MonoBehaviour { }

    public class ArenaMissionController : MonoBehaviour { }

    public class DLC4ProgressionController : MonoBehaviour { }
}

namespace EntityStates.HallowedCauldron
{
    /// <summary>The cauldron grants hexes: it throws each out as a droplet.</summary>
    public class GrantHexes : BaseState
    {
        public PickupIndex hexPickupIndex;

        public void SpawnHex()
        {
            int hexCount = 1;
            float angle = 360f / hexCount;
            Vector3 spawnPosition = transform.position + Vector3.up * 2f;
            Vector3 velocity = Vector3.up * 15f;
            UniquePickup pickup = new UniquePickup(hexPickupIndex);
            GenericPickupController.CreatePickupInfo createPickupInfo = new GenericPickupController.CreatePickupInfo();
            createPickupInfo.pickup = pickup;
            createPickupInfo.position = spawnPosition;
            PickupDropletController.CreatePickupDroplet(createPickupInfo, spawnPosition, velocity);
        }
    }
}
