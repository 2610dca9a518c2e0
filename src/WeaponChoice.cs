/*
 * Drives the weapon rack once the newspaper has been read. With ReadBook set, entering the trigger
 * makes the action button request a decision panel, which Update shows and fades in while freezing
 * Chuma. SelectWeapon fades the panel out, swaps the inventory weapon, saves the choice, sets the
 * matching animator bool and hides that weapon on the rack. The first selection also shows player
 * health; if the tutorial flag is unset, it starts the next dialogue and the dummy target a second
 * later. Leaving the trigger restores the action button icon from saved or persistent data.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WeaponChoice : MonoBehaviour
{
    /// <summary>
    /// Set by the button click and cleared by SelectWeapon; while true, Update keeps the decision
    /// panel shown and Chuma frozen every frame.
    /// </summary>
    private bool OptionAvaliable=false;
    public GameObject ButtonPanelSS;
    /// <summary>
    /// Ensures the fade-in starts only once per opening; SelectWeapon clears it for the next
    /// opening.
    /// </summary>
    private bool QueFade = false;
    public GameObject DecisionPanel;
    public GameObject Chuma;
    public GameObject ActionButton;
    public bool ReadBook = false;
    /// <summary>
    /// Animator bool names; SetAnimatorWeapon clears each of them before setting the chosen one.
    /// </summary>
    private string[] weaponNames = {"Sword", "Axe", "Spear"};
    public bool FirstSelection= false;
    public GameObject nextDialogue;
    public GameObject DummyTarget;

    [SerializeField]
    public Item[] WeaponItems;

    public GameObject Rack;
    public GameObject PlayerHealth;

    void Start()
    {   
        // With the tutorial already done, the rack is usable at once and the saved weapon is shown
        // as taken.
        ReadBook = persistentPlayerData.getBooleanData("weapon_tutorial");
        VisuallyPickWeapon(persistentPlayerData.getWeapon());        
    }

    void Update()
    {
        if (OptionAvaliable == true)
        {
            ButtonPanelSS.SetActive(false);
            DecisionPanel.SetActive(true);

            Chuma.GetComponent<ChumaMovement>().CanMove = false;
            
            if (QueFade == false)
            {
                StartCoroutine(UnitySceneUtil.FadeTo(0.7f, 0.5f, DecisionPanel));
                QueFade = true;
            }
            
        }
    }    
    
    void StartNextDialogue()
    {
        if (persistentPlayerData.getBooleanData("weapon_tutorial") == false)
        {
            nextDialogue.SetActive(true);
            DummyTarget.SetActive(true);
        }
    }

    /// <summary>
    /// A NullReferenceException raised by the removal is logged instead of stopping the swap.
    /// </summary>
    void TryToDelete(Item item)
    {
        try
        {
            Inventory.instance.Remove(item);
        }
        catch (System.NullReferenceException e)
        {
            Debug.Log(e);
        }
    }

    /// <summary>
    /// All three weapon items are removed before the chosen one is added.
    /// </summary>
    void SetItemToBag(string weaponName)
    {   

        TryToDelete(WeaponItems[0]);
        TryToDelete(WeaponItems[1]);
        TryToDelete(WeaponItems[2]);
        
        // Sword maps to index 0 and Spear to 1; any other name, including Axe, falls through to
        // index 2.
        if (weaponName == "Sword")
        {
            Inventory.instance.Add(WeaponItems[0]);
        }
        else if (weaponName == "Spear")
        {
            Inventory.instance.Add(WeaponItems[1]);
        }
        else
        {
            Inventory.instance.Add(WeaponItems[2]);
        }
    }

    /// <summary>
    /// Re-enables the first three rack children, then hides the one named weaponName; a name that
    /// matches none leaves all three shown. Rack needs at least three children.
    /// </summary>
    void VisuallyPickWeapon(string weaponName)
    {   
        for(int i=0; i<3; i++)
        {   
            Rack.transform.GetChild(i).gameObject.SetActive(true);
            if (Rack.transform.GetChild(i).name == weaponName)
            {
                

                Rack.transform.GetChild(i).gameObject.SetActive(false);
                
            }
        }
    }
        
    public void SelectWeapon(string weaponName)
    {   
        // The panel fades out over 0.45 s and is disabled at 0.5 s, after the fade ends.
        Invoke("DisableDecision", 0.5f);
        StartCoroutine(UnitySceneUtil.FadeTo(0f, 0.45f, DecisionPanel));
        OptionAvaliable = false;   

        SetItemToBag(weaponName);

        QueFade = false;

        // Runs once per object: the first pick shows player health and turns off the Wooden Sword
        // bool, and a second later it may start the next dialogue.
        if (FirstSelection == false)
        {
            FirstSelection = true;
            Invoke("StartNextDialogue", 1f);

            PlayerHealth.SetActive(true);
            Chuma.GetComponent<Animator>().SetBool("Wooden Sword", false);
        }
        GameSaveController.saveWeapon(weaponName);
        
        SetAnimatorWeapon(weaponName);
        
        VisuallyPickWeapon(weaponName);
        
    }

    /// <summary>
    /// Clears every weapon bool so that only the chosen one is true afterwards; a name outside
    /// weaponNames leaves all three false and sets that name instead.
    /// </summary>
    void SetAnimatorWeapon(string weaponName)
    {
        for (int i=0; i<weaponNames.Length; i++)
        {   
            Chuma.GetComponent<Animator>().SetBool(weaponNames[i], false);
        }

        Chuma.GetComponent<Animator>().SetBool(weaponName, true);
        
        
    }

    /// <summary>
    /// Invoked from SelectWeapon after the fade, giving control back to Chuma and restoring the
    /// normal button panel.
    /// </summary>
    void DisableDecision()
    {
        Chuma.GetComponent<ChumaMovement>().CanMove = true;
        ButtonPanelSS.SetActive(true);
        DecisionPanel.SetActive(false);
    }

    void ActionDialogueClicked()
    {   
        // Only raises the flag; Update opens the panel on the next frame.
        OptionAvaliable = true;
            
    }

    void OnTriggerEnter2D(Collider2D col)
    {   
        // Before ReadBook is set, by NewsPaperCut or by the saved tutorial flag, entering does
        // nothing.
        if (ReadBook == true)
        {
            if (col.tag == "Player")
            {
                Chuma.GetComponent<ChumaMovement>().CanAttack = false;
                ActionButton.GetComponent<Image>().sprite = Resources.Load<Sprite>("GUI/AllWeaponChoice");
                ActionButton.GetComponent<Button>().onClick.AddListener(ActionDialogueClicked);
            }
        }
    }

    void OnTriggerExit2D(Collider2D col)
    {
        // Unlike entry, exit checks neither the tag nor ReadBook, so any collider leaving resets
        // attacking and the button.
        Chuma.GetComponent<ChumaMovement>().CanAttack = true;
        
        ActionButton.GetComponent<Button>().onClick.RemoveListener(ActionDialogueClicked);
		
        // With no persistent player data, the icon comes from the saved file's weapon name, so Axe
        // loads GUI/AxeGUI; otherwise it comes from the persistent weapon.
        if (persistentPlayerData.getReference() == null){
            PlayerInfo save = GameSaveController.loadGameControl();
            ActionButton.GetComponent<Image>().sprite = Resources.Load<Sprite>("GUI/"+save.Weapon+"GUI");
            ActionButton.GetComponent<Image>().color = new Color(1, 1, 1, 0.7f);
            
        }else{
            ActionButton.GetComponent<Image>().sprite = Resources.Load<Sprite>("GUI/"+persistentPlayerData.getWeapon()+"GUI");
            ActionButton.GetComponent<Image>().color = new Color(1, 1, 1, 0.7f);
            
        }
		
		
    }
}
