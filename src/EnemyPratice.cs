/*
 * Plain public fields; Enemy reads Resurrected to decide FinalDeath.
 */
using UnityEngine;

public class EnemyPratice : MonoBehaviour
{
    public bool TestAttack;
    public bool StandStill;
    public bool CanAttack;
    public bool Resurrected;
    public float AttackTime;
}
