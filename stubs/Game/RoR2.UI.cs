// Stand-in for the game (RoR2), its HUD and inventories: only the types and members that the
// plug-ins use. The methods that a plug-in's IL hook matches keep the locals that it names.
// Not the real game.
using System;
using System.Collections.Generic;
using System.Linq;
using RoR2;
using UnityEngine;
using UnityEngine.UI;

/// <summary>Finds the children that a prefab names by key.</summary>
public class ChildLocator : MonoBehaviour
{
    public readonly Dictionary<string, Transform> transformPairs = new();

    public Transform FindChild(string childName) => transformPairs.TryGetValue(childName, out var child) ? child : null;
}

namespace RoR2
{
    public enum ItemIndex { None = -1 }

    public enum ItemTier { Tier1, Tier2, Tier3, Lunar, Boss, NoTier, VoidTier1 }

    public class ItemDef : UnityEngine.Object
    {
        public ItemIndex itemIndex = ItemIndex.None;
        public ItemTier tier;
        public bool hidden;
    }

    public static class ItemCatalog
    {
        private static ItemDef[] _itemDefs = Array.Empty<ItemDef>();

        public static void SetItemDefs(ItemDef[] newItemDefs)
        {
            _itemDefs = newItemDefs;
            for (int i = 0; i < newItemDefs.Length; i++)
                newItemDefs[i].itemIndex = (ItemIndex)i;
        }

        public static ItemDef GetItemDef(ItemIndex itemIndex) =>
            itemIndex >= 0 && (int)itemIndex < _itemDefs.Length ? _itemDefs[(int)itemIndex] : null;
    }

    public class Inventory : MonoBehaviour
    {
        private readonly Dictionary<ItemIndex, int> _itemStacks = new();
        public readonly List<ItemIndex> itemAcquisitionOrder = new();

        public event Action onInventoryChanged;
        public event Action<KeyItemIndex> onKeyItemAddedClient;

        public void GiveKeyItem(KeyItemIndex keyItemIndex) => onKeyItemAddedClient?.Invoke(keyItemIndex);

        public void GiveItem(ItemDef itemDef, int count = 1)
        {
            if (!itemAcquisitionOrder.Contains(itemDef.itemIndex))
                itemAcquisitionOrder.Add(itemDef.itemIndex);
            _itemStacks[itemDef.itemIndex] = GetItemCountEffective(itemDef) + count;
            onInventoryChanged?.Invoke();
        }

        public int GetItemCountEffective(ItemDef itemDef) => _itemStacks.TryGetValue(itemDef.itemIndex, out var count) ? count : 0;

        public int GetTotalItemCount() => _itemStacks.Values.Sum();
    }

    public class CharacterMaster : MonoBehaviour
    {
        public GameObject bodyInstanceObject;

        public Inventory inventory => GetComponent<Inventory>();

        public CharacterBody GetBody() => bodyInstanceObject != null ? bodyInstanceObject.GetComponent<CharacterBody>() : null;
    }

    public class CombatSquad : MonoBehaviour
    {
        public readonly List<CharacterMaster> membersList = new();
    }

    public class BossGroup : MonoBehaviour
    {
        public struct BossMemory { }

        public static readonly List<BossGroup> instancesList = new();

        public CombatSquad combatSquad => GetComponent<CombatSquad>();

        private void Awake() => instancesList.Add(this);

        private void OnDestroy() => instancesList.Remove(this);

        /// <summary>The group whose squad holds the master of the given body.</summary>
        public static BossGroup FindBossGroup(GameObject body) =>
            instancesList.FirstOrDefault(group => group.combatSquad.membersList.Any(master => master != null && master.bodyInstanceObject == body));
    }

    public enum KeyItemIndex { None = -1 }

    public class EscapeSequenceController : MonoBehaviour { }

    public class CharacterMasterNotificationQueue : MonoBehaviour
    {
        public class NotificationInfo { }
    }

    public class DamageDealtMessage
    {
        public GameObject attacker;
        public GameObject victim;
        public float damage;
    }
}

namespace RoR2.UI
{
    public class ItemInventoryDisplay : MonoBehaviour
    {
        public Inventory inventory;
        public CharacterBody _characterBody;
        public int shownItemCount;

        public void SetSubscribedInventory(Inventory newInventory)
        {
            if (inventory == newInventory)
                return;
            if (inventory != null)
                inventory.onInventoryChanged -= OnInventoryChanged;
            inventory = newInventory;
            _characterBody = inventory != null && inventory.GetComponent<CharacterMaster>() != null ? inventory.GetComponent<CharacterMaster>().GetBody() : null;
            if (inventory != null)
                inventory.onInventoryChanged += OnInventoryChanged;
            OnInventoryChanged();
        }

        /// <summary>
        /// This stub only counts the acquired item kinds into shownItemCount and builds no item
        /// icons, unlike the game's display, which lays out an icon for each item.
        /// </summary>
        public void OnInventoryChanged()
        {
            shownItemCount = inventory != null ? inventory.itemAcquisitionOrder.Count : 0;
        }
    }

    public class HUDBossHealthBarController : MonoBehaviour
    {
        public GameObject container;
        public BossGroup currentBossGroup;

        public void LateUpdate()
        {
            bool shouldBeActive = currentBossGroup != null && currentBossGroup.combatSquad.membersList.Count > 0;
            container.SetActive(shouldBeActive);
        }

        /// <summary>A hit on a boss makes its group the one the bar shows.</summary>
        public void OnClientDamageNotified(DamageDealtMessage damageDealtMessage)
        {
            GameObject victim = damageDealtMessage.victim;
            BossGroup bossGroup = BossGroup.FindBossGroup(victim);
            if (bossGroup != null && bossGroup != currentBossGroup)
                currentBossGroup = bossGroup;
        }
    }

    public class ScoreboardController : MonoBehaviour
    {
        public int stripCount;

        /// <summary>
        /// Rebuild here only counts its calls in stripCount and makes no strips, unlike the game's
        /// scoreboard, which builds a strip for each player.
        /// </summary>
        public void Rebuild() => stripCount++;

        public void OnDisable() { }
    }

    public class HUD : MonoBehaviour
    {
        private CharacterMaster _discoveredMaster;

        public ItemInventoryDisplay itemInventoryDisplay;
        public KeyItemIcon keyItemIcon;
        /// <summary>The master whose body the HUD follows.</summary>
        public CharacterMaster targetMaster;

        public event Action<CharacterMaster> onTargetMasterDiscovered;

        /// <summary>Each frame, a new target master is announced.</summary>
        public void Update()
        {
            if (targetMaster == _discoveredMaster) return;
            _discoveredMaster = targetMaster;
            if (targetMaster != null) onTargetMasterDiscovered?.Invoke(targetMaster);
        }

        public GameObject targetBodyObject => targetMaster != null ? targetMaster.bodyInstanceObject : null;

        public void Awake() { }

        public void OnDestroy() { }
    }

    public class ItemIcon : MonoBehaviour
    {
        public struct SetItemIndexArgs
        {
            public ItemIndex itemIndex;
            public int itemCount;
        }

        public RawImage image;
        public RawImage glowImage;
        public ItemIndex itemIndex;
        public int itemCount;

        public void SetItemIndex(SetItemIndexArgs args)
        {
            itemIndex = args.itemIndex;
            itemCount = args.itemCount;
        }
    }

    public class KeyItemIcon : MonoBehaviour
    {
        public struct DisplayData
        {
            public KeyItemIndex keyItemIndex;
            public int count;

            public bool Equals(ref DisplayData other) => keyItemIndex == other.keyItemIndex && count == other.count;
        }

        public DisplayData currentDisplayData;
        public CharacterBody targetBody;

        /// <summary>Shows the data, once the icon's own changes are made to it, if it differs.</summary>
        public void UpdateDisplay(DisplayData newDisplayData)
        {
            ModifyDisplayData(ref newDisplayData);
            if (!newDisplayData.Equals(ref currentDisplayData))
                currentDisplayData = newDisplayData;
        }

        public void ModifyDisplayData(ref DisplayData displayData) { }
    }

    /// <summary>Keeps as many elements, children of the container, as are asked for.</summary>
    public class UIElementAllocator<T> where T : Component
    {
        private readonly RectTransform _container;
        private readonly List<T> _elements = new();

        public UIElementAllocator(RectTransform containerTransform) => _container = containerTransform;

        public IReadOnlyList<T> elements => _elements;

        public void AllocateElements(int desiredCount)
        {
            while (_elements.Count > desiredCount)
            {
                UnityEngine.Object.Destroy(_elements[_elements.Count - 1].gameObject);
                _elements.RemoveAt(_elements.Count - 1);
            }
            while (_elements.Count < desiredCount)
            {
                var elementObject = new GameObject("Element");
                elementObject.transform.SetParent(_container, false);
                var element = elementObject.GetComponent<T>() ?? elementObject.AddComponent<T>();
                _elements.Add(element);
            }
        }
    }

    /// <summary>The spells shown beside the key item slot, one icon a spell.</summary>
    public class CursedBookExtraDisplay : MonoBehaviour
    {
        public int spellCount;
        public UIElementAllocator<RectTransform> iconAllocator;

        public void Awake() => iconAllocator = new UIElementAllocator<RectTransform>((RectTransform)transform);

        public void RebuildIcons() => iconAllocator.AllocateElements(spellCount);
    }

    public class HealthBar : MonoBehaviour { }

    public class BuffDisplay : MonoBehaviour { }

    public class AllyCardController : MonoBehaviour { }

    public class DifficultyBarController : MonoBehaviour { }

    public class NotificationUIController : MonoBehaviour { }

    public class InfiniteTowerWaveProgressBar : MonoBehaviour { }
}

namespace RoR2.ConVar
{
    public abstract class BaseConVar { }
}

namespace EntityStates.Seeker
{
    public class Meditate : BaseState { }
}

namespace EntityStates.Missions.ChampRush
{
    public class StartChampRush : EntityState { }
}

public class DroneTechSurvivorUIController : MonoBehaviour { }

public class DroneInfo { }

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.UI.Graphic
    {
        public string text;
    }
}
