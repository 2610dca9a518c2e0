/*
 * Damages colliders on the Enemy layer by an amount picked from this object's name: Axe deals 2,
 * while Sword and Spear deal 1.
 */
using System.Collections.Generic;
using UnityEngine;

public class WeaponHit : MonoBehaviour
{   
    /// <summary>
    /// Keyed by GameObject name; any other name throws KeyNotFoundException when it hits an Enemy.
    /// </summary>
    private Dictionary<string, int> WeaponDamage;
    void Start()
    {
        WeaponDamage = new Dictionary<string, int>();
        WeaponDamage["Sword"] = 1;
        WeaponDamage["Axe"] = 2;
        WeaponDamage["Spear"] = 1;
        
    }

    void OnTriggerEnter2D(Collider2D collider)
    {   
        if (collider.gameObject.layer == LayerMask.NameToLayer("Enemy"))
        {   
            if (collider.GetComponent<Enemy>() != null)
                collider.GetComponent<Enemy>().Damage(WeaponDamage[gameObject.name]);

            // Target dummies are always passed 0, whatever the weapon.
            if (collider.GetComponent<TargetDummyEnemy>() != null)
                collider.GetComponent<TargetDummyEnemy>().Damage(0);
        }
        


    }
}
