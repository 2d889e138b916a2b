/*
 * Extension method that sets the damage source on the damage type of a game object's
 * ProjectileDamage.
 */
using RoR2;
using RoR2.Projectile;
using UnityEngine;

namespace DamageSourceForEnemies.Hooks
{
    internal static class OtherHelpers
    {
        internal static void SetProjectileDamageComponentDamageSource(this GameObject gameObject, DamageSource damageSource)
        {
            // Requires a ProjectileDamage component on the object.
            gameObject.GetComponent<ProjectileDamage>().damageType.damageSource = damageSource;
        }
    }

}
