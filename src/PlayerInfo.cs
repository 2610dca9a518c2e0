using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The saved form of the game state: the names of the flags that are set, the weapon, the goal, the
/// stage and the player's position.
/// </summary>
[System.Serializable]
public class PlayerInfo
{
    public List<string> Flags = new List<string>();
    public string Weapon;
    public string Goal;
    public string CurrentStage;
    public Vector3 PlayerPosition;
}
