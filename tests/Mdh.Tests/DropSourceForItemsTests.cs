/*
 * Checks that drops spawned by drop tables, by item potential makers and by the cauldron's hex
 * state record the object they came from. The source must be on the droplet and also on the pickup
 * the droplet makes when it lands. Drop clears the shared Fired record, runs a spawn method, lands
 * the last droplet by calling CreatePickup and returns both create-info values. The constructor
 * loads the plug-in before each test.
 */
using System;
using EntityStates;
using EntityStates.HallowedCauldron;
using RoR2;
using StandIn;
using UnityEngine;
using Xunit;

namespace Mdh.Tests;

public class DropSourceForItemsTests
{
    public DropSourceForItemsTests() => Loader.Plugin("Galvirex.DropSourceForItems");

    /// <summary>Spawns, lets the droplet land, and gives the droplet's and the pickup's info.</summary>
    private static (GenericPickupController.CreatePickupInfo droplet, GenericPickupController.CreatePickupInfo pickup) Drop(Action spawn)
    {
        // Clearing first makes sure the droplet and pickup read back below came from this spawn
        // and not from an earlier test.
        Fired.All.Clear();
        spawn();
        var droplet = Fired.Last<PickupDropletController>();
        // Landing is done by hand here; CreatePickup records a GenericPickupController whose info
        // should copy dropSource from the droplet.
        droplet.CreatePickup();
        return (droplet.createPickupInfo, Fired.Last<GenericPickupController>().createPickupInfo);
    }

    [Fact]
    public void Plugin_starts_with_its_entry()
    {
        var plugin = Loader.Plugin("Galvirex.DropSourceForItems");

        Assert.IsType<DropSourceForItems.Plugin>(plugin.Instance);
        Assert.True(plugin.Instance.Config.TryGetEntry<bool>("when the config has options", "Show debug logging", out var entry));
        // The debug logging entry starts off.
        Assert.False(entry.Value);
    }

    [Fact]
    public void A_drop_table_droplet_carries_its_source()
    {
        var chest = new GameObject("Chest");
        // A distinct position and pickup index show that the droplet took its values from this
        // chest and not from defaults.
        chest.transform.position = new Vector3(1, 2, 3);
        var dropTable = chest.AddComponent<CreatePickupsFromDropTable>();
        dropTable.pickupIndex = new PickupIndex(4);

        var (droplet, pickup) = Drop(dropTable.SpawnDroplet);

        Assert.Same(chest, droplet.dropSource);
        Assert.Same(chest, pickup.dropSource);
        Assert.Equal(new Vector3(1, 2, 3), droplet.position);
        Assert.Equal(4, droplet.pickup.pickupIndex.value);
    }

    [Fact]
    public void An_item_potential_droplet_carries_its_source()
    {
        var maker = new GameObject("Maker");
        maker.transform.position = new Vector3(7, 0, 0);
        var potential = maker.AddComponent<CreateItemPotentialFromPickedUpItems>();
        potential.pickupIndex = new PickupIndex(9);

        var (droplet, pickup) = Drop(potential.SpawnDroplet);

        Assert.Same(maker, droplet.dropSource);
        Assert.Same(maker, pickup.dropSource);
        Assert.Equal(new Vector3(7, 0, 0), droplet.position);
        // Here the index is read from the pickup rather than the droplet, so it is shown to
        // survive the landing step.
        Assert.Equal(9, pickup.pickup.pickupIndex.value);
    }

    [Fact]
    public void A_cauldron_hex_carries_its_source()
    {
        var cauldron = new GameObject("Cauldron");
        var grantHexes = new GrantHexes { hexPickupIndex = new PickupIndex(5) };
        // The state runs on a machine on the cauldron object, so that object should become the
        // hex's source. No position is set, so the cauldron stays at the origin and the droplet is
        // expected at (0, 2, 0), 2 units above it.
        cauldron.AddComponent<EntityStateMachine>().SetState(grantHexes);

        var (droplet, pickup) = Drop(grantHexes.SpawnHex);

        Assert.Same(cauldron, droplet.dropSource);
        Assert.Same(cauldron, pickup.dropSource);
        Assert.Equal(new Vector3(0, 2, 0), droplet.position);
        Assert.Equal(5, droplet.pickup.pickupIndex.value);
    }
}
