// Stand-in for the game (RoR2): only the types and members that the plug-ins use. A method that a
// plug-in hooks has a plain body that does what its hook acts on: it builds and fires its attack.
// Not the real game.
using System;
using System.Collections.Generic;
using RoR2;
using RoR2.Orbs;
using RoR2.Projectile;
using UnityEngine;

namespace StandIn
{
    /// <summary>What the game stand-in fired, in order: attacks, damage dealt, projectiles and droplets.</summary>
    public static class Fired
    {
        public static readonly List<object> All = new();

        public static T Last<T>() => (T)All.FindLast(a => a is T);
    }
}

namespace RoR2
{
    [Flags]
    public enum DamageSource : uint
    {
        NoneSpecified = 0,
        Primary = 1,
        Secondary = 2,
        Utility = 4,
        Special = 8,
        Equipment = 16,
        SkillMask = Primary | Secondary | Utility | Special,
    }

    [Flags]
    public enum DamageType : uint
    {
        Generic = 0,
        IgniteOnHit = 128,
    }

    [Serializable]
    public struct DamageTypeCombo : IEquatable<DamageTypeCombo>
    {
        public DamageType damageType;
        public DamageSource damageSource;

        public DamageTypeCombo(DamageType damageType, DamageSource damageSource)
        {
            this.damageType = damageType;
            this.damageSource = damageSource;
        }

        public static DamageTypeCombo Generic => new(DamageType.Generic, DamageSource.NoneSpecified);
        public static DamageTypeCombo GenericPrimary => new(DamageType.Generic, DamageSource.Primary);
        public static DamageTypeCombo GenericSecondary => new(DamageType.Generic, DamageSource.Secondary);
        public static DamageTypeCombo GenericUtility => new(DamageType.Generic, DamageSource.Utility);
        public static DamageTypeCombo GenericSpecial => new(DamageType.Generic, DamageSource.Special);

        public static implicit operator DamageTypeCombo(DamageType damageType) => new(damageType, DamageSource.NoneSpecified);
        public bool Equals(DamageTypeCombo other) => damageType == other.damageType && damageSource == other.damageSource;
        public override string ToString() => $"{damageType}/{damageSource}";
    }

    public enum DamageColorIndex { Default, Item }

    /// <summary>The procs an attack has already set off. The low 32 bits are the game's.</summary>
    [Serializable]
    public struct ProcChainMask
    {
        public ulong mask;
    }

    public class DamageInfo
    {
        public float damage;
        public GameObject attacker;
        public GameObject inflictor;
        public Vector3 position;
        public DamageTypeCombo damageType;
        public ProcChainMask procChainMask;
    }

    public class DamageReport { }

    public class HealthComponent : MonoBehaviour
    {
        /// <summary>
        /// TakeDamage here only records the DamageInfo in Fired, so no health is lost and no death
        /// follows, unlike the game, where this call applies the damage.
        /// </summary>
        public void TakeDamage(DamageInfo damageInfo) => StandIn.Fired.All.Add(damageInfo);
    }

    public class BulletAttack
    {
        public GameObject owner;
        public Vector3 origin;
        public float damage;
        public DamageTypeCombo damageType;

        /// <summary>
        /// Fire here records the attack and casts no ray, so nothing is hit, unlike the game's
        /// bullet attack, which traces along its aim and damages what it strikes.
        /// </summary>
        public void Fire() => StandIn.Fired.All.Add(this);
    }

    public class BlastAttack
    {
        public GameObject attacker;
        public GameObject inflictor;
        public Vector3 position;
        public float radius;
        public float baseDamage;
        public DamageTypeCombo damageType;

        public struct Result
        {
            public int hitCount;
        }

        /// <summary>
        /// Fire here records the blast and looks for no targets, so the result it returns always
        /// has a hitCount of 0, unlike the game, where the blast damages what lies in its radius.
        /// </summary>
        public Result Fire()
        {
            StandIn.Fired.All.Add(this);
            return new Result();
        }
    }

    public class OverlapAttack
    {
        public GameObject attacker;
        public float damage;
        public DamageTypeCombo damageType;

        /// <summary>
        /// Fire here records the attack and always returns false, as if nothing were hit, whereas
        /// the game's overlap attack checks its hitboxes and returns whether it hit.
        /// </summary>
        public bool Fire()
        {
            StandIn.Fired.All.Add(this);
            return false;
        }
    }

    public class CharacterBody : MonoBehaviour
    {
        public float damage = 10f;
        public Color bodyColor = Color.white;
        public DamageTrail fireTrail;
        public GameObject spikePrefab;

        public HealthComponent healthComponent => GetComponent<HealthComponent>();
        public Vector3 corePosition => transform.position;

        /// <summary>
        /// Awake and OnDisable are empty here, while the game's CharacterBody does its setup and
        /// teardown in them.
        /// </summary>
        public void Awake() { }
        public void OnDisable() { }
        public static void Init() { }

        /// <summary>With the burning aspect the body leaves a fire trail behind it.</summary>
        public void UpdateFireTrail()
        {
            if (fireTrail == null)
            {
                fireTrail = new GameObject("FireTrail").AddComponent<DamageTrail>();
                fireTrail.owner = gameObject;
            }
        }

        /// <summary>With the malachite aspect the body throws spikes around it.</summary>
        public void UpdateAffixPoison(float deltaTime)
        {
            FireProjectileInfo fireProjectileInfo = new FireProjectileInfo();
            fireProjectileInfo.projectilePrefab = spikePrefab;
            fireProjectileInfo.owner = gameObject;
            fireProjectileInfo.position = corePosition;
            fireProjectileInfo.damage = damage;
            ProjectileManager.instance.FireProjectile(fireProjectileInfo);
        }
    }

    public class DamageTrail : MonoBehaviour
    {
        public GameObject owner;

        public void Awake() { }
        public void OnDisable() { }
        public static void Init() { }

        /// <summary>The trail deals its damage as the frames go by.</summary>
        public void MyFixedUpdate(float deltaTime) => DoDamage(deltaTime);

        public void DoDamage(float damageInterval)
        {
            BlastAttack blastAttack = new BlastAttack();
            blastAttack.attacker = owner;
            blastAttack.inflictor = gameObject;
            blastAttack.position = transform.position;
            blastAttack.baseDamage = damageInterval;
            blastAttack.Fire();
        }
    }

    public class AffixAurelioniteBehavior : MonoBehaviour
    {
        public void OnDisable() { }

        public static void FireAurelioniteAttack(Vector3 groundPosition, Vector3 groundNormal, CharacterBody attackerBody, bool fireOuter)
        {
            BlastAttack blastAttack = new BlastAttack();
            blastAttack.attacker = attackerBody.gameObject;
            blastAttack.position = groundPosition;
            blastAttack.radius = fireOuter ? 12f : 6f;
            blastAttack.baseDamage = attackerBody.damage;
            blastAttack.Fire();
        }
    }

    public class GlobalEventManager : MonoBehaviour { }

    /// <summary>Deals damage to what touches its body.</summary>
    public class ContactDamage : MonoBehaviour
    {
        public float damagePerSecondCoefficient;
        public DamageTypeCombo damageType;
    }

    public class ProvidenceController : MonoBehaviour { }

    public static class MissileUtils
    {
        public static void FireMissile(Vector3 position, CharacterBody attackerBody, ProcChainMask procChainMask, GameObject victim, float missileDamage, bool isCrit, GameObject projectilePrefab, DamageColorIndex damageColorIndex, Vector3 initialDirection, float force, bool addMissileProc)
        {
            FireProjectileInfo fireProjectileInfo = new FireProjectileInfo();
            fireProjectileInfo.projectilePrefab = projectilePrefab;
            fireProjectileInfo.position = position;
            fireProjectileInfo.owner = attackerBody.gameObject;
            fireProjectileInfo.damage = missileDamage;
            fireProjectileInfo.crit = isCrit;
            fireProjectileInfo.target = victim;
            fireProjectileInfo.procChainMask = procChainMask;
            ProjectileManager.instance.FireProjectile(fireProjectileInfo);
        }
    }

    public class EquipmentSlot : MonoBehaviour
    {
        // The game's build names FireSaw's local function <FireSaw>g__FireSingleSaw|107_0 after
        // FireSaw's place among the members: these fields keep it at 107.
#pragma warning disable CS0169
        private byte _0, _1, _2, _3, _4, _5, _6, _7, _8, _9, _10, _11, _12, _13, _14, _15, _16, _17, _18, _19, _20, _21, _22, _23, _24, _25, _26, _27, _28, _29, _30, _31, _32, _33, _34, _35, _36, _37, _38, _39, _40, _41, _42, _43, _44, _45, _46, _47, _48, _49, _50, _51, _52, _53, _54, _55, _56, _57, _58, _59, _60, _61, _62, _63, _64, _65, _66, _67, _68, _69, _70, _71, _72, _73, _74, _75, _76, _77, _78, _79, _80, _81, _82, _83, _84, _85, _86, _87, _88, _89, _90, _91, _92, _93, _94, _95, _96, _97, _98, _99, _100, _101, _102, _103, _104, _105, _106;
#pragma warning restore CS0169

        public bool FireSaw()
        {
            void FireSingleSaw(CharacterBody firingCharacterBody, Vector3 origin, Quaternion rotation)
            {
                FireProjectileInfo fireProjectileInfo = new FireProjectileInfo();
                fireProjectileInfo.projectilePrefab = sawPrefab;
                fireProjectileInfo.owner = firingCharacterBody.gameObject;
                fireProjectileInfo.position = origin;
                fireProjectileInfo.rotation = rotation;
                fireProjectileInfo.damage = firingCharacterBody.damage;
                ProjectileManager.instance.FireProjectile(fireProjectileInfo);
            }
            FireSingleSaw(characterBody, characterBody.corePosition, Quaternion.identity);
            return true;
        }

        public GameObject missilePrefab;
        public GameObject molotovPrefab;
        public GameObject vendingMachinePrefab;
        public GameObject sawPrefab;

        public CharacterBody characterBody => GetComponent<CharacterBody>();

        public void MyFixedUpdate(float deltaTime) { }

        public void FireMissile()
        {
            ProcChainMask procChainMask = new ProcChainMask();
            MissileUtils.FireMissile(characterBody.corePosition, characterBody, procChainMask, null, characterBody.damage * 3f, false, missilePrefab, DamageColorIndex.Item, Vector3.up, 200f, true);
        }

        public bool FireMolotov()
        {
            FireProjectileInfo fireProjectileInfo = new FireProjectileInfo();
            fireProjectileInfo.projectilePrefab = molotovPrefab;
            fireProjectileInfo.owner = gameObject;
            fireProjectileInfo.position = characterBody.corePosition;
            fireProjectileInfo.damage = characterBody.damage;
            ProjectileManager.instance.FireProjectile(fireProjectileInfo);
            return true;
        }

        public bool FireVendingMachine()
        {
            FireProjectileInfo fireProjectileInfo = new FireProjectileInfo();
            fireProjectileInfo.projectilePrefab = vendingMachinePrefab;
            fireProjectileInfo.owner = gameObject;
            fireProjectileInfo.position = characterBody.corePosition;
            fireProjectileInfo.damage = characterBody.damage;
            ProjectileManager.instance.FireProjectile(fireProjectileInfo);
            return true;
        }
    }

    /// <summary>The volcanic egg: the fireball that a passenger rides, bursting at the end.</summary>
    public class FireballVehicle : MonoBehaviour
    {
        public GameObject passenger;
        public float blastDamage = 30f;

        public void Awake() { }
        public void OnPassengerEnter(GameObject passenger) => this.passenger = passenger;

        public void DetonateServer()
        {
            BlastAttack blastAttack = new BlastAttack();
            blastAttack.attacker = passenger;
            blastAttack.inflictor = gameObject;
            blastAttack.position = transform.position;
            blastAttack.baseDamage = blastDamage;
            blastAttack.Fire();
        }
    }
}

namespace RoR2.Orbs
{
    public class Orb
    {
        public Vector3 origin;
        public HurtBox target;
        public virtual void OnArrival() { }
    }

    public class HurtBox : MonoBehaviour { }

    /// <summary>The lightning of the lightning-strike equipment.</summary>
    public class LightningStrikeOrb : Orb
    {
        public GameObject attacker;
        public float damageValue;

        public override void OnArrival()
        {
            BlastAttack blastAttack = new BlastAttack();
            blastAttack.attacker = attacker;
            blastAttack.position = target != null ? target.transform.position : origin;
            blastAttack.baseDamage = damageValue;
            blastAttack.Fire();
        }
    }
}

namespace RoR2.Projectile
{
    public struct FireProjectileInfo
    {
        public GameObject projectilePrefab;
        public Vector3 position;
        public Quaternion rotation;
        public GameObject owner;
        public GameObject target;
        public float damage;
        public float force;
        public bool crit;
        public ProcChainMask procChainMask;
        public DamageTypeCombo? damageTypeOverride;
    }

    public class ProjectileDamage : MonoBehaviour
    {
        public float damage;
        public DamageTypeCombo damageType;
    }

    public class ProjectileManager : MonoBehaviour
    {
        private static ProjectileManager _instance;

        public static ProjectileManager instance => _instance ??= new GameObject("ProjectileManager").AddComponent<ProjectileManager>();

        /// <summary>Records the projectile, with the damage type it will deal.</summary>
        public void FireProjectile(FireProjectileInfo fireProjectileInfo) => StandIn.Fired.All.Add(fireProjectileInfo);

        public void FireProjectile(GameObject prefab, Vector3 position, Quaternion rotation, GameObject owner, float damage, float force, bool crit) =>
            FireProjectile(new FireProjectileInfo { projectilePrefab = prefab, position = position, rotation = rotation, owner = owner, damage = damage, force = force, crit = crit });

        public void FireProjectile(GameObject prefab, Vector3 position, Quaternion rotation, GameObject owner, float damage, float force, bool crit, DamageTypeCombo damageType) =>
            FireProjectile(new FireProjectileInfo { projectilePrefab = prefab, position = position, rotation = rotation, owner = owner, damage = damage, force = force, crit = crit, damageTypeOverride = damageType });
    }
}

namespace EntityStates
{
    public class EntityState
    {
        public EntityStateMachine outer;

        public GameObject gameObject => outer.gameObject;
        public RoR2.CharacterBody characterBody => gameObject.GetComponent<RoR2.CharacterBody>();
        public Transform transform => gameObject.transform;

        public virtual void OnEnter() { }
        public virtual void FixedUpdate() { }
        public virtual void OnExit() { }
    }

    public class BaseState : EntityState
    {
        public float damageStat => characterBody.damage;
    }

    public class EntityStateMachine : MonoBehaviour
    {
        public EntityState state;

        public void SetState(EntityState newState)
        {
            state?.OnExit();
            state = newState;
            newState.outer = this;
            newState.OnEnter();
        }
    }
}

namespace EntityStates.GoldGat
{
    public class GoldGatFire : BaseState
    {
        public void FireBullet()
        {
            BulletAttack bulletAttack = new BulletAttack();
            bulletAttack.owner = gameObject;
            bulletAttack.origin = transform.position;
            bulletAttack.damage = damageStat;
            bulletAttack.Fire();
        }
    }
}

namespace EntityStates.QuestVolatileBattery
{
    public class CountDown : BaseState
    {
        public void Detonate()
        {
            BlastAttack blastAttack = new BlastAttack();
            blastAttack.attacker = gameObject;
            blastAttack.position = transform.position;
            blastAttack.baseDamage = damageStat * 30f;
            blastAttack.Fire();
        }
    }
}

namespace RoR2.Skills
{
    public class SkillFamily : UnityEngine.Object
    {
        public struct Variant
        {
            public string skillName;
        }

        public Variant[] variants = System.Array.Empty<Variant>();
    }
}

namespace RoR2.Items
{
    public abstract class BaseItemBodyBehavior : MonoBehaviour { }
}
