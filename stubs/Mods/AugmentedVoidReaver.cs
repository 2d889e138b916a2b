// Stand-in for the mod AugmentedVoidReaver: the state whose bomb a plug-in hooks. Not the real mod.
using EntityStates;
using RoR2.Projectile;
using UnityEngine;

namespace AugmentedVoidReaver
{
    /// <summary>The void reaver's portal bomb: it throws a bomb at the target's position.</summary>
    public class BetterPortalBomb : BaseState
    {
        public GameObject bombPrefab;

        public void FireBomb(Vector3 targetPos)
        {
            FireProjectileInfo fireProjectileInfo = new FireProjectileInfo();
            fireProjectileInfo.projectilePrefab = bombPrefab;
            fireProjectileInfo.owner = gameObject;
            fireProjectileInfo.position = targetPos;
            fireProjectileInfo.damage = damageStat;
            ProjectileManager.instance.FireProjectile(fireProjectileInfo);
        }
    }
}
