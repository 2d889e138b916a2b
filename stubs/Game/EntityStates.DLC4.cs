// Stand-in for the game (RoR2), the enemies' states that DamageSourceForEnemies' hooks act on. Each hooked
// method has a plain body that builds and fires the attack its hook edits: attacks built on
// entering the state sit in the fields that the prefixes edit. Not the real game.
using RoR2;
using RoR2.Projectile;
using UnityEngine;

namespace EntityStates
{
    public class BasicMeleeAttack : BaseState
    {
        protected OverlapAttack overlapAttack;

        public override void OnEnter()
        {
            overlapAttack = new OverlapAttack();
            overlapAttack.attacker = gameObject;
            // The damage is the plain damage stat here, where the game's BasicMeleeAttack scales
            // the damage stat by the state's damage coefficient.
            overlapAttack.damage = damageStat;
            AuthorityModifyOverlapAttack(overlapAttack);
        }

        public void AuthorityFireAttack() => overlapAttack.Fire();

        protected virtual void AuthorityModifyOverlapAttack(OverlapAttack overlapAttack) { }
    }

    /// <summary>
    /// Empty here; the game's GenericProjectileBaseState holds a projectile prefab and a damage
    /// coefficient and fires the projectile from its own methods.
    /// </summary>
    public class GenericProjectileBaseState : BaseState { }

    /// <summary>The game's ways of firing, as the states below use them.</summary>
    public static class Fire
    {
        public static BlastAttack Blast(EntityState state)
        {
            BlastAttack blastAttack = new BlastAttack();
            blastAttack.attacker = state.gameObject;
            blastAttack.position = state.transform.position;
            blastAttack.baseDamage = state.characterBody.damage;
            return blastAttack;
        }

        public static OverlapAttack Overlap(EntityState state)
        {
            OverlapAttack overlapAttack = new OverlapAttack();
            overlapAttack.attacker = state.gameObject;
            overlapAttack.damage = state.characterBody.damage;
            return overlapAttack;
        }

        public static FireProjectileInfo Projectile(EntityState state, GameObject prefab)
        {
            FireProjectileInfo fireProjectileInfo = new FireProjectileInfo();
            fireProjectileInfo.projectilePrefab = prefab;
            fireProjectileInfo.owner = state.gameObject;
            fireProjectileInfo.position = state.transform.position;
            fireProjectileInfo.damage = state.characterBody.damage;
            return fireProjectileInfo;
        }
    }
}

namespace EntityStates.BigMush
{
    public class Proliferate : BaseState
    {
        public OverlapAttack _smashAttack;
        public GameObject mushProjectilePrefab;

        public override void OnEnter() => _smashAttack = Fire.Overlap(this);

        public void FireBlastAttack()
        {
            BlastAttack blastAttack = Fire.Blast(this);
            blastAttack.damageType = DamageTypeCombo.GenericSpecial;
            blastAttack.Fire();
        }

        public void FireHeadSmashMeleeAttack() => _smashAttack.Fire();

        public void FireMushProjectile(Ray aimRay, float damageCoefficient, float force, float speed)
        {
            FireProjectileInfo fireProjectileInfo = Fire.Projectile(this, mushProjectilePrefab);
            fireProjectileInfo.position = aimRay.origin;
            ProjectileManager.instance.FireProjectile(fireProjectileInfo);
        }
    }

    public class Regrowth : BaseState
    {
        public BlastAttack _jumpAttack;
        public BlastAttack _landingBlastAttack;
        public GameObject mushrumProjectilePrefab;
        /// <summary>The damage type the game gives the mushrum projectiles, none by default.</summary>
        public DamageTypeCombo? mushrumDamageType;

        public override void OnEnter()
        {
            _jumpAttack = Fire.Blast(this);
            _landingBlastAttack = Fire.Blast(this);
        }

        public void FireBlastAttack(Vector3 position)
        {
            BlastAttack blastAttack = Fire.Blast(this);
            blastAttack.position = position;
            blastAttack.Fire();
        }

        public void FireJumpAttack() => _jumpAttack.Fire();

        public void FireLandingBlastAttack() => _landingBlastAttack.Fire();

        public void FireMushrumProjectiles(float damageCoefficient, float force, float speed)
        {
            for (int i = 0; i < 3; i++)
            {
                FireProjectileInfo fireProjectileInfo = Fire.Projectile(this, mushrumProjectilePrefab);
                fireProjectileInfo.damageTypeOverride = mushrumDamageType;
                ProjectileManager.instance.FireProjectile(fireProjectileInfo);
            }
        }
    }

    public class SporeCoat : BaseState
    {
        public void FireBlastAttack() => Fire.Blast(this).Fire();
    }
}

namespace EntityStates.Mimic.Devour
{
    /// <summary>The body the mimic holds in its mouth takes damage each frame.</summary>
    public class DevouredBody : BaseState
    {
        public override void FixedUpdate()
        {
            characterBody.healthComponent.TakeDamage(new DamageInfo
            {
                attacker = gameObject,
                inflictor = gameObject,
                damage = damageStat,
                position = transform.position,
            });
        }
    }
}

namespace EntityStates.Mimic.Monster
{
    public class Lick : BasicMeleeAttack
    {
        protected override void AuthorityModifyOverlapAttack(OverlapAttack overlapAttack) => base.AuthorityModifyOverlapAttack(overlapAttack);
    }
}

namespace EntityStates.MiniLynx
{
    public class Nibble : BasicMeleeAttack
    {
        protected override void AuthorityModifyOverlapAttack(OverlapAttack overlapAttack) => base.AuthorityModifyOverlapAttack(overlapAttack);
    }
}

namespace EntityStates.Swift
{
    public class FlyingToDive : BaseState
    {
        public OverlapAttack grabOverlapAttack;

        public override void OnEnter() => grabOverlapAttack = Fire.Overlap(this);

        public override void FixedUpdate() => grabOverlapAttack.Fire();

        public void ExecuteSlamEffect(Vector3 vector3)
        {
            BlastAttack blastAttack = Fire.Blast(this);
            blastAttack.position = vector3;
            blastAttack.Fire();
        }
    }

    public class Stuck : BaseState
    {
        public override void OnEnter()
        {
            DamageInfo damageInfo = new DamageInfo();
            damageInfo.attacker = gameObject;
            damageInfo.inflictor = gameObject;
            damageInfo.damage = damageStat;
            characterBody.healthComponent.TakeDamage(damageInfo);
        }
    }
}

namespace EntityStates.Lynx2Monster
{
    public class TwoSwipes : BaseState
    {
        public OverlapAttack attack;

        public override void OnEnter() => attack = Fire.Overlap(this);

        public void HandleSlash(string animatorParamName, string muzzleName, string hitBoxGroupName) => attack.Fire();
    }

    public class FrenziedUpsetPoundSlamState : BaseState
    {
        public void DetonateAuthority() => Fire.Blast(this).Fire();
    }
}

namespace EntityStates.LynxAmbusher
{
    public class SpearStrike : BaseState
    {
        public OverlapAttack attack;

        public override void OnEnter() => attack = Fire.Overlap(this);

        public void FireSpearStrike() => attack.Fire();
    }

    public class SpearStrikeStationary : BaseState
    {
        public OverlapAttack attack;

        public override void OnEnter() => attack = Fire.Overlap(this);

        public void FireSpearStrike() => attack.Fire();
    }

    public class HunterHurlThrow : BaseState
    {
        public GameObject spearPrefab;

        public override void FixedUpdate() => ProjectileManager.instance.FireProjectile(Fire.Projectile(this, spearPrefab));
    }
}

namespace EntityStates.LynxGhostTurret
{
    public class GhostArrow : BaseState
    {
        public GameObject arrowPrefab;

        public override void FixedUpdate() => ProjectileManager.instance.FireProjectile(Fire.Projectile(this, arrowPrefab));
    }
}

namespace EntityStates.SpiritMonster
{
    public class RingOfFire : BaseState
    {
        public GameObject fireballPrefab;
        /// <summary>The damage type the game gives the fireball, none by default.</summary>
        public DamageTypeCombo? fireballDamageType;

        public void FireProjectile()
        {
            FireProjectileInfo fireProjectileInfo = Fire.Projectile(this, fireballPrefab);
            fireProjectileInfo.damageTypeOverride = fireballDamageType;
            ProjectileManager.instance.FireProjectile(fireProjectileInfo);
        }
    }
}

namespace EntityStates.Totem
{
    public class GroundPound : BaseState
    {
        public BlastAttack _attack;
        public GameObject landingPrefab;

        public override void OnEnter() => _attack = Fire.Blast(this);

        public void OnHitGround() => _attack.Fire();

        public void FireLandingAOEAttackServer()
        {
            ProjectileManager.instance.FireProjectile(landingPrefab, transform.position, Quaternion.identity, gameObject, damageStat, 0f, false);
        }
    }

    public class SoulBlast : BaseState
    {
        public GameObject soulPrefab;

        public override void FixedUpdate()
        {
            ProjectileManager.instance.FireProjectile(soulPrefab, transform.position, Quaternion.identity, gameObject, damageStat, 100f, false);
        }
    }

    public class SacrificeSuccess : BaseState
    {
        public GameObject projectilePrefab;

        public void FireProjectilesAuthority(int projectileCount)
        {
            for (int i = 0; i < projectileCount; i++)
                ProjectileManager.instance.FireProjectile(Fire.Projectile(this, projectilePrefab));
        }
    }
}

namespace EntityStates.ChampRushReaper
{
    public class AssailState : BaseState
    {
        public OverlapAttack _swingAttack;
        public GameObject swipeProjectilePrefab;
        /// <summary>The damage type the game gives the swipe, none by default.</summary>
        public DamageTypeCombo? swipeDamageType;

        public override void OnEnter() => _swingAttack = Fire.Overlap(this);

        public void FireMeleeSlash(string hitBoxGroupName, string effectMuzzleName) => _swingAttack.Fire();

        public void FireSwipeProjectileAuthority(Ray aimRay, float bonusPitch, float bonusYaw)
        {
            FireProjectileInfo fireProjectileInfo = Fire.Projectile(this, swipeProjectilePrefab);
            fireProjectileInfo.position = aimRay.origin;
            fireProjectileInfo.damageTypeOverride = swipeDamageType;
            ProjectileManager.instance.FireProjectile(fireProjectileInfo);
        }
    }

    public class FireBrambles : BaseState
    {
        public GameObject bramblePrefab;

        public void FireBrambleAuthority(Transform target, Vector3 targetPosition)
        {
            FireProjectileInfo fireProjectileInfo = Fire.Projectile(this, bramblePrefab);
            fireProjectileInfo.position = targetPosition;
            ProjectileManager.instance.FireProjectile(fireProjectileInfo);
        }
    }

    public class Reap2 : BaseState
    {
        public OverlapAttack _swingAttack;

        public override void OnEnter() => _swingAttack = Fire.Overlap(this);

        public void FireReapOverlapAttack(string hitBoxGroupName) => _swingAttack.Fire();
    }

    public class Haunt4CastEnter : BaseState
    {
        public GameObject stormPrefab;

        public override void FixedUpdate() => ProjectileManager.instance.FireProjectile(Fire.Projectile(this, stormPrefab));
    }
}
