/*
 * Opens the in-game menu by activating a child of the object tagged InGameMenuParent, then stops
 * the tagged player from moving.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class attachInGameMenu : MonoBehaviour
{
    private static bool currentState = true;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void toggleMenu()
    {
        try
        {
            // GetComponentInChildren<Transform> returns the tagged object's own Transform, so this
            // activates its third child; the catch skips this step when no such tagged object
            // exists.
            GameObject.FindGameObjectWithTag("InGameMenuParent").GetComponentInChildren<Transform>().GetChild(2).gameObject.SetActive(true);
        }
        catch (System.NullReferenceException)
        {
        }
        // The movement lock only runs when a Player-tagged object is found.
        if (GameObject.FindGameObjectWithTag("Player"))
        {
            GameObject.FindGameObjectWithTag("Player").GetComponent<SolvaliaTopDownMovement>().CanMove = false;
        }
    }
}
