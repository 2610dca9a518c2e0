using UnityEngine;

/// <summary>
/// Damage lowers health; at 0 the enemy is Dead and counts as killed in the GameManager's
/// BattleManager. Dying again after its EnemyPratice was Resurrected is its FinalDeath.
/// </summary>
public class Enemy : MonoBehaviour
{
    public int health = 3;
    public bool Dead;
    public bool FinalDeath;
    public GameObject GameManager;

    public void Damage(int damage)
    {
        if (Dead)
            return;
        health -= damage;
        if (health > 0)
            return;
        Dead = true;
        GetComponent<Animator>().SetBool("Dead", true);
        if (GameManager != null)
            GameManager.GetComponent<BattleManager>().EnemiesKilled++;
        if (GetComponent<EnemyPratice>() != null && GetComponent<EnemyPratice>().Resurrected)
            FinalDeath = true;
    }
}
