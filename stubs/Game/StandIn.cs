// The game's content that the stand-in plays: the prefabs the host spawns, built as the game's
// scenes and assets would hold them. Not the real game's content.
using RoR2;
using RoR2.UI;
using UnityEngine;
using UnityEngine.UI;

namespace StandIn
{
    public static class Prefabs
    {
        private static GameObject Child(Transform parent, string name, Vector3 localPosition = default)
        {
            var child = new GameObject(name);
            child.transform.SetParent(parent, false);
            child.transform.localPosition = localPosition;
            return child;
        }

        /// <summary>
        /// The game's HUD, inactive so that the host can set it up before it wakes: the item bar,
        /// and the boss health bar in the top centre cluster.
        /// </summary>
        public static HUD Hud()
        {
            var root = new GameObject("HUDSimple(Clone)");
            root.SetActive(false);
            var locator = root.AddComponent<ChildLocator>();
            var hud = root.AddComponent<HUD>();

            var itemBar = Child(root.transform, "ItemInventoryDisplayRoot", new Vector3(0, 300));
            var itemDisplay = Child(itemBar.transform, "ItemInventoryDisplay");
            ((RectTransform)itemDisplay.transform).sizeDelta = new Vector2(0, 60);
            itemDisplay.AddComponent<Image>();
            hud.itemInventoryDisplay = itemDisplay.AddComponent<ItemInventoryDisplay>();

            var cluster = Child(root.transform, "TopCenterCluster", new Vector3(0, 400));
            locator.transformPairs["TopCenterCluster"] = cluster.transform;
            var bossBarRoot = Child(cluster.transform, "BossHealthBarRoot");
            var container = Child(bossBarRoot.transform, "Container");
            Child(Child(container.transform, "BossHealthBarContainer").transform, "BackgroundPanel", new Vector3(0, -20));
            bossBarRoot.AddComponent<HUDBossHealthBarController>().container = container;
            return hud;
        }

        /// <summary>A boss: its body, and its master in the boss group's squad, with an inventory.</summary>
        public static BossGroup Boss(string name)
        {
            var body = new GameObject(name + "Body");
            body.AddComponent<CharacterBody>();
            var master = new GameObject(name + "Master").AddComponent<CharacterMaster>();
            master.gameObject.AddComponent<Inventory>();
            master.bodyInstanceObject = body;
            var group = new GameObject(name + "BossGroup");
            group.AddComponent<CombatSquad>().membersList.Add(master);
            return group.AddComponent<BossGroup>();
        }
    }
}
