using UnityEngine;

/// <summary>
/// Once playerPos is set, walks along x toward it until within space.
/// </summary>
public class ElewiseBattleFollow : MonoBehaviour
{
    public Transform playerPos;
    public float space;
    public float speed = 2;

    void Update()
    {
        if (playerPos == null)
            return;
        if (Mathf.Abs(transform.position.x - playerPos.position.x) > space)
        {
            Vector2 Pos = Vector2.MoveTowards(transform.position, playerPos.position, speed * Time.deltaTime);
            transform.position = new Vector2(Pos.x, transform.position.y);
        }
    }
}
