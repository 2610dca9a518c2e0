using UnityEngine;
using UnityEngine.UI;

public class AddCoin : MonoBehaviour
{   
    public GameObject CountUI;
    public int MaxCount;


    // Start is called before the first frame update
    void Start()
    {   
        // This overwrites any Inspector value with 3.
        MaxCount = 3;
        // Needs an object named "GameManager" with GemManagement. Its Count is shared by every gem
        // in the scene.
        CountUI.GetComponent<Text>().text =GameObject.Find("GameManager").GetComponent<GemManagement>().Count.ToString();   
        
    }
    

    void OnTriggerEnter2D(Collider2D theCollider)
    {

        // A player entry collects the gem: it adds one to the shared count, refreshes the counter
        // text and removes the gem, so walking back in counts nothing.
        if (theCollider.CompareTag("Player"))
        { 
            GameObject.Find("GameManager").GetComponent<GemManagement>().Count++;
            CountUI.GetComponent<Text>().text =GameObject.Find("GameManager").GetComponent<GemManagement>().Count.ToString();
            Destroy(gameObject);
           
        }
        
    }

    void Update()
    {
        
    }

}
