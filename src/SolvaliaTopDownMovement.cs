/*
 * Holds one CanMove flag, true by default, with no logic.
 */
using UnityEngine;

public class SolvaliaTopDownMovement : MonoBehaviour
{
    public bool CanMove = true;
}
