using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class loadAsync : MonoBehaviour
{   


    void Start()
    {
        StartCoroutine(AsyncLoadScene("Title Screen"));
    }

    IEnumerator AsyncLoadScene (string sceneName) {
        
        // Loads "Title Screen" in the background. While activation is held back, progress stops at
        // 0.9, so the loop ends once it passes 0.89 and activation is then allowed.
        AsyncOperation async = SceneManager.LoadSceneAsync(sceneName);
        //prevent the scene from loading immediately
        async.allowSceneActivation = false;
       //Loop until the scene has been loaded
        
    
        while(async.progress <= 0.89f)
        {   
            Debug.Log(async.progress);
            yield return null;
        }

        //scene load is finished, allow scene activation
        async.allowSceneActivation = true;
    }
}
