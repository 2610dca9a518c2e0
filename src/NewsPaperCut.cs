/*
 * Runs a one-time newspaper reading scene while the persisted weapon_tutorial flag is false.
 * Entering the trigger gives the action button a book icon and the ActionDialogueClicked listener.
 * A click adds the item to the inventory and sets ActionClicked, which the next Update turns into
 * showing the newspaper panel and freezing Chuma. A later Fire1 press fades the panel out, enables
 * ChukWu and sets WeaponChoice.ReadBook, and the object then destroys itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class NewsPaperCut: MonoBehaviour
{   

    public GameObject ButtonPanel;
    /// <summary>
    /// Set when the panel opens and never cleared, so the opening branch runs once and both trigger
    /// handlers stop reacting.
    /// </summary>
    private bool NewsPaperScene = false;
    public bool ActionClicked = false;
    public GameObject ActionButton;
    public GameObject NewsPaperPanel;

    public GameObject Chuma;
    public GameObject ChukWu;
    public GameObject WeaponChoice;
    
    public Item item;


    void Update()
    {

        if (ActionClicked == true && NewsPaperScene == false)
        {
            // Cleared so that the closing branch below, which requires ActionClicked to be false,
            // can match.
            ActionClicked = false;


            NewsPaperScene = true;
            ButtonPanel.SetActive(false);
            NewsPaperPanel.SetActive(true);

            StartCoroutine(FadeTo(0.7f, 0.5f));
            ActionButton.GetComponent<Image>().sprite = Resources.Load<Sprite>("GUI/SwordGUI");
            // ActionClicked was just reset, so removing the listener here is what stops a further
            // click from adding the item a second time.
            ActionButton.GetComponent<Button>().onClick.RemoveListener(ActionDialogueClicked);

            Chuma.GetComponent<ChumaMovement>().CanMove = false;
        }
        


        //press a to close stuff
        if (ActionClicked == false && NewsPaperScene == true && Input.GetButtonDown("Fire1") && WeaponChoice.GetComponent<WeaponChoice>().ReadBook == false)
        {
            
            // Needs the panel to be open and ReadBook still false; ReadBook is set at the end of
            // this branch, so a second Fire1 press does nothing.
            ButtonPanel.SetActive(true);
            // Delayed to match the 0.5 s fade, so the panel is hidden and this object destroyed
            // only after the fade-out has played.
            Invoke("DeActivatePanel", 0.5f);
            StartCoroutine(FadeTo(0f, 0.5f));
            ChukWu.SetActive(true);

            // WeaponChoice only offers the weapon rack once ReadBook is true.
            WeaponChoice.GetComponent<WeaponChoice>().ReadBook = true;
        }
    }

    void DeActivatePanel()
    {
        NewsPaperPanel.SetActive(false);
        Destroy(gameObject);
    }

    void ActionDialogueClicked()
    {   
        // Ignores a click that has been recorded but not yet handled by Update.
        if (!ActionClicked)
        {
            Debug.Log("ADD ITEM " + item.name);
            Inventory.instance.Add(item);            
            ActionClicked = true;
        }
    }

    /// <summary>
    /// Lerps the panel's alpha from its current value toward aValue over about aTime seconds, one
    /// step per frame, with the colour channels forced to black.
    /// </summary>
    IEnumerator FadeTo(float aValue, float aTime)
    {   
        float alpha = NewsPaperPanel.transform.GetComponent<Image>().color.a;
        for(float t = 0.0f; t < 1.0f; t += Time.deltaTime / aTime)
        {
            Color newColor = new Color(0, 0, 0, Mathf.Lerp(alpha, aValue, t));
            NewsPaperPanel.transform.GetComponent<Image>().color = newColor;
            yield return null;
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {                
        // Reacts only before the scene opens; attacking is turned off while the button carries the
        // book action.
        if (other.tag == "Player" && NewsPaperScene == false && persistentPlayerData.getBooleanData("weapon_tutorial") == false)
        {
            Chuma.GetComponent<ChumaMovement>().CanAttack = false;
            ActionButton.GetComponent<Image>().sprite = Resources.Load<Sprite>("GUI/BookGUI");
            ActionButton.GetComponent<Button>().onClick.AddListener(ActionDialogueClicked);
        }
        
    }

    void OnTriggerExit2D(Collider2D other)
    {
        // Undoes the entry setup if the player leaves without reading: attacking, the sword icon
        // and the listener are restored.
        if (other.tag == "Player" && NewsPaperScene == false && persistentPlayerData.getBooleanData("weapon_tutorial") == false)
        {
            Chuma.GetComponent<ChumaMovement>().CanAttack = true;
            ActionButton.GetComponent<Image>().sprite = Resources.Load<Sprite>("GUI/SwordGUI");
            ActionButton.GetComponent<Button>().onClick.RemoveListener(ActionDialogueClicked);
        }
    }
}
