// The host's part: the loader stand-in starts the five plug-ins as the game's loader would, then
// the game stand-in plays the moments that their hooks wait for, and each change is printed.
using System;
using System.IO;
using System.Linq;
using BepInEx.Bootstrap;
using BepInEx.Configuration;
using RoR2;
using RoR2.Projectile;
using RoR2.UI;
using StandIn;
using UnityEngine;

// Plug-ins are loaded first because every section below looks up its plug-in in
// Chainloader.PluginInfos and reads its config.
Console.WriteLine("== Loader: starting the plug-ins");
// Each name becomes a DLL path beside the running program; for example, DropSourceForItems becomes
// base-directory/DropSourceForItems.dll.
Chainloader.Start(new[] { "DamageSourceForEnemies", "DamageSourceForEquipment", "ShowBossInventory", "CleanestHud", "DropSourceForItems" }
    .Select(name => Path.Combine(AppContext.BaseDirectory, name + ".dll")));
// PluginInfos is keyed by GUID, which is why the sections below look plug-ins up by strings such
// as Galvirex.DamageSourceForEnemies.
foreach (var info in Chainloader.PluginInfos.Values)
    Console.WriteLine($"started {info.Metadata.GUID} {info.Metadata.Version}");

// The five sections run in this order and share StandIn.Fired and StandIn.Assets, which nothing
// here clears between sections.
DamageSourceForEnemiesPart();
DamageSourceForEquipmentPart();
ShowBossInventoryPart();
CleanestHudPart();
DropSourceForItemsPart();

static void DamageSourceForEnemiesPart()
{
    Console.WriteLine();
    Console.WriteLine("== 001 DamageSourceForEnemies");
    var plugin = Chainloader.PluginInfos["Galvirex.DamageSourceForEnemies"].Instance;
    // The section and key must match the plug-in's binding exactly; otherwise TryGetEntry leaves
    // wurmEntry null and the next line throws.
    plugin.Config.TryGetEntry<bool>("Enemies", "Gilded wurm contact damage sources", out var wurmEntry);
    Console.WriteLine($"config {wurmEntry.Definition} = {wurmEntry.Value}");

    var enemy = Prefabs.Character("Enemy").GetBody();
    // Adds a fresh EntityStateMachine to the enemy on every call and sets the state on it, so
    // states never share a machine. Returning the state lets the caller fire its methods directly.
    T Enter<T>(T state) where T : EntityStates.EntityState
    {
        enemy.gameObject.AddComponent<EntityStates.EntityStateMachine>().SetState(state);
        return state;
    }
    // Runs the attack, then takes the most recent recorded object of type T from StandIn.Fired and
    // prints its damage type, left-aligned to 44 characters.
    void Show<T>(string what, Action fire, Func<T, DamageTypeCombo?> damageType)
    {
        fire();
        Console.WriteLine($"{what,-44} {damageType(StandIn.Fired.Last<T>())?.ToString() ?? "no damage type"}");
    }
    DamageTypeCombo? Blast(BlastAttack a) => a.damageType;
    DamageTypeCombo? Overlap(OverlapAttack a) => a.damageType;
    // A projectile carries its damage type as a nullable override, so one fired without an
    // override prints no damage type.
    DamageTypeCombo? Projectile(FireProjectileInfo p) => p.damageTypeOverride;

    var proliferate = Enter(new EntityStates.BigMush.Proliferate());
    Show<BlastAttack>("Shruum Proliferate blast", proliferate.FireBlastAttack, Blast);
    Show<OverlapAttack>("Shruum Proliferate head smash", proliferate.FireHeadSmashMeleeAttack, Overlap);
    Show<FireProjectileInfo>("Shruum Proliferate mush projectile", () => proliferate.FireMushProjectile(new Ray(Vector3.zero, Vector3.up), 1f, 0f, 30f), Projectile);
    var regrowth = Enter(new EntityStates.BigMush.Regrowth());
    Show<BlastAttack>("Shruum Regrowth blast", () => regrowth.FireBlastAttack(Vector3.zero), Blast);
    Show<BlastAttack>("Shruum Regrowth jump attack", regrowth.FireJumpAttack, Blast);
    Show<BlastAttack>("Shruum Regrowth landing blast", regrowth.FireLandingBlastAttack, Blast);
    Show<FireProjectileInfo>("Shruum Regrowth mushrum projectile", () => regrowth.FireMushrumProjectiles(1f, 0f, 30f), Projectile);
    // Giving the state a damage type before firing again shows the case where the game has already
    // given the mushrum projectiles a source, for comparison with the line above.
    regrowth.mushrumDamageType = DamageTypeCombo.GenericSpecial;
    Show<FireProjectileInfo>("  ...one the game gave a source", () => regrowth.FireMushrumProjectiles(1f, 0f, 30f), Projectile);
    Show<BlastAttack>("Shruum SporeCoat blast", Enter(new EntityStates.BigMush.SporeCoat()).FireBlastAttack, Blast);
    // A HealthComponent is added only here, so every Shruum attack above ran on a body without
    // one, and every state from the Mimic on runs with one.
    enemy.gameObject.AddComponent<HealthComponent>();
    Show<DamageInfo>("Mimic DevouredBody damage", Enter(new EntityStates.Mimic.Devour.DevouredBody()).FixedUpdate, d => d.damageType);
    Show<OverlapAttack>("Mimic Lick", Enter(new EntityStates.Mimic.Monster.Lick()).AuthorityFireAttack, Overlap);
    var dive = Enter(new EntityStates.Swift.FlyingToDive());
    Show<OverlapAttack>("Swift dive grab", dive.FixedUpdate, Overlap);
    Show<BlastAttack>("Swift dive slam", () => dive.ExecuteSlamEffect(Vector3.zero), Blast);
    // Stuck is fired just by entering it, so the DamageInfo shown is whatever entering the state
    // records.
    Show<DamageInfo>("Swift stuck damage", () => Enter(new EntityStates.Swift.Stuck()), d => d.damageType);
    Show<OverlapAttack>("Lynx berserker swipe", () => Enter(new EntityStates.Lynx2Monster.TwoSwipes()).HandleSlash("Slash", "Muzzle", "Sword"), Overlap);
    Show<BlastAttack>("Lynx berserker slam", Enter(new EntityStates.Lynx2Monster.FrenziedUpsetPoundSlamState()).DetonateAuthority, Blast);
    Show<OverlapAttack>("Lynx ambusher spear strike", Enter(new EntityStates.LynxAmbusher.SpearStrike()).FireSpearStrike, Overlap);
    Show<OverlapAttack>("Lynx ambusher stationary spear strike", Enter(new EntityStates.LynxAmbusher.SpearStrikeStationary()).FireSpearStrike, Overlap);
    Show<FireProjectileInfo>("Lynx ambusher hurled spear", Enter(new EntityStates.LynxAmbusher.HunterHurlThrow()).FixedUpdate, Projectile);
    Show<FireProjectileInfo>("Lynx ghost turret arrow", Enter(new EntityStates.LynxGhostTurret.GhostArrow()).FixedUpdate, Projectile);
    Show<OverlapAttack>("Lynx pup nibble", Enter(new EntityStates.MiniLynx.Nibble()).AuthorityFireAttack, Overlap);
    Show<FireProjectileInfo>("Spirit ring of fire", Enter(new EntityStates.SpiritMonster.RingOfFire()).FireProjectile, Projectile);
    var groundPound = Enter(new EntityStates.Totem.GroundPound());
    Show<BlastAttack>("Totem ground pound", groundPound.OnHitGround, Blast);
    Show<FireProjectileInfo>("Totem ground pound landing", groundPound.FireLandingAOEAttackServer, Projectile);
    Show<FireProjectileInfo>("Totem soul blast", Enter(new EntityStates.Totem.SoulBlast()).FixedUpdate, Projectile);
    Show<FireProjectileInfo>("Totem sacrifice projectiles", () => Enter(new EntityStates.Totem.SacrificeSuccess()).FireProjectilesAuthority(4), Projectile);
    var assail = Enter(new EntityStates.ChampRushReaper.AssailState());
    Show<OverlapAttack>("Anima harvester assail slash", () => assail.FireMeleeSlash("Sword", "Muzzle"), Overlap);
    Show<FireProjectileInfo>("Anima harvester assail swipe", () => assail.FireSwipeProjectileAuthority(new Ray(Vector3.zero, Vector3.forward), 0f, 0f), Projectile);
    Show<FireProjectileInfo>("Anima harvester brambles", () => Enter(new EntityStates.ChampRushReaper.FireBrambles()).FireBrambleAuthority(null, Vector3.zero), Projectile);
    Show<OverlapAttack>("Anima harvester reap", () => Enter(new EntityStates.ChampRushReaper.Reap2()).FireReapOverlapAttack("Scythe"), Overlap);
    Show<FireProjectileInfo>("Anima harvester haunt cast", Enter(new EntityStates.ChampRushReaper.Haunt4CastEnter()).FixedUpdate, Projectile);
    Show<FireProjectileInfo>("AugmentedVoidReaver portal bomb", () => Enter(new AugmentedVoidReaver.BetterPortalBomb()).FireBomb(Vector3.one), Projectile);

    Console.WriteLine("the game's content loads:");
    // Builds an empty GameObject named after the key's file name without its extension, so a key
    // ending in /Foo.prefab gives Foo. It then adds one T component and registers the object under
    // the key in StandIn.Assets.
    GameObject Prefab<T>(string key) where T : Component
    {
        var prefab = new GameObject(Path.GetFileNameWithoutExtension(key));
        prefab.AddComponent<T>();
        StandIn.Assets.Register(key, prefab);
        return prefab;
    }
    var laserWurm = Prefab<ContactDamage>(RoR2BepInExPack.GameAssetPathsBetter.RoR2_DLC4.GildedWurmLaserBody_prefab);
    var orbWurm = Prefab<ContactDamage>(RoR2BepInExPack.GameAssetPathsBetter.RoR2_DLC4.GildedWurmOrbBody_prefab);
    // Read after both wurms are registered; each value is the damageSource on the ContactDamage
    // component that Prefab added.
    Console.WriteLine($"  gilded wurms' contact damage: {laserWurm.GetComponent<ContactDamage>().damageType.damageSource}, {orbWurm.GetComponent<ContactDamage>().damageType.damageSource}");
    var primaryFamily = new RoR2.Skills.SkillFamily { name = "PolyLemurianPrimaryFamily", variants = new[] { new RoR2.Skills.SkillFamily.Variant { skillName = "Bite" } } };
    var secondaryFamily = new RoR2.Skills.SkillFamily { name = "PolyLemurianSecondaryFamily", variants = new[] { new RoR2.Skills.SkillFamily.Variant { skillName = "Fireball" } } };
    StandIn.Assets.Register(RoR2BepInExPack.GameAssetPathsBetter.RoR2_DLC4_ShrineCompulsion.PolyLemurianPrimaryFamily_asset, primaryFamily);
    // Printed while only the primary family is registered. Comparing it with the line after the
    // secondary is registered shows whether anything waits for both.
    Console.WriteLine($"  primary family loaded: primary {primaryFamily.variants[0].skillName}, secondary {secondaryFamily.variants[0].skillName}");
    StandIn.Assets.Register(RoR2BepInExPack.GameAssetPathsBetter.RoR2_DLC4_ShrineCompulsion.PolyLemurianSecondaryBody_asset, secondaryFamily);
    Console.WriteLine($"  secondary family loaded too: primary {primaryFamily.variants[0].skillName}, secondary {secondaryFamily.variants[0].skillName}");
    // Seven projectile keys; each is built with a ProjectileDamage component and printed with its
    // damage source once registered.
    foreach (var key in new[] {
        RoR2BepInExPack.GameAssetPathsBetter.RoR2_DLC4.MalachiteEnergyProjectile_prefab,
        RoR2BepInExPack.GameAssetPathsBetter.RoR2_DLC4_ReaperBoss.ReaperBossAssailSlashProjectile_prefab,
        RoR2BepInExPack.GameAssetPathsBetter.RoR2_DLC4_ReaperBoss.ReaperBossAssailSlashProjectileRightVariant_prefab,
        RoR2BepInExPack.GameAssetPathsBetter.RoR2_DLC4.ReaperBossAssailSlashMalachiteProjectile_prefab,
        RoR2BepInExPack.GameAssetPathsBetter.RoR2_DLC4.ReaperBossAssailSlashMalachiteProjectileRightVariant_prefab,
        RoR2BepInExPack.GameAssetPathsBetter.RoR2_DLC4_ReaperBoss.SoulStormRecastBossProjectile_prefab,
        RoR2BepInExPack.GameAssetPathsBetter.RoR2_DLC4_ReaperBoss.BrambleStormSpikeProjectileGround_prefab })
    {
        var prefab = Prefab<ProjectileDamage>(key);
        // The name is padded to 52 characters so the damage sources line up in a column.
        Console.WriteLine($"  {prefab.name,-52} damage source {prefab.GetComponent<ProjectileDamage>().damageType.damageSource}");
    }
}

static void DamageSourceForEquipmentPart()
{
    Console.WriteLine();
    Console.WriteLine("== 002 DamageSourceForEquipment");
    var plugin = Chainloader.PluginInfos["Galvirex.DamageSourceForEquipment"].Instance;
    // Same lookup rule as in the enemy section: a wrong section or key leaves entry null.
    plugin.Config.TryGetEntry<bool>("Aspects", "Make aspect effect damage count as equipment damage", out var entry);
    Console.WriteLine($"config {entry.Definition} = {entry.Value}");
    Console.WriteLine($"reserved proc type: {DamageSourceForEquipment.Main.AddEquipmentDamageSource}");

    // One Commando body with an EquipmentSlot serves every equipment report below.
    var body = new GameObject("Commando").AddComponent<CharacterBody>();
    var slot = body.gameObject.AddComponent<EquipmentSlot>();
    var state = new EntityStates.GoldGat.GoldGatFire();
    body.gameObject.AddComponent<EntityStates.EntityStateMachine>().SetState(state);

    Report("gold gat bullet", () => state.FireBullet(), (BulletAttack a) => a.damageType.damageSource);
    var battery = new EntityStates.QuestVolatileBattery.CountDown();
    body.gameObject.AddComponent<EntityStates.EntityStateMachine>().SetState(battery);
    Report("volatile battery blast", () => battery.Detonate(), (BlastAttack a) => a.damageType.damageSource);
    // The orb is made with only attacker set, and its OnArrival is called directly; that is the
    // method the LightningStrikeOrb OnArrival hooks target.
    Report("lightning strike", () => new RoR2.Orbs.LightningStrikeOrb { attacker = body.gameObject }.OnArrival(), (BlastAttack a) => a.damageType.damageSource);
    // The two missile lines contrast a missile fired through the equipment slot with a direct
    // MissileUtils.FireMissile call that no equipment makes.
    Report("missile from the equipment", () => slot.FireMissile(), (FireProjectileInfo p) => p.damageTypeOverride?.damageSource);
    // Arguments follow the eleven-parameter FireMissile order: position, attacker body, a default
    // ProcChainMask, no victim, 3 damage, no crit, no prefab, Item colour, fired upward, zero
    // force and addMissileProc true.
    Report("missile from elsewhere", () => MissileUtils.FireMissile(body.corePosition, body, default, null, 3f, false, null, DamageColorIndex.Item, Vector3.up, 0f, true), (FireProjectileInfo p) => p.damageTypeOverride?.damageSource);
    Report("molotov", () => slot.FireMolotov(), (FireProjectileInfo p) => p.damageTypeOverride?.damageSource);
    Report("vending machine", () => slot.FireVendingMachine(), (FireProjectileInfo p) => p.damageTypeOverride?.damageSource);
    Report("saw", () => slot.FireSaw(), (FireProjectileInfo p) => p.damageTypeOverride?.damageSource);
    var egg = new GameObject("FireballVehicle").AddComponent<FireballVehicle>();
    // OnPassengerEnter comes first, so the detonation happens with the Commando inside the egg.
    egg.OnPassengerEnter(body.gameObject);
    Report("volcanic egg burst", () => egg.DetonateServer(), (BlastAttack a) => a.damageType.damageSource);
    // Runs before the fire-trail report, which reads body.fireTrail on the next line.
    body.UpdateFireTrail();
    // This report and the two after it are the aspect effects named by the config entry printed at
    // the top of this section.
    Report("fire trail (aspect)", () => body.fireTrail.MyFixedUpdate(0.2f), (BlastAttack a) => a.damageType.damageSource);
    Report("malachite spikes (aspect)", () => body.UpdateAffixPoison(0.1f), (FireProjectileInfo p) => p.damageTypeOverride?.damageSource);
    Report("aurelionite attack (aspect)", () => AffixAurelioniteBehavior.FireAurelioniteAttack(Vector3.zero, Vector3.up, body, true), (BlastAttack a) => a.damageType.damageSource);
}

static void ShowBossInventoryPart()
{
    Console.WriteLine();
    Console.WriteLine("== 003 ShowBossInventory");
    var config = Chainloader.PluginInfos["Galvirex.ShowBossInventory"].Instance.Config;
    // Three items: a visible tier-1 item, a hidden tier-1 item and one with NoTier, matching the
    // hidden/no-tier case that a config entry below names.
    var syringe = new ItemDef { name = "Syringe", tier = ItemTier.Tier1 };
    var hiddenBoost = new ItemDef { name = "HiddenBoost", tier = ItemTier.Tier1, hidden = true };
    var noTierMarker = new ItemDef { name = "NoTierMarker", tier = ItemTier.NoTier };
    ItemCatalog.SetItemDefs(new[] { syringe, hiddenBoost, noTierMarker });

    var hud = Prefabs.Hud();
    // The clone is read only after the HUD is activated, because it is made when the HUD wakes.
    hud.gameObject.SetActive(true);
    var clone = ShowBossInventory.Main.InventoryClone.transform;
    Console.WriteLine($"HUD woke: clone {clone.name} made, active {clone.gameObject.activeSelf}");
    // Runs the engine for 0.3 seconds of game time before the clone's parent, size, position,
    // alpha and image state are printed.
    Engine.Run(0.3f);
    Console.WriteLine($"a quarter second later: under {clone.parent.name}, sizeDelta.x {((RectTransform)clone).sizeDelta.x}, localPosition {clone.localPosition}, alpha {clone.GetComponent<CanvasGroup>().alpha}, image on {clone.GetComponent<UnityEngine.UI.Image>().enabled}");

    var bar = hud.GetComponentInChildren<HUDBossHealthBarController>();
    var titan = Prefabs.Boss("Titan");
    // Titan's first member gets a visible item, while Vagrant's first member gets only the hidden
    // and no-tier items.
    titan.combatSquad.membersList[0].inventory.GiveItem(syringe);
    var vagrant = Prefabs.Boss("Vagrant");
    vagrant.combatSquad.membersList[0].inventory.GiveItem(hiddenBoost);
    vagrant.combatSquad.membersList[0].inventory.GiveItem(noTierMarker);

    // Prints whether the clone is active and the name of the inventory it shows, or nothing when
    // it has none.
    void Show(string moment) => Console.WriteLine($"{moment,-52} clone active {clone.gameObject.activeSelf}, showing {clone.GetComponent<ItemInventoryDisplay>().inventory?.name ?? "nothing"}");
    // The bar is driven by hand: each case sets currentBossGroup and then calls LateUpdate so the
    // change is picked up.
    bar.currentBossGroup = titan;
    bar.LateUpdate();
    Show("boss bar shows Titan (a Syringe):");
    bar.currentBossGroup = vagrant;
    bar.LateUpdate();
    Show("boss bar shows Vagrant (hidden and no-tier items):");
    bar.currentBossGroup = null;
    bar.LateUpdate();
    Show("no boss group:");
    // Only the victim is set on the message, and it is Titan's body object.
    bar.OnClientDamageNotified(new DamageDealtMessage { victim = titan.combatSquad.membersList[0].bodyInstanceObject });
    Show("Titan is hit:");
    // Rebuild and then OnDisable on a new ScoreboardController play the tab menu opening and
    // closing.
    var scoreboard = new GameObject("Scoreboard").AddComponent<ScoreboardController>();
    scoreboard.Rebuild();
    Show("tab menu opens:");
    scoreboard.OnDisable();
    Show("tab menu closes:");
    config.TryGetEntry<float>("Config Options", "Inventory transparency", out var transparency);
    // Alpha is read straight after the assignment, with no frame run in between.
    transparency.Value = 0.25f;
    Console.WriteLine($"transparency set to 0.25: alpha {clone.GetComponent<CanvasGroup>().alpha}");
    // Vagrant, who holds only hidden and no-tier items, is hit last, so the two toggles that
    // follow act on that case.
    bar.OnClientDamageNotified(new DamageDealtMessage { victim = vagrant.combatSquad.membersList[0].bodyInstanceObject });
    Show("Vagrant is hit:");
    config.TryGetEntry<bool>("Config Options", "Show boss inventory even if there is only hidden/no tier items", out var showHidden);
    showHidden.Value = true;
    Show("show even hidden/no-tier items switched on:");
    showHidden.Value = false;
    Show("and off again:");
}

static void CleanestHudPart()
{
    Console.WriteLine();
    Console.WriteLine("== 004 CleanestHud");
    var plugin = Chainloader.PluginInfos["Galvirex.CleanestHud"].Instance;
    var bundleDirectory = Path.GetDirectoryName(CleanestHud.ModAssets.AssetBundlePath);
    var highlightTexture = CleanestHud.ModAssets.AssetBundle.LoadAsset<Texture2D>("NewNavHighlight");
    Console.WriteLine($"asset bundle {CleanestHud.ModAssets.AssetBundle.name} loaded from {bundleDirectory}, holding {highlightTexture.name}");
    plugin.Config.TryGetEntry<bool>("HUD Changes", "Show skill and equipment keybinds", out var keybinds);
    Console.WriteLine($"config {keybinds.Definition} = {keybinds.Value}");

    // Commando gets a body colour so that the BGPanel colour printed below can be set beside it.
    var commando = Prefabs.Character("Commando");
    commando.GetBody().bodyColor = new Color(0.9f, 0.5f, 0.2f);
    var hud = Prefabs.Hud();
    // targetMaster is set before the HUD is activated, so the HUD already has its target when it
    // wakes.
    hud.targetMaster = commando;
    hud.gameObject.SetActive(true);
    var slot = hud.keyItemIcon.transform;
    // Paths are relative to the key item icon's transform; Find returns null for a missing path,
    // and the prints below would then throw.
    var panel = slot.Find("DisplayRoot/KeyItemTextBackgroundPanel");
    Console.WriteLine($"HUD woke: DisplayRoot scale {slot.Find("DisplayRoot").localScale}, CooldownText at {slot.Find("DisplayRoot/CooldownText").localPosition}, keybind panel at {panel.localPosition} shown {panel.gameObject.activeSelf} image on {panel.GetComponent<UnityEngine.UI.Image>().enabled}");
    Console.WriteLine($"BGPanel colour {slot.Find("DisplayRoot/BGPanel").GetComponent<UnityEngine.UI.Image>().color} for body colour {commando.GetBody().bodyColor}");
    Console.WriteLine($"key item icon at {slot.localPosition}");
    // Two frames run before the icon position is printed again, so the second print shows where it
    // sits once frames have passed.
    Engine.Frame();
    Engine.Frame();
    Console.WriteLine($"two frames later at {slot.localPosition}");
    // Keybinds are turned off and then back on, so they stay on for the HUDs made afterwards.
    keybinds.Value = false;
    Console.WriteLine($"keybinds switched off: panel shown {panel.gameObject.activeSelf}");
    keybinds.Value = true;

    var driver = Prefabs.Character("Driver");
    // The DriverController on the body object is what makes this HUD follow a Driver rather than a
    // Commando.
    driver.bodyInstanceObject.AddComponent<RobDriver.Modules.Components.DriverController>();
    driver.GetBody().bodyColor = new Color(0.3f, 0.6f, 0.9f);
    var driverHud = Prefabs.Hud();
    driverHud.targetMaster = driver;
    driverHud.gameObject.SetActive(true);
    // Update is called by hand before the two frames, unlike for the Commando HUD above.
    driverHud.Update();
    Engine.Frame();
    Engine.Frame();
    Console.WriteLine($"following the Driver, the key item icon sits at {driverHud.keyItemIcon.transform.localPosition}");

    // Both key item icons start from the same colour; only the first gets a targetBody, so the
    // second shows the no-body case.
    var keyItemIcon = Prefabs.KeyItemIcon(new Color(0.2f, 0.3f, 0.4f, 0.5f));
    keyItemIcon.targetBody = commando.GetBody();
    keyItemIcon.UpdateDisplay(new KeyItemIcon.DisplayData { keyItemIndex = (KeyItemIndex)1, count = 1 });
    // The highlight is the icon's second child, read as a RawImage.
    var highlight = keyItemIcon.transform.GetChild(1).GetComponent<UnityEngine.UI.RawImage>();
    Console.WriteLine($"key item icon changed: highlight {highlight.texture?.name}, colour {highlight.color}");
    var bodilessIcon = Prefabs.KeyItemIcon(new Color(0.2f, 0.3f, 0.4f, 0.5f));
    bodilessIcon.UpdateDisplay(new KeyItemIcon.DisplayData { keyItemIndex = (KeyItemIndex)1, count = 1 });
    Console.WriteLine($"with no body: colour {bodilessIcon.transform.GetChild(1).GetComponent<UnityEngine.UI.RawImage>().color}");

    // The first icon is built with no name argument and the second with the name ItemIcon; both
    // get item index 0 with a count of 2.
    var itemIcon = Prefabs.ItemIcon();
    itemIcon.SetItemIndex(new ItemIcon.SetItemIndexArgs { itemIndex = 0, itemCount = 2 });
    Console.WriteLine($"scoreboard item icon: glow image is {itemIcon.glowImage.name}, colour {itemIcon.glowImage.color}");
    var otherIcon = Prefabs.ItemIcon("ItemIcon");
    otherIcon.SetItemIndex(new ItemIcon.SetItemIndexArgs { itemIndex = 0, itemCount = 2 });
    Console.WriteLine($"another item icon: glow image {(otherIcon.glowImage == null ? "left alone" : "changed")}");

    var spells = driverHud.keyItemIcon.GetComponentInChildren<CursedBookExtraDisplay>();
    spells.spellCount = 3;
    spells.RebuildIcons();
    Console.WriteLine($"3 spells: ExtraDisplay at {spells.transform.localPosition}, SpellSlotHolder image on {spells.transform.Find("SpellSlotHolder").GetComponent<UnityEngine.UI.Image>().enabled}");
    spells.spellCount = 0;
    // The position is reset to zero before rebuilding with no spells, so a non-zero print would
    // mean the rebuild moved it.
    spells.transform.localPosition = Vector3.zero;
    spells.RebuildIcons();
    Console.WriteLine($"no spells: ExtraDisplay stays at {spells.transform.localPosition}");

    // The key item slot is hidden and the skills scaler is moved to (40, 40) before a key item is
    // given, so the position printed after one frame shows whether it was put back.
    driverHud.keyItemIcon.gameObject.SetActive(false);
    var scaler = driverHud.GetComponent<ChildLocator>().FindChild("BottomRightCluster").Find("Scaler");
    scaler.localPosition = new Vector3(40, 40);
    driver.inventory.GiveKeyItem((KeyItemIndex)2);
    Engine.Frame();
    Console.WriteLine($"a key item comes while the slot is hidden: skills scaler put back at {scaler.localPosition}");
}

static void DropSourceForItemsPart()
{
    Console.WriteLine();
    Console.WriteLine("== 005 DropSourceForItems");
    var chest = new GameObject("Chest");
    chest.transform.position = new Vector3(5, 0, 5);
    var dropTable = chest.AddComponent<CreatePickupsFromDropTable>();
    // The three sources get different pickup indices, 12, 7 and 99, so their reports can be told
    // apart.
    dropTable.pickupIndex = new PickupIndex(12);
    ReportDrop("drop-table droplet", dropTable.SpawnDroplet);

    var potential = new GameObject("PotentialMaker").AddComponent<CreateItemPotentialFromPickedUpItems>();
    potential.pickupIndex = new PickupIndex(7);
    ReportDrop("item-potential droplet", potential.SpawnDroplet);

    var cauldron = new GameObject("HallowedCauldron");
    var grantHexes = new EntityStates.HallowedCauldron.GrantHexes { hexPickupIndex = new PickupIndex(99) };
    // GrantHexes is entered on a state machine on the cauldron object before SpawnHex is called;
    // the SpawnHex hooks receive it as self.
    cauldron.AddComponent<EntityStates.EntityStateMachine>().SetState(grantHexes);
    ReportDrop("cauldron hex", grantHexes.SpawnHex);
}

// Spawns a droplet, turns the latest recorded PickupDropletController into a pickup with
// CreatePickup, and takes the latest GenericPickupController. It then prints the dropSource of
// both createPickupInfo values, the field SetPickupDropSource writes, with nothing for null.
// Matching names show the source carried over from droplet to pickup.
static void ReportDrop(string what, Action spawn)
{
    spawn();
    var droplet = StandIn.Fired.Last<PickupDropletController>();
    droplet.CreatePickup();
    var pickup = StandIn.Fired.Last<GenericPickupController>();
    Console.WriteLine($"{what,-24} droplet from {droplet.createPickupInfo.dropSource?.name ?? "nothing"}, {droplet.createPickupInfo.pickup.pickupIndex} at {droplet.createPickupInfo.position}; pickup from {pickup.createPickupInfo.dropSource?.name ?? "nothing"}");
}

// Plays the action, picks the latest recorded T and prints what the selector returns, padded to 30
// characters. The selector returns object, so enum sources are boxed, and a null, such as from a
// projectile with no damageTypeOverride, prints as none.
static void Report<T>(string what, Action play, Func<T, object> source)
{
    play();
    Console.WriteLine($"{what,-30} damage source: {source(StandIn.Fired.Last<T>()) ?? "none"}");
}
