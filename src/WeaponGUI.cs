/*
 * On Awake, sets this object's Image to the weapon's icon at 70% opacity, taking the name from the
 * save file when no persistent player data exists; Spear loads GUI/SpearGUI.
 */
using UnityEngine;
using UnityEngine.UI;

public class WeaponGUI : MonoBehaviour
{
 void Awake()
    {   
        
		if (persistentPlayerData.getReference() == null){
            PlayerInfo save = GameSaveController.loadGameControl();
            gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("GUI/"+save.Weapon+"GUI");
            gameObject.GetComponent<Image>().color = new Color(1, 1, 1, 0.7f);
            
        }else{
            gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("GUI/"+persistentPlayerData.getWeapon()+"GUI");
            gameObject.GetComponent<Image>().color = new Color(1, 1, 1, 0.7f);
            
        }
    }
}
