using UnityEngine;

public class ButtonTDCheck : MonoBehaviour
{
    public GameObject ActionButton;
    public GameObject BagButton;
    bool Activated = false;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Polls the saved flag every frame until it is set, then shows both buttons once.
        if (persistentPlayerData.getBooleanData("grab_bag") && !Activated)
        {
            ActionButton.SetActive(true);
            BagButton.SetActive(true);
            Activated = true;
        }
    }
}
