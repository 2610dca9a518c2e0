using UnityEngine;

/// <summary>
/// Holds the game state across scene loads: one instance, loaded from the save in Awake. A copy in a
/// reloaded scene destroys its own GameObject.
/// </summary>
public class persistentPlayerData : MonoBehaviour
{
    public PlayerInfo playerInfo;

    private static persistentPlayerData _instance = null;

    void Awake()
    {
        if (_instance == null)
        {
            _instance = this;
            DontDestroyOnLoad(gameObject);
            playerInfo = GameSaveController.loadGameControl();
        }
        else if (this != _instance)
        {
            Destroy(gameObject);
        }
    }

    public static persistentPlayerData getReference()
    {
        return _instance;
    }

    public static bool getBooleanData(string name)
    {
        return _instance.playerInfo.Flags.Contains(name);
    }

    public static void setBooleanData(string name, bool value)
    {
        _instance.playerInfo.Flags.Remove(name);
        if (value)
            _instance.playerInfo.Flags.Add(name);
    }

    public static string getWeapon()
    {
        return _instance.playerInfo.Weapon;
    }

    public static void setGoal(string goal)
    {
        _instance.playerInfo.Goal = goal;
    }

    public static void setPlayerPosition(Vector3 position)
    {
        _instance.playerInfo.PlayerPosition = position;
    }

    public static void setCurrentStage(string stage)
    {
        _instance.playerInfo.CurrentStage = stage;
    }
}
