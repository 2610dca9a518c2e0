/*
 * Plays the tutorial and blacksmith scenes built by TutorialScene and Smithy, touching objects
 * with Chuma's collider and clicking the action button. The action button's sprite name, read by
 * Icon, shows which action is offered. The tests check the inventory, the save, the animator flags
 * and which panels are shown after set stretches of play. Smithy sets story flags before adding
 * BlacksmithManager and orders the objects so the manager updates first.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TutorialJobTests : EngineTest
{
    static string Icon(TutorialScene scene) => scene.ActionButton.GetComponent<Image>().sprite.name;

    [Fact]
    public void NewspaperTutorialAddsTheBookAndUnlocksTheRack()
    {
        TutorialScene scene = new TutorialScene();
        ChumaMovement chuma = scene.Chuma.GetComponent<ChumaMovement>();
        scene.Play(0.25f);
        // Touching the book offers BookGUI.
        scene.Book.SendMessage("OnTriggerEnter2D", scene.ChumaCollider);
        Assert.Equal("BookGUI", Icon(scene));
        scene.Button.onClick.Invoke();
        // A second click must not add a second book; the inventory holds exactly one.
        scene.Button.onClick.Invoke();
        Assert.Equal(new[] { "Book" }, Inventory.instance.items.Select(item => item.name));

        scene.Play(0.5f);
        float alpha = scene.NewsPaperPanel.GetComponent<Image>().color.a;
        // Half a second later the newspaper panel is fading in (alpha above 0 and at most 0.7),
        // Chuma is frozen and the buttons are hidden.
        Assert.True(scene.NewsPaperPanel.activeSelf && alpha > 0 && alpha <= 0.7f);
        Assert.False(chuma.CanMove);
        Assert.False(scene.ButtonPanel.activeSelf);

        // Fire1 ends the reading: ReadBook is set, ChukWu appears and the buttons come back. The
        // panel lasts one more frame and is gone on the next, along with the book.
        Engine.Press("Fire1");
        scene.Play(0.25f);
        Assert.True(scene.Choice.ReadBook && scene.ChukWu.activeSelf && scene.ButtonPanel.activeSelf);
        scene.Play(0.25f);
        Assert.True(scene.NewsPaperPanel.activeSelf);
        scene.Play(0.25f);
        Assert.False(scene.NewsPaperPanel.activeSelf);
        Assert.True(scene.Book == null);
    }

    [Fact]
    public void LeavingTheUnreadBookRestoresTheSword()
    {
        TutorialScene scene = new TutorialScene();
        scene.Play(0.25f);
        scene.Book.SendMessage("OnTriggerEnter2D", scene.ChumaCollider);
        Assert.False(scene.Chuma.GetComponent<ChumaMovement>().CanAttack);
        // Walking away unclicked restores the sword icon and attacking, and a later click adds
        // nothing.
        scene.Book.SendMessage("OnTriggerExit2D", scene.ChumaCollider);
        Assert.Equal("SwordGUI", Icon(scene));
        Assert.True(scene.Chuma.GetComponent<ChumaMovement>().CanAttack);
        scene.Button.onClick.Invoke();
        Assert.Empty(Inventory.instance.items);
    }

    [Fact]
    public void RackSwapsTheChosenWeapon()
    {
        TutorialScene scene = new TutorialScene();
        ChumaMovement chuma = scene.Chuma.GetComponent<ChumaMovement>();
        Animator animator = scene.Chuma.GetComponent<Animator>();
        scene.Play(0.25f);
        // Setting ReadBook directly skips the newspaper and unlocks the rack.
        scene.Choice.ReadBook = true;
        scene.Choice.SendMessage("OnTriggerEnter2D", scene.ChumaCollider);
        Assert.Equal("AllWeaponChoice", Icon(scene));
        scene.Button.onClick.Invoke();
        scene.Play(0.25f);
        Assert.True(scene.DecisionPanel.activeSelf);
        Assert.False(chuma.CanMove);

        scene.Choice.SelectWeapon("Spear");
        // A new choice replaces the old one in both the inventory and the save.
        scene.Choice.SelectWeapon("Axe");
        Assert.Equal(new[] { "Axe" }, Inventory.instance.items.Select(item => item.name));
        Assert.Equal("Axe", GameSaveController.loadGameControl().Weapon);
        Assert.Equal(new[] { false, true, false }, new[] { "Sword", "Axe", "Spear" }.Select(animator.GetBool));
        // The animator flags only Axe, and the rack hides its second child.
        Assert.Equal(new[] { true, false, true }, Enumerable.Range(0, 3).Select(i => scene.Rack.transform.GetChild(i).gameObject.activeSelf));
        Assert.True(scene.PlayerHealth.activeSelf);

        // After 0.5 s Chuma moves and the panels are closed. By 1 s the next dialogue and the
        // dummy target show.
        scene.Play(0.5f);
        Assert.True(chuma.CanMove);
        Assert.False(scene.DecisionPanel.activeSelf || scene.NextDialogue.activeSelf);
        scene.Play(0.5f);
        Assert.True(scene.NextDialogue.activeSelf && scene.DummyTarget.activeSelf);

        scene.NextDialogue.SetActive(false);
        // Once the next dialogue has shown, a later choice does not bring it back.
        scene.Choice.SelectWeapon("Sword");
        scene.Play(1.5f);
        Assert.False(scene.NextDialogue.activeSelf);
    }

    /// <summary>
    /// The blacksmith scene around the tutorial. The manager's object comes first, so its Update
    /// sees the book's click before the book clears it, as the scene's script order has it.
    /// </summary>
    static (TutorialScene, BlacksmithManager, ChukwuBlackSmith) Smithy(params string[] flags)
    {
        GameObject gameManager = new GameObject("GameManager");
        TutorialScene scene = new TutorialScene();
        // Hidden at first, so whether the book shows is up to the manager.
        scene.Book.gameObject.SetActive(false);
        // Set before the manager is added, so the manager sees the flags on its first frame.
        foreach (string flag in flags)
            persistentPlayerData.setBooleanData(flag, true);
        BlacksmithManager manager = gameManager.AddComponent<BlacksmithManager>();
        manager.Exit = TutorialScene.Hidden("Exit");
        manager.DummyTarget = scene.DummyTarget;
        manager.Book = scene.Book.gameObject;
        manager.Chuma = scene.Chuma;
        manager.Elewise = TutorialScene.Hidden("Elewise");
        manager.TableLocation = new GameObject("Table").transform;
        manager.TableLocation.position = new Vector3(5, 0, 0);
        manager.ChuckWu = scene.ChukWu;
        manager.ChuckWuInitTalk = TutorialScene.Hidden("ChuckWuInitTalk");
        manager.D_CW_AF_1 = TutorialScene.Hidden("D_CW_AF_1");
        manager.D_CW_AF_2 = TutorialScene.Hidden("D_CW_AF_2");
        manager.anvil = TutorialScene.Hidden("Anvil");
        ChukwuBlackSmith chukwu = scene.ChukWu.AddComponent<ChukwuBlackSmith>();
        chukwu.animator = scene.ChukWu.AddComponent<Animator>();
        scene.Play(0.25f);
        return (scene, manager, chukwu);
    }

    [Fact]
    public void TutorialVisitShowsTheBookUntilItIsRead()
    {
        var (scene, manager, _) = Smithy("weapon_tutorial");
        // Once weapon_tutorial is done, the exit and dummy show and the book stays hidden.
        Assert.True(manager.Exit.activeSelf && manager.DummyTarget.activeSelf);
        Assert.False(manager.Book.activeSelf);

        // Wipes the world, so the second Smithy starts without flags.
        Engine.Reset();
        (scene, manager, _) = Smithy();
        Assert.True(manager.Book.activeSelf);
        Assert.False(manager.Exit.activeSelf);
        scene.Book.SendMessage("OnTriggerEnter2D", scene.ChumaCollider);
        // Reading the book now leads to ChuckWu's first talk.
        scene.Button.onClick.Invoke();
        scene.Play(0.25f);
        Assert.True(manager.ChuckWuInitTalk.activeSelf);
    }

    [Fact]
    public void EnchantingCutsceneSavesTheEnchantedWeapon()
    {
        // helped_old_man without enchanted_weapon starts the enchanting scene with Chuma frozen.
        var (scene, manager, chukwu) = Smithy("helped_old_man");
        Assert.True(manager.anvil.activeSelf && manager.Elewise.activeSelf && manager.ChuckWu.activeSelf && manager.D_CW_AF_1.activeSelf);
        Assert.False(scene.Chuma.GetComponent<ChumaMovement>().CanMove);

        Object.Destroy(manager.D_CW_AF_1);
        // Closing the first dialogue frees Chuma and sends ChukWu toward the table at x = 5. He is
        // partway there after 1 s, and by 4 s later the second dialogue shows.
        scene.Play(1);
        Assert.True(scene.Chuma.GetComponent<ChumaMovement>().CanMove);
        Assert.InRange(chukwu.transform.position.x, 0.1f, 3);
        scene.Play(4);
        Assert.True(manager.D_CW_AF_2.activeSelf);
        Assert.False(chukwu.EnchantWeapon);
        Assert.DoesNotContain("enchanted_weapon", GameSaveController.loadGameControl().Flags);

        Object.Destroy(manager.D_CW_AF_2);
        // The flag reaches the save only after the second dialogue closes.
        scene.Play(0.25f);
        Assert.Contains("enchanted_weapon", GameSaveController.loadGameControl().Flags);
    }

    [Fact]
    public void LaterVisitsKeepChukwuAtTheTable()
    {
        // With both flags set there is no first dialogue, and ChukWu settles at the table
        // enchanting.
        var (scene, manager, chukwu) = Smithy("helped_old_man", "enchanted_weapon");
        Assert.False(manager.D_CW_AF_1.activeSelf);
        scene.Play(10);
        Assert.True(chukwu.transform.position.x >= 3 && chukwu.animator.GetBool("Enchanting"));
        Assert.False(manager.D_CW_AF_2.activeSelf);
    }
}
