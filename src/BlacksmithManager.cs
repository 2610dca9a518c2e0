/*
 * Sets up the blacksmith scene from saved progress flags, then drives a short enchanting scene by
 * polling dialogues and the blacksmith component each frame. Start chooses between the tutorial
 * book and the exit with its target dummy, and between the enchanting scene, the blacksmith
 * already at his table, or neither. Update moves from the first dialogue to the enchanting, then
 * to the second dialogue and a save.
 */
using UnityEngine;

public class BlacksmithManager : MonoBehaviour
{

    public GameObject Exit;
    public GameObject DummyTarget;
    public GameObject Book;
    public GameObject Chuma;
    public GameObject Elewise;

    public Transform TableLocation;

    public GameObject ChuckWu;
    public GameObject ChuckWuInitTalk;
    public GameObject D_CW_AF_1;
    public GameObject D_CW_AF_2;


    public GameObject anvil;

    bool WeaponTutorial;
    bool ChuckWuInitTalkBool;
    bool D_CW_AF_1_B;
    bool D_CW_AF_2_B;
    // Start is called before the first frame update
    void Start()
    {
        // Read only here, so a change to this saved flag during the scene does not affect Update's
        // book check.
        WeaponTutorial = persistentPlayerData.getBooleanData("weapon_tutorial");
        if (WeaponTutorial)
        {
            Exit.SetActive(true);
            DummyTarget.SetActive(true);
        }

        if (!WeaponTutorial)
        {
            Book.SetActive(true);
        }

        if (persistentPlayerData.getBooleanData("helped_old_man") && !persistentPlayerData.getBooleanData("enchanted_weapon"))
        {
            anvil.SetActive(true);
            Elewise.SetActive(true);
            ChuckWu.SetActive(true);
            D_CW_AF_1.SetActive(true);
            Chuma.GetComponent<ChumaMovement>().CanMove = false;
        }
        if (persistentPlayerData.getBooleanData("enchanted_weapon"))
        {
            anvil.SetActive(true);
            ChuckWu.SetActive(true);
            ChuckWu.GetComponent<ChukwuBlackSmith>().EnchantWeapon = true;
            ChuckWu.GetComponent<ChukwuBlackSmith>().EnchantForever = true;
            ChuckWu.GetComponent<ChukwuBlackSmith>().SetTargetAndSpace(TableLocation, 2);

        }

    }

    // Update is called once per frame
    void Update()
    {
        if (!WeaponTutorial)
        {
            if (Book != null)
            {
                if (Book.GetComponent<NewsPaperCut>().ActionClicked && !ChuckWuInitTalkBool)
                {
                    ChuckWuInitTalkBool = true;
                    ChuckWuInitTalk.SetActive(true);
                }
            }
        }

        // Where Start left this dialogue inactive it is still not null, so this stage waits for
        // the dialogue to be destroyed rather than firing.
        if(D_CW_AF_1 == null && !D_CW_AF_1_B)
        {
            D_CW_AF_1_B = true;
            Chuma.GetComponent<ChumaMovement>().CanMove = true;
            ChuckWu.GetComponent<ChukwuBlackSmith>().EnchantWeapon = true;
            ChuckWu.GetComponent<ChukwuBlackSmith>().SetTargetAndSpace(TableLocation, 2);

        }
        if (ChuckWu.GetComponent<ChukwuBlackSmith>().DoneEnchanting)
        {
            // Clearing the flag means the second dialogue is shown once for each report of a
            // finished enchant.
            ChuckWu.GetComponent<ChukwuBlackSmith>().DoneEnchanting = false;
            D_CW_AF_2.SetActive(true);

        }

        // Saving here means the next visit takes the enchant-forever branch in Start.
        if (D_CW_AF_2 == null && !D_CW_AF_2_B)
        {
            D_CW_AF_2_B = true;
            persistentPlayerData.setBooleanData("enchanted_weapon", true);
            GameSaveController.saveGameData();
        }
    }
}
