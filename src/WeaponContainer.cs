/*
 * Hands this pickup's weapon to the player on trigger contact: its first child moves into the
 * hero's slot for its type, only that slot stays active, and the pickup is destroyed.
 */
using UnityEngine;

public class WeaponContainer : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D collider)
    {
        if (collider.tag.Equals("Player"))
        {
            GameObject weapon = transform.GetChild(0).gameObject;
            Hero hero = GameObject.FindGameObjectWithTag("Player").GetComponent<Hero>();
            int type = weapon.GetComponent<MeleeWeapon>().type;
            // The type is an index into the hero's slots; false keeps the weapon's local position,
            // rotation and scale under its new parent.
            weapon.transform.SetParent(hero.meleeWeaponTypes[type].transform, false);
            hero.currentMeleeWeaponType = type;
            for (int index = 0; index < hero.meleeWeaponTypes.Length; index++)
            {
                hero.meleeWeaponTypes[index].SetActive(type == index);
            }
            Destroy(gameObject);
        }
    }
}
