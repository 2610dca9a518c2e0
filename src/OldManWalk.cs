/*
 * Moves a character horizontally toward playerPos each frame while CanWalk is set, flipping it to
 * face the player and stopping within space units. When it is stopped or not allowed to walk, it
 * sets BattleManager.InitDialogue4 once Dialogue3Complete is true. Touching the player sets
 * OldManWalkedBy.
 */
using UnityEngine;

public class OldManWalk : MonoBehaviour
{   

    public Animator animator;
    public float speed;
    public Transform playerPos;
    /// <summary>
    /// Start sets this to false, and Flip keeps it in step with the sign of localScale.x.
    /// </summary>
    private bool faceRight;
    public float space;
    public GameObject GameManager;
    public bool CanWalk = false;
    
    // Start is called before the first frame update
    void Start()
    {   

        faceRight = false;

    }

    // Update is called once per frame
    void Update()
    {
        //go to player
        Vector2 Pos =Vector2.MoveTowards(transform.position, playerPos.position, speed*Time.deltaTime);
        
        //face correct direction
        var TowardsPlayer = this.transform.position.x - playerPos.position.x;
        var Distance = Mathf.Abs(TowardsPlayer);

        // TowardsPlayer is positive when the player is to the left: at x 5 with the player at 2 it
        // is 3, so a right-facing character flips to face left.
        if (TowardsPlayer>0 && faceRight == false && CanWalk == true)
        {   
            Flip();
        }
        else if (TowardsPlayer<0 && faceRight == true && CanWalk == true)
        {   
            Flip();
        }
        
        //anitmation and movement
        if (Distance > space && CanWalk == true)
        {   
            // Speed is fed the remaining distance, not a velocity.
            animator.SetFloat ("Speed", Distance);
            // Only x takes the MoveTowards result; y is kept, so the character does not rise or
            // fall toward the player's height.
            transform.position = new Vector2(Pos.x, transform.position.y);
        }else
        {   
            // Reached both when close enough and when CanWalk is false; InitDialogue4 is only
            // raised after Dialogue3Complete, and only once.
            if (GameManager.GetComponent<BattleManager>().Dialogue3Complete == true && GameManager.GetComponent<BattleManager>().InitDialogue4 == false)
            {
                GameManager.GetComponent<BattleManager>().InitDialogue4 = true;
            }
            animator.SetFloat ("Speed", 0);
        }   
        
    }

    void Flip()
    {
        // Negating scale x mirrors the sprite and any children with it.
        faceRight = !faceRight;
        Vector3 Scaler = transform.localScale;
        Scaler.x*=-1;
        transform.localScale = Scaler;
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "Player")
        {
            GameManager.GetComponent<BattleManager>().OldManWalkedBy = true;
        }
    }
}
