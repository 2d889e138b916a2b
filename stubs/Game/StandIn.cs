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
        /// the boss health bar in the top centre cluster, the skills scaler, and the key item slot
        /// with its spells display.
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

            var bottomRight = Child(root.transform, "BottomRightCluster", new Vector3(500, -300));
            locator.transformPairs["BottomRightCluster"] = bottomRight.transform;
            var scaler = Child(bottomRight.transform, "Scaler", new Vector3(-10, 0));
            var keyItemSlot = Child(scaler.transform, "KeyItemSlot", new Vector3(-200, -10));
            hud.keyItemIcon = keyItemSlot.AddComponent<KeyItemIcon>();
            var displayRoot = Child(keyItemSlot.transform, "DisplayRoot");
            Child(keyItemSlot.transform, "NavFocusHighlight").AddComponent<RawImage>();
            var extraDisplay = Child(keyItemSlot.transform, "ExtraDisplay", new Vector3(-40, -40));
            extraDisplay.AddComponent<CursedBookExtraDisplay>();
            Child(extraDisplay.transform, "SpellSlotHolder").AddComponent<Image>();
            Child(displayRoot.transform, "BGPanel").AddComponent<Image>();
            Child(displayRoot.transform, "CooldownText", new Vector3(0, -5));
            Child(displayRoot.transform, "KeyItemTextBackgroundPanel", new Vector3(0, -30)).AddComponent<Image>();
            Child(displayRoot.transform, "FlashPanel, Reminder").AddComponent<Image>();
            return hud;
        }

        /// <summary>
        /// A key item icon as the scoreboard shows it: the icon, then its highlight, on a panel.
        /// </summary>
        public static KeyItemIcon KeyItemIcon(Color panelColor)
        {
            var panel = new GameObject("KeyItemPanel");
            panel.AddComponent<Image>().color = panelColor;
            var icon = Child(panel.transform, "KeyItemIcon").AddComponent<KeyItemIcon>();
            Child(icon.transform, "Icon").AddComponent<RawImage>();
            Child(icon.transform, "NavFocusHighlight").AddComponent<RawImage>();
            return icon;
        }

        /// <summary>An item icon as the scoreboard clones it: the icon, then its highlight.</summary>
        public static ItemIcon ItemIcon(string name = "ItemIconScoreboard_InGame(Clone)")
        {
            var itemIcon = new GameObject(name).AddComponent<ItemIcon>();
            itemIcon.image = Child(itemIcon.transform, "Icon").AddComponent<RawImage>();
            Child(itemIcon.transform, "NavFocusHighlight").AddComponent<RawImage>();
            return itemIcon;
        }

        /// <summary>A character's master, with its inventory, and its body.</summary>
        public static CharacterMaster Character(string name)
        {
            var body = new GameObject(name + "Body");
            body.AddComponent<CharacterBody>();
            var master = new GameObject(name + "Master").AddComponent<CharacterMaster>();
            master.gameObject.AddComponent<Inventory>();
            master.bodyInstanceObject = body;
            return master;
        }

        /// <summary>A boss: its character, in the boss group's squad.</summary>
        public static BossGroup Boss(string name)
        {
            var master = Character(name);
            var group = new GameObject(name + "BossGroup");
            group.AddComponent<CombatSquad>().membersList.Add(master);
            return group.AddComponent<BossGroup>();
        }
    }
}
