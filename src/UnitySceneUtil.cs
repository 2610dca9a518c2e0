/*
 * Provides a static fade coroutine that callers start themselves, lerping a panel Image's alpha
 * toward aValue.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UnitySceneUtil : MonoBehaviour
{


        public static IEnumerator FadeTo(float aValue, float aTime, GameObject Panel)
        {   
            float alpha = Panel.transform.GetComponent<Image>().color.a;
            // With aTime 0.5 at 60 fps, t grows by about 0.033 per frame, so the fade lasts
            // roughly 30 frames.
            for(float t = 0.0f; t < 1.0f; t += Time.deltaTime / aTime)
            {
                Color newColor = new Color(0, 0, 0, Mathf.Lerp(alpha, aValue, t));
                Panel.transform.GetComponent<Image>().color = newColor;
                yield return null;
            }
        }
}
