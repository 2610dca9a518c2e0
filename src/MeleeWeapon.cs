/*
 * Carries one integer type and no logic of its own.
 */
using UnityEngine;

public class MeleeWeapon : MonoBehaviour
{
    public int type;
}
