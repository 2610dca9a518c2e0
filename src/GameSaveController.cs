using System.IO;
using System.Text.Json;
using UnityEngine;

/// <summary>
/// Writes persistentPlayerData's PlayerInfo to one save file as JSON, and reads it back.
/// </summary>
public static class GameSaveController
{
    static string SavePath => Path.Combine(Application.persistentDataPath, "playerInfo.json");
    static readonly JsonSerializerOptions Options = new JsonSerializerOptions { IncludeFields = true, IgnoreReadOnlyProperties = true };

    public static void saveGameData()
    {
        File.WriteAllText(SavePath, JsonSerializer.Serialize(persistentPlayerData.getReference().playerInfo, Options));
    }

    public static void saveWeapon(string weaponName)
    {
        persistentPlayerData.getReference().playerInfo.Weapon = weaponName;
        saveGameData();
    }

    /// <summary>
    /// A new PlayerInfo when there is no save file.
    /// </summary>
    public static PlayerInfo loadGameControl()
    {
        if (!File.Exists(SavePath))
            return new PlayerInfo();
        return JsonSerializer.Deserialize<PlayerInfo>(File.ReadAllText(SavePath), Options);
    }
}
