/*
 * Holds meleeWeaponTypes and currentMeleeWeaponType as plain fields, with no logic.
 */
using UnityEngine;

public class Hero : MonoBehaviour
{
    public GameObject[] meleeWeaponTypes;
    public int currentMeleeWeaponType;
}
