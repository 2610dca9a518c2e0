using UnityEngine;

/// <summary>
/// The blacksmith. Given a target he walks along x to it, as OldManWalk walks, until within the space.
/// There, with EnchantWeapon, he enchants for EnchantTime seconds and then sets DoneEnchanting once;
/// with EnchantForever he keeps enchanting and never sets it.
/// </summary>
public class ChukwuBlackSmith : MonoBehaviour
{
    public Animator animator;
    public float speed = 2;
    public float EnchantTime = 3;
    public bool EnchantWeapon;
    public bool EnchantForever;
    public bool DoneEnchanting;

    private Transform target;
    private float space;
    private float enchantingFor;

    public void SetTargetAndSpace(Transform target, float space)
    {
        this.target = target;
        this.space = space;
    }

    void Update()
    {
        if (target == null)
            return;
        var Distance = Mathf.Abs(transform.position.x - target.position.x);
        if (Distance > space)
        {
            animator.SetFloat("Speed", Distance);
            Vector2 Pos = Vector2.MoveTowards(transform.position, target.position, speed * Time.deltaTime);
            transform.position = new Vector2(Pos.x, transform.position.y);
            return;
        }
        animator.SetFloat("Speed", 0);
        animator.SetBool("Enchanting", EnchantWeapon);
        if (EnchantWeapon && !EnchantForever)
        {
            enchantingFor += Time.deltaTime;
            if (enchantingFor >= EnchantTime)
            {
                EnchantWeapon = false;
                DoneEnchanting = true;
            }
        }
    }
}
