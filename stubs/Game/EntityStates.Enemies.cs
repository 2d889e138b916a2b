// Stand-in for the game (RoR2), the enemies' states and controllers that the wrappers of
// DamageSourceForEnemies name and no job hooks: the types only. Not the real game.
using UnityEngine;

namespace EntityStates.BeetleQueenMonster
{
    /// <summary>
    /// Each state class in this file has an empty body, where the game's states carry their own
    /// fields and attack code; the game's FireSpit, for one, fires the beetle queen's spit
    /// projectiles.
    /// </summary>
    public class FireSpit : BaseState { }
}

namespace EntityStates.Bell.BellWeapon
{
    public class ChargeTrioBomb : BaseState { }
}

namespace EntityStates.Bison
{
    public class Charge : BaseState { }

    public class Headbutt : BaseState { }
}

namespace EntityStates.BrotherMonster
{
    public class ExitSkyLeap : BaseState { }

    public class FistSlam : BaseState { }

    public class SprintBash : BaseState { }

    public class UltChannelState : BaseState { }
}

namespace EntityStates.BrotherMonster.Weapon
{
    public class FireLunarShards : BaseState { }

    public class LunarExploderMortarStorm : BaseState { }
}

namespace EntityStates.ChildMonster
{
    public class SparkBallFire : BaseState { }
}

namespace EntityStates.ClayBruiser.Weapon
{
    public class MinigunFire : BaseState { }

    public class MinigunState : BaseState { }
}

namespace EntityStates.Drone.DroneWeapon
{
    public class FireGatling : BaseState { }
}

namespace EntityStates.FalseSonBoss
{
    public class FalseSonBossGenericStateWithSwing : BaseState { }
}

namespace EntityStates.FlyingVermin.Weapon
{
    public class Spit : BaseState { }
}

namespace EntityStates.GolemMonster
{
    public class ClapState : BaseState { }

    public class FireLaser : BaseState { }
}

namespace EntityStates.GrandParentBoss
{
    public class GroundSwipe : BaseState { }
}

namespace EntityStates.GravekeeperBoss
{
    public class FireHook : BaseState { }
}

namespace EntityStates.GravekeeperMonster.Weapon
{
    public class GravekeeperBarrage : BaseState { }
}

namespace EntityStates.GreaterWispMonster
{
    public class FireCannons : BaseState { }
}

namespace EntityStates.ImpBossMonster
{
    public class BlinkState : BaseState { }
}

namespace EntityStates.ImpMonster
{
    public class DoubleSlash : BaseState { }
}

namespace EntityStates.IronHauler.Weapon
{
    public class ShootProjectile : BaseState { }
}

namespace EntityStates.JellyfishMonster
{
    public class JellyNova : BaseState { }
}

namespace EntityStates.LemurianBruiserMonster
{
    public class FireMegaFireball : BaseState { }

    public class Flamebreath : BaseState { }
}

namespace EntityStates.MajorConstruct.Weapon
{
    public class FireLaser : BaseState { }

    public class TerminateLaser : BaseState { }
}

namespace EntityStates.RoboBallBoss.Weapon
{
    public class FireDelayKnockup : BaseState { }

    public class FireEyeBlast : BaseState { }
}

namespace EntityStates.RoboBallMini.Weapon
{
    public class FireEyeBeam : BaseState { }
}

namespace EntityStates.SolusAmalgamator
{
    public class ArtilleryStrike : BaseState { }

    public class FlamethrowerCannon : BaseState { }

    public class FlamethrowerTurret : BaseState { }

    public class ShockArmor : BaseState { }
}

namespace EntityStates.SolusHeart
{
    public class DDOS : BaseState { }

    public class FireOrbitalStrike : BaseState { }

    public class GroundSlamState : BaseState { }

    public class Underclock : BaseState
    {
        public class QuickCastLongLasting : BaseState { }
    }
}

namespace EntityStates.SolusMine
{
    public class Detonate : BaseState { }
}

namespace EntityStates.Squid.SquidWeapon
{
    public class FireSpine : BaseState { }
}

namespace EntityStates.Tanker
{
    public class Accelerant : BaseState { }

    public class Ignite : BaseState { }
}

namespace EntityStates.Tanker.GreasePuddle
{
    public class IgniteGrease : BaseState { }
}

namespace EntityStates.TitanMonster
{
    public class FireFist : BaseState { }

    public class FireGoldMegaLaser : BaseState { }
}

namespace EntityStates.Treebot.Weapon
{
    public class FireSonicBoom : BaseState { }
}

namespace EntityStates.UrchinTurret.Weapon
{
    public class MinigunFire : BaseState { }
}

namespace EntityStates.Vermin.Weapon
{
    public class TongueLash : BasicMeleeAttack { }
}

namespace EntityStates.VoidInfestor
{
    public class Infest : BaseState { }
}

namespace EntityStates.VoidJailer.Weapon
{
    public class Capture2 : BaseState { }
}

namespace EntityStates.VoidMegaCrab.BackWeapon
{
    public class FireVoidMissiles : BaseState { }
}

namespace EntityStates.VoidMegaCrab.Weapon
{
    public class FireCrabCannonBase : BaseState { }
}

namespace EntityStates.VoidRaidCrab
{
    public class SpinBeamAttack : BaseState { }
}

namespace EntityStates.VoidRaidCrab.Weapon
{
    public class BaseFireMultiBeam : BaseState { }

    public class FireMissiles : BaseState { }
}

namespace EntityStates.VultureHunter.Body
{
    public class BombingRun : BaseState { }

    public class BombingRunLaser : BaseState { }

    public class ThrowSpear : BaseState { }

    public class ThrowTeleportSpear : BaseState { }
}

namespace EntityStates.VultureHunter.Weapon
{
    public class Calldown : BaseState { }

    public class FireSolusLaser : BaseState { }
}

namespace EntityStates.WorkerUnit
{
    public class FireDrillDash : BaseState { }
}

namespace RoR2
{
    public class BrotherUltPattern : MonoBehaviour { }

    public static class BrotherUltUtils
    {
        public struct BrotherUltContext { }
    }

    /// <summary>
    /// Empty here; in the game a HitBoxGroup holds a group name and the HitBox components that an
    /// OverlapAttack checks for hits.
    /// </summary>
    public class HitBoxGroup : MonoBehaviour { }

    public class JailerTetherController : MonoBehaviour { }

    public class TarTetherController : MonoBehaviour { }

    public class TitanRockController : MonoBehaviour { }

    public class WormBodyPositions2 : MonoBehaviour { }
}

namespace RoR2.Projectile
{
    public class MegacrabProjectileController : MonoBehaviour { }

    public class ProjectileFireChildren : MonoBehaviour { }
}
