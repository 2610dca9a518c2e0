/*
 * Holds the shared gem count, which is reset to zero when the object wakes.
 */
using UnityEngine;

public class GemManagement : MonoBehaviour
{   
    public int Count;

    void Awake()
    {
        Count = 0;
    }
}
