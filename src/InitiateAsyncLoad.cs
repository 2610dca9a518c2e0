/*
 * Exposes a Canvas object field, and its Start does no work.
 */
using UnityEngine;

public class InitiateAsyncLoad : MonoBehaviour
{   
    public GameObject Canvas;
    void Start()
    {
    }

}
