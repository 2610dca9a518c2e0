/*
 * Shows a health value by setting every child image under Hearts to alpha 0.18, then setting the
 * first HeartCount children back to full alpha.
 */
using UnityEngine;
using UnityEngine.UI;

public class HeartGenerator : MonoBehaviour
{   
    public Transform Hearts;

    public void SetHearts(int HeartCount)
    {
        for (var i=0; i<Hearts.childCount;i++)
        {   
            var tempColor = Hearts.GetChild(i).GetComponent<Image>().color;
            tempColor.a = 0.18f;

            Hearts.GetChild(i).GetComponent<Image>().color = tempColor;
           
        }

        // HeartCount must not exceed Hearts.childCount; with 1, only child 0 is lit.
        for (var i=0; i<HeartCount;i++)
        {   
            var tempColor = Hearts.GetChild(i).GetComponent<Image>().color;
            tempColor.a = 1;

            Hearts.GetChild(i).GetComponent<Image>().color = tempColor;
        }
    }
}
