/*
 * Checks persistentPlayerData as the single store of game state shared across scenes, and
 * GameSaveController as the store on disk. Values are set through the static setters, and the
 * tests then change scenes, replace the data object or read the save to see what survives. The
 * other tests build scripts that read those flags, add them after the flags are set and play
 * frames to see which objects they show.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class SaveJobTests : EngineTest
{
    /// <summary>
    /// Replaces the data object with a new one, as on a fresh start that must read its state back
    /// from the save.
    /// </summary>
    static persistentPlayerData FreshLoad()
    {
        Object.Destroy(persistentPlayerData.getReference().gameObject);
        return Add<persistentPlayerData>("PersistentData");
    }

    [Fact]
    public void GameStateIsKeptAcrossScenesAndSaved()
    {
        Add<persistentPlayerData>("PersistentData");
        persistentPlayerData.setBooleanData("grab_bag", true);
        persistentPlayerData.setBooleanData("helped_old_man", true);
        persistentPlayerData.setGoal("Go to the blacksmith");
        persistentPlayerData.setCurrentStage("Houza Market Place");
        persistentPlayerData.setPlayerPosition(new Vector3(-3, 1, 0));
        GameSaveController.saveWeapon("Spear");
        // Loading another scene must not clear the flags, because the data object outlives the
        // scene.
        SceneManager.LoadScene("Title Screen");
        Assert.True(persistentPlayerData.getBooleanData("grab_bag"));

        // The new object must read back every value set above. yoruvan_completed was never set and
        // reads false.
        PlayerInfo loaded = FreshLoad().playerInfo;
        Assert.True(persistentPlayerData.getBooleanData("grab_bag"));
        Assert.True(persistentPlayerData.getBooleanData("helped_old_man"));
        Assert.False(persistentPlayerData.getBooleanData("yoruvan_completed"));
        Assert.Equal("Spear", persistentPlayerData.getWeapon());
        Assert.Equal("Go to the blacksmith", loaded.Goal);
        Assert.Equal("Houza Market Place", loaded.CurrentStage);
        Assert.Equal(new Vector3(-3, 1, 0), loaded.PlayerPosition);

        persistentPlayerData.setBooleanData("grab_bag", false);
        // After saveGameData, a fresh load reads grab_bag as false and helped_old_man still as
        // true.
        GameSaveController.saveGameData();
        FreshLoad();
        Assert.False(persistentPlayerData.getBooleanData("grab_bag"));
        Assert.True(persistentPlayerData.getBooleanData("helped_old_man"));
    }

    [Fact]
    public void ButtonsShowOnceTheBagIsGrabbed()
    {
        Add<persistentPlayerData>("PersistentData");
        ButtonTDCheck check = Add<ButtonTDCheck>("Check");
        check.ActionButton = TutorialScene.Hidden("Action");
        check.BagButton = TutorialScene.Hidden("Bag");
        Play(0.5f);
        Assert.False(check.ActionButton.activeSelf || check.BagButton.activeSelf);
        persistentPlayerData.setBooleanData("grab_bag", true);
        // The buttons stay hidden for two frames, then show one frame after grab_bag is set. The
        // check therefore runs on later frames too, not only at start.
        Play(0.25f);
        Assert.True(check.ActionButton.activeSelf && check.BagButton.activeSelf);
    }

    [Fact]
    public void TownChangesAfterTheCave()
    {
        Add<persistentPlayerData>("PersistentData");
        GameObject[] Npcs(int count, bool active)
        {
            var npcs = new GameObject[count];
            for (int i = 0; i < count; i++)
            {
                npcs[i] = new GameObject("Npc");
                npcs[i].AddComponent<Animator>();
                npcs[i].SetActive(active);
            }
            return npcs;
        }
        GameObject[] bystanders = Npcs(3, true), bullies = Npcs(3, false), civilians = Npcs(2, false);
        // Adds a new checkForCaveStone over the same NPC arrays on each call and plays one frame,
        // so each call judges the flags as they stand.
        void Town()
        {
            checkForCaveStone town = Add<checkForCaveStone>("Town");
            town.npcByStanders = bystanders;
            town.npcBully = bullies;
            town.civilian = civilians;
            Play(0.25f);
        }

        Town();
        Assert.True(bystanders[0].activeSelf);
        Assert.False(bullies[0].activeSelf || civilians[0].activeSelf);

        // After the cave, bystanders hide and bullies show. The bullies get directions 0, -1 and 1
        // and the civilians get Hurt values 1 and -1, and only the second civilian is checked as
        // shown.
        persistentPlayerData.setBooleanData("yoruvan_completed", true);
        Town();
        Assert.DoesNotContain(bystanders, npc => npc.activeSelf);
        Assert.All(bullies, npc => Assert.True(npc.activeSelf));
        Assert.Equal(new[] { 0, -1, 1 }, System.Array.ConvertAll(bullies, npc => npc.GetComponent<Animator>().GetInteger("direction")));
        Assert.Equal(new[] { 1, -1 }, System.Array.ConvertAll(civilians, npc => npc.GetComponent<Animator>().GetInteger("Hurt")));
        Assert.True(civilians[1].activeSelf);
    }

    [Fact]
    public void WeaponIconComesFromPersistentDataOrTheSave()
    {
        persistentPlayerData data = Add<persistentPlayerData>("PersistentData");
        data.playerInfo.Weapon = "Spear";
        Image icon = Add<Image>("WeaponButton");
        icon.gameObject.AddComponent<WeaponGUI>();
        // The sprite is named after the weapon plus GUI and drawn at 0.7 alpha.
        Assert.Equal("SpearGUI", icon.sprite.name);
        Assert.Equal(0.7f, icon.color.a);

        GameSaveController.saveWeapon("Axe");
        data.playerInfo.Weapon = "Spear";
        // With the data object gone, the icon follows the saved Axe, not the Spear the destroyed
        // object held.
        Object.Destroy(data.gameObject);
        icon = Add<Image>("WeaponButton");
        icon.gameObject.AddComponent<WeaponGUI>();
        Assert.Equal("AxeGUI", icon.sprite.name);
        Assert.Equal(0.7f, icon.color.a);
    }
}
