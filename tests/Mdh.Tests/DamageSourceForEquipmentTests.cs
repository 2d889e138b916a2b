/*
 * Checks that the loaded plug-in marks attacks fired by equipment and by aspect effects with
 * DamageSource.Equipment, and leaves other attacks alone. Each test runs one game action through
 * Source. Source clears the shared Fired record, runs the action and reads the damage source off
 * the last recorded bullet, blast or projectile. InState puts an entity state on a new state
 * machine on the shared body, so that state's fire methods run with an owner.
 */
using System;
using DamageSourceForEquipment;
using EntityStates;
using EntityStates.GoldGat;
using EntityStates.QuestVolatileBattery;
using RoR2;
using RoR2.Orbs;
using RoR2.Projectile;
using StandIn;
using UnityEngine;
using Xunit;

namespace Mdh.Tests;

public class DamageSourceForEquipmentTests
{
    private readonly CharacterBody _body;
    private readonly EquipmentSlot _slot;

    public DamageSourceForEquipmentTests()
    {
        // Calling Loader first runs its static start, so the plug-in is loaded before the body and
        // slot below are built.
        Loader.Plugin("Galvirex.DamageSourceForEquipment");
        _body = new GameObject("Body").AddComponent<CharacterBody>();
        _slot = _body.gameObject.AddComponent<EquipmentSlot>();
    }

    /// <summary>
    /// Fired.All is cleared first, so Last&lt;T&gt; can only return a record made by this action. A
    /// projectile with no damage type override gives null rather than a source. A record of any
    /// other type throws, so a wrong T fails the test loudly.
    /// </summary>
    private static DamageSource? Source<T>(Action fire)
    {
        Fired.All.Clear();
        fire();
        return Fired.Last<T>() switch
        {
            BulletAttack bullet => bullet.damageType.damageSource,
            BlastAttack blast => blast.damageType.damageSource,
            FireProjectileInfo projectile => projectile.damageTypeOverride?.damageSource,
            _ => throw new InvalidOperationException(),
        };
    }

    private T InState<T>() where T : EntityState, new()
    {
        var state = new T();
        // Each call adds another state machine component, so a state made by an earlier call keeps
        // its own machine.
        _body.gameObject.AddComponent<EntityStateMachine>().SetState(state);
        return state;
    }

    [Fact]
    public void Plugin_starts_with_its_entry_and_a_reserved_proc_type()
    {
        var config = Loader.Plugin("Galvirex.DamageSourceForEquipment").Instance.Config;

        Assert.True(config.TryGetEntry<bool>("Aspects", "Make aspect effect damage count as equipment damage", out var entry));
        Assert.True(entry.Value);
        // A modded proc type other than Invalid shows that the plug-in reserved its own proc slot
        // at start-up.
        Assert.NotEqual(R2API.ModdedProcType.Invalid, Main.AddEquipmentDamageSource);
    }

    [Fact]
    public void Equipment_attacks_carry_the_equipment_source()
    {
        // Built before the asserts, so the DetonateServer call at the end acts on a live
        // component.
        var egg = new GameObject("Egg").AddComponent<FireballVehicle>();

        Assert.Equal(DamageSource.Equipment, Source<BulletAttack>(() => InState<GoldGatFire>().FireBullet()));
        Assert.Equal(DamageSource.Equipment, Source<BlastAttack>(() => InState<CountDown>().Detonate()));
        Assert.Equal(DamageSource.Equipment, Source<BlastAttack>(() => new LightningStrikeOrb { attacker = _body.gameObject }.OnArrival()));
        Assert.Equal(DamageSource.Equipment, Source<FireProjectileInfo>(() => _slot.FireMissile()));
        Assert.Equal(DamageSource.Equipment, Source<FireProjectileInfo>(() => _slot.FireMolotov()));
        Assert.Equal(DamageSource.Equipment, Source<FireProjectileInfo>(() => _slot.FireVendingMachine()));
        Assert.Equal(DamageSource.Equipment, Source<FireProjectileInfo>(() => _slot.FireSaw()));
        Assert.Equal(DamageSource.Equipment, Source<BlastAttack>(() => egg.DetonateServer()));
    }

    [Fact]
    public void Aspect_effects_carry_the_equipment_source_while_the_entry_is_on()
    {
        // Sets up the body's fire trail, so fireTrail is not null when MyFixedUpdate is called on
        // it below.
        _body.UpdateFireTrail();

        Assert.Equal(DamageSource.Equipment, Source<BlastAttack>(() => _body.fireTrail.MyFixedUpdate(0.2f)));
        Assert.Equal(DamageSource.Equipment, Source<FireProjectileInfo>(() => _body.UpdateAffixPoison(0.1f)));
        Assert.Equal(DamageSource.Equipment, Source<BlastAttack>(() => AffixAurelioniteBehavior.FireAurelioniteAttack(Vector3.zero, Vector3.up, _body, false)));
    }

    [Fact]
    public void Only_the_missile_equipment_marks_a_missile()
    {
        // The same mask is passed to both plain shots, so the second shot starts from the same
        // empty mask as the first.
        var mask = new ProcChainMask();

        // A missile fired through MissileUtils directly, as an item would fire it, has no damage
        // type override, so Source returns null.
        Assert.Null(Source<FireProjectileInfo>(() => MissileUtils.FireMissile(Vector3.zero, _body, mask, null, 1f, false, null, DamageColorIndex.Item, Vector3.up, 0f, true)));
        // A zero mask shows that no equipment marker was added to this proc chain.
        Assert.True(Fired.Last<FireProjectileInfo>().procChainMask.mask == 0);
        // The equipment missile fired in between checks that its marking does not carry over to a
        // later plain missile.
        _slot.FireMissile();
        Assert.Null(Source<FireProjectileInfo>(() => MissileUtils.FireMissile(Vector3.zero, _body, mask, null, 1f, false, null, DamageColorIndex.Item, Vector3.up, 0f, true)));
    }

    [Fact]
    public void A_trail_that_no_aspect_gave_keeps_its_source()
    {
        // This trail is added on its own rather than through UpdateFireTrail, so no aspect ties it
        // to the body and the default NoneSpecified should pass through.
        var trail = new GameObject("OtherTrail").AddComponent<DamageTrail>();

        Assert.Equal(DamageSource.NoneSpecified, Source<BlastAttack>(() => trail.MyFixedUpdate(0.2f)));
    }
}
