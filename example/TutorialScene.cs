/*
 * Builds the tutorial's objects in code and steps them through fixed quarter-second frames. The
 * constructor first creates the persistent data and the inventory. It then makes the player, the
 * action button and the hidden panels. Last, it attaches WeaponChoice and NewsPaperCut and fills
 * their fields with those objects. Program alternates Play with trigger messages, button clicks
 * and presses.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The blacksmith's weapon tutorial as its scene would hold it: the objects NewsPaperCut and
/// WeaponChoice use, wired as the Inspector would. Play runs it frame by frame.
/// </summary>
public class TutorialScene
{
    public GameObject Chuma = new GameObject("Chuma") { tag = "Player" };
    public Collider2D ChumaCollider;
    public GameObject ButtonPanel = new GameObject("ButtonPanel");
    public GameObject ActionButton = new GameObject("ActionButton");
    public Button Button;
    public GameObject ChukWu = Hidden("ChukWu");
    public GameObject NewsPaperPanel = Hidden("NewsPaperPanel");
    public GameObject DecisionPanel = Hidden("DecisionPanel");
    public GameObject NextDialogue = Hidden("NextDialogue");
    public GameObject DummyTarget = Hidden("DummyTarget");
    public GameObject PlayerHealth = Hidden("PlayerHealth");
    public GameObject Rack = new GameObject("WeaponRack");
    public WeaponChoice Choice;
    public NewsPaperCut Book;

    public TutorialScene()
    {
        // These two come first because AddComponent on an active object runs Awake at once:
        // persistentPlayerData loads the save there, and Inventory sets Inventory.instance.
        new GameObject("PersistentData").AddComponent<persistentPlayerData>();
        new GameObject("Inventory").AddComponent<Inventory>();
        Chuma.AddComponent<ChumaMovement>();
        Chuma.AddComponent<Animator>();
        ChumaCollider = Chuma.AddComponent<Collider2D>();
        ActionButton.AddComponent<Image>();
        Button = ActionButton.AddComponent<Button>();

        // The weapon children are parented under the rack before WeaponChoice is added, so they
        // already exist when AddComponent runs its Awake.
        foreach (string name in new[] { "Sword", "Axe", "Spear" })
            new GameObject(name).transform.SetParent(Rack.transform, false);
        // AddComponent has already run WeaponChoice's Awake, so these fields are empty during
        // Awake. They are set only when Start runs on the first Frame.
        Choice = Rack.AddComponent<WeaponChoice>();
        Choice.ButtonPanelSS = ButtonPanel;
        Choice.DecisionPanel = DecisionPanel;
        Choice.Chuma = Chuma;
        Choice.ActionButton = ActionButton;
        Choice.nextDialogue = NextDialogue;
        Choice.DummyTarget = DummyTarget;
        Choice.Rack = Rack;
        Choice.PlayerHealth = PlayerHealth;
        // SetItemToBag's order: 0 Sword, 1 Spear, 2 Axe.
        Choice.WeaponItems = new[] { "Sword", "Spear", "Axe" }.Select(name => new Item { name = name }).ToArray();

        Book = new GameObject("Book").AddComponent<NewsPaperCut>();
        Book.ButtonPanel = ButtonPanel;
        Book.ActionButton = ActionButton;
        Book.NewsPaperPanel = NewsPaperPanel;
        Book.Chuma = Chuma;
        Book.ChukWu = ChukWu;
        Book.WeaponChoice = Rack;
        Book.item = new Item { name = "Book" };
    }

    /// <summary>An inactive object with a transparent Image, as the scene's panels and characters start.</summary>
    public static GameObject Hidden(string name)
    {
        GameObject hidden = new GameObject(name);
        hidden.AddComponent<Image>().color = new Color(0, 0, 0, 0);
        hidden.SetActive(false);
        return hidden;
    }

    /// <summary>
    /// Each step is one 0.25 s frame, taken while t &lt; seconds: Play(1) gives frames at t = 0,
    /// 0.25, 0.5 and 0.75, so four frames. Play(0.25) gives one, and Play(0.3) gives two.
    /// </summary>
    public void Play(float seconds)
    {
        for (float t = 0; t < seconds; t += 0.25f)
            Engine.Frame(0.25f);
    }
}
