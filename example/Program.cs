// The host's part: the loader stand-in starts the five plug-ins as the game's loader would, then
// the game stand-in plays the moments that their hooks wait for, and each change is printed.
using System;
using System.IO;
using System.Linq;
using BepInEx.Bootstrap;
using BepInEx.Configuration;
using RoR2;
using RoR2.Projectile;
using UnityEngine;

Console.WriteLine("== Loader: starting the plug-ins");
Chainloader.Start(new[] { "DamageSourceForEquipment", "DropSourceForItems" }
    .Select(name => Path.Combine(AppContext.BaseDirectory, name + ".dll")));
foreach (var info in Chainloader.PluginInfos.Values)
    Console.WriteLine($"started {info.Metadata.GUID} {info.Metadata.Version}");

DamageSourceForEquipmentPart();
DropSourceForItemsPart();

static void DamageSourceForEquipmentPart()
{
    Console.WriteLine();
    Console.WriteLine("== 002 DamageSourceForEquipment");
    var plugin = Chainloader.PluginInfos["Galvirex.DamageSourceForEquipment"].Instance;
    plugin.Config.TryGetEntry<bool>("Aspects", "Make aspect effect damage count as equipment damage", out var entry);
    Console.WriteLine($"config {entry.Definition} = {entry.Value}");
    Console.WriteLine($"reserved proc type: {DamageSourceForEquipment.Main.AddEquipmentDamageSource}");

    var body = new GameObject("Commando").AddComponent<CharacterBody>();
    var slot = body.gameObject.AddComponent<EquipmentSlot>();
    var state = new EntityStates.GoldGat.GoldGatFire();
    body.gameObject.AddComponent<EntityStates.EntityStateMachine>().SetState(state);

    Report("gold gat bullet", () => state.FireBullet(), (BulletAttack a) => a.damageType.damageSource);
    var battery = new EntityStates.QuestVolatileBattery.CountDown();
    body.gameObject.AddComponent<EntityStates.EntityStateMachine>().SetState(battery);
    Report("volatile battery blast", () => battery.Detonate(), (BlastAttack a) => a.damageType.damageSource);
    Report("lightning strike", () => new RoR2.Orbs.LightningStrikeOrb { attacker = body.gameObject }.OnArrival(), (BlastAttack a) => a.damageType.damageSource);
    Report("missile from the equipment", () => slot.FireMissile(), (FireProjectileInfo p) => p.damageTypeOverride?.damageSource);
    Report("missile from elsewhere", () => MissileUtils.FireMissile(body.corePosition, body, default, null, 3f, false, null, DamageColorIndex.Item, Vector3.up, 0f, true), (FireProjectileInfo p) => p.damageTypeOverride?.damageSource);
    Report("molotov", () => slot.FireMolotov(), (FireProjectileInfo p) => p.damageTypeOverride?.damageSource);
    Report("vending machine", () => slot.FireVendingMachine(), (FireProjectileInfo p) => p.damageTypeOverride?.damageSource);
    Report("saw", () => slot.FireSaw(), (FireProjectileInfo p) => p.damageTypeOverride?.damageSource);
    var egg = new GameObject("FireballVehicle").AddComponent<FireballVehicle>();
    egg.OnPassengerEnter(body.gameObject);
    Report("volcanic egg burst", () => egg.DetonateServer(), (BlastAttack a) => a.damageType.damageSource);
    body.UpdateFireTrail();
    Report("fire trail (aspect)", () => body.fireTrail.MyFixedUpdate(0.2f), (BlastAttack a) => a.damageType.damageSource);
    Report("malachite spikes (aspect)", () => body.UpdateAffixPoison(0.1f), (FireProjectileInfo p) => p.damageTypeOverride?.damageSource);
    Report("aurelionite attack (aspect)", () => AffixAurelioniteBehavior.FireAurelioniteAttack(Vector3.zero, Vector3.up, body, true), (BlastAttack a) => a.damageType.damageSource);
}

static void DropSourceForItemsPart()
{
    Console.WriteLine();
    Console.WriteLine("== 005 DropSourceForItems");
    var chest = new GameObject("Chest");
    chest.transform.position = new Vector3(5, 0, 5);
    var dropTable = chest.AddComponent<CreatePickupsFromDropTable>();
    dropTable.pickupIndex = new PickupIndex(12);
    ReportDrop("drop-table droplet", dropTable.SpawnDroplet);

    var potential = new GameObject("PotentialMaker").AddComponent<CreateItemPotentialFromPickedUpItems>();
    potential.pickupIndex = new PickupIndex(7);
    ReportDrop("item-potential droplet", potential.SpawnDroplet);

    var cauldron = new GameObject("HallowedCauldron");
    var grantHexes = new EntityStates.HallowedCauldron.GrantHexes { hexPickupIndex = new PickupIndex(99) };
    cauldron.AddComponent<EntityStates.EntityStateMachine>().SetState(grantHexes);
    ReportDrop("cauldron hex", grantHexes.SpawnHex);
}

static void ReportDrop(string what, Action spawn)
{
    spawn();
    var droplet = StandIn.Fired.Last<PickupDropletController>();
    droplet.CreatePickup();
    var pickup = StandIn.Fired.Last<GenericPickupController>();
    Console.WriteLine($"{what,-24} droplet from {droplet.createPickupInfo.dropSource?.name ?? "nothing"}, {droplet.createPickupInfo.pickup.pickupIndex} at {droplet.createPickupInfo.position}; pickup from {pickup.createPickupInfo.dropSource?.name ?? "nothing"}");
}

static void Report<T>(string what, Action play, Func<T, object> source)
{
    play();
    Console.WriteLine($"{what,-30} damage source: {source(StandIn.Fired.Last<T>()) ?? "none"}");
}
