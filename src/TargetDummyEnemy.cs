using UnityEngine;

/// <summary>
/// A training target: it counts the hits it takes and never dies.
/// </summary>
public class TargetDummyEnemy : MonoBehaviour
{
    public int HitsTaken;

    public void Damage(int damage)
    {
        HitsTaken++;
    }
}
