/*
 * When the saved yoruvan_completed flag is set, hides the bystanders, shows bullies and hurt
 * civilians, and sets each one's animator parameter from a fixed list. Otherwise the objects keep
 * their scene state.
 */
using System.Collections.Generic;
using UnityEngine;

public class checkForCaveStone : MonoBehaviour
{
    public GameObject[] npcByStanders = new GameObject[3];
    public GameObject[] npcBully = new GameObject[3];
    public GameObject[] civilian = new GameObject[2];
    // Start is called before the first frame update
    void Start()
    {
        bool isCaveOver = persistentPlayerData.getBooleanData("yoruvan_completed");
        if (isCaveOver)
        {
            //activate bullies
            foreach (GameObject byStander in npcByStanders) {
                byStander.SetActive(false);
            }
            // Bullies take direction 0, -1 and 1 in array order, one value removed per bully, so a
            // fourth bully would read an empty list and throw.
            List<int> values = new List<int>();
            values.Add(0);
            values.Add(-1);
            values.Add(1);
            foreach ( GameObject bully in npcBully) {
                bully.SetActive(true);
                Animator anim = bully.GetComponent<Animator>();
                anim.SetInteger("direction", values[0]);
                values.RemoveAt(0);
            }

            //hurt civilians
            values = new List<int>();
            // The first civilian gets Hurt 1 and the second gets -1.
            values.Add(1);
            values.Add(-1);
            foreach (GameObject civ in civilian)
            {
                civ.SetActive(true);
                Animator anim = civ.GetComponent<Animator>();
                anim.SetInteger("Hurt", values[0]);
                values.RemoveAt(0);
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
