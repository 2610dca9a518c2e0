using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;


public class VideoEnd : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {   
        // Moves to the next build index after 9 seconds, or earlier while the left mouse button is
        // held.
        StartCoroutine(QueNextScene());
    }

    IEnumerator QueNextScene()
    {
        //when the scene is loaded, wait for 9 seconds
        yield return new WaitForSeconds(9f);
        //load the new scene once the 9 seconds have lapsed
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }

    void Update()
    {
         // if the user holds the left mouse button, the next scene will be loaded.
        if (Input.GetKey(KeyCode.Mouse0))
        {
            // Needs a scene after this one in the build settings.
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
    }
}
