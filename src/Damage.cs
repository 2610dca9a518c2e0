using UnityEngine;

public class Damage : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter2D(Collider2D col)
    {   
        if (col.tag == "Player")
        {   
            // Sets the display to exactly one full heart rather than subtracting one. The hazard
            // is then destroyed.
            col.GetComponent<HeartGenerator>().SetHearts(1);
            Destroy(gameObject);
        }
        
        
    }
}
