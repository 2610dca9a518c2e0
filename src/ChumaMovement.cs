/*
 * Holds two public flags, both true by default, with no logic of its own.
 */
using UnityEngine;

public class ChumaMovement : MonoBehaviour
{
    public bool CanMove = true;
    public bool CanAttack = true;
}
