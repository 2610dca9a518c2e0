/*
 * An empty ScriptableObject; items differ only by the name callers set.
 */
using UnityEngine;

public class Item : ScriptableObject
{
}
