/*
 * After every HUD Awake, a coroutine waits for the HUD's item inventory display, clones it under
 * BossInventoryName and hides it. After a short delay it reparents, resizes, positions and fades
 * the clone below the boss health bar. The clone is stored in Main, where the visibility hooks and
 * config handlers read it.
 */
using HG;
using MonoDetour;
using MonoDetour.HookGen;
using RoR2.UI;
using UnityEngine;
using R2API;

namespace ShowBossInventory;

[MonoDetourTargets(typeof(HUD))]
internal static class SetupInventory
{
    private const float _bossInventorySizeDeltaX = -230f;
    private const float _bossInventoryLocalPositionX = 115f;

    [MonoDetourHookInitialize]
    static void Setup()
    {
        Mdh.RoR2.UI.HUD.Awake.Postfix(HudAwake);
    }

    static void HudAwake(HUD hud)
    {
        // Started on the HUD, so the coroutine stops if that HUD is destroyed.
        hud.StartCoroutine(WaitForShitToNotBeNull(hud));
    }

    static System.Collections.IEnumerator WaitForShitToNotBeNull(HUD hud)
    {
        Main.HUD = hud;

        int debugAttempts = 0;
        // It waits one fixed update per failed check. On the eleventh failed check it logs and
        // gives up, leaving the clone null, so the visibility hooks do nothing.
        while (hud.itemInventoryDisplay == null || hud.itemInventoryDisplay.gameObject == null) //Just in case our hook gets called before those things are set, it'll be caught here
        {
            debugAttempts++;
            if (debugAttempts > 10)
            {
                Log.Error("Couldn't find the HUD's inventory display in 10 attempts!");
                yield break;
            }
            yield return new UnityEngine.WaitForFixedUpdate();
        }

        // False asks PrefabAPI not to register the clone for networking, matching the mod's
        // no-sync compatibility.
        Main.InventoryClone = PrefabAPI.InstantiateClone(hud.itemInventoryDisplay.gameObject, Main.BossInventoryName, false);
        Main.InventoryClone.SetActive(false); //Default false

        // The 0.25 second wait runs before the layout step, which looks up the boss health bar
        // children.
        yield return new WaitForSeconds(0.25f);
        EditInventoryDisplayUI();
    }

    static void EditInventoryDisplayUI()
    {
        //Do below early to clone it's size and needed positioning
        Main.InventoryClone.transform.SetParent(Main.HUD.itemInventoryDisplay.transform.parent);

        var cluster = Main.HUD.GetComponent<ChildLocator>().FindChild("TopCenterCluster");
        Main.BossHealthBarRootContainer = cluster.Find("BossHealthBarRoot/Container");
        var healthBarContainer = Main.BossHealthBarRootContainer.Find("BossHealthBarContainer/BackgroundPanel");

        var rectTransform = Main.InventoryClone.GetComponent<RectTransform>();
        // Only the x size delta changes, which narrows the panel relative to its anchors; the
        // height is kept.
        rectTransform.sizeDelta = new Vector2(_bossInventorySizeDeltaX, rectTransform.sizeDelta.y);

        // The world position takes the health bar background's y and z first. The local position
        // below then sets x to 115 and lowers y by the offset.
        Main.InventoryClone.transform.position = new Vector3(0, healthBarContainer.position.y, healthBarContainer.position.z);
        Main.InventoryClone.transform.localScale = Vector3.one;
        // The clone moves down 50 units with the CleanestHud mod and 75 without it.
        int localPositionYOffset = ModSupport.CleanestHudMod.ModIsRunning ? 50 : 75;
        Main.InventoryClone.transform.localPosition = new Vector3(_bossInventoryLocalPositionX, Main.InventoryClone.transform.localPosition.y - localPositionYOffset, Main.InventoryClone.transform.localPosition.z);

        var canvasGroup = Main.InventoryClone.EnsureComponent<CanvasGroup>();
        // Initial alpha from config; later changes arrive through the InventoryTransparency
        // handler.
        canvasGroup.alpha = ConfigOptions.InventoryTransparency.Value;

        //This is a dirty fix, but it works fine
        if (ModSupport.CleanestHudMod.ModIsRunning && Main.InventoryClone.TryGetComponent<UnityEngine.UI.Image>(out var image)) image.enabled = false;
    }
}
