/*
 * Checks the joysticks and the input-driven scripts by calling the pointer handlers directly with
 * screen positions built by At. Stick sets up every joystick the same way, so the expected numbers
 * follow from a 200 by 200 background centred at (100, 100) with handleLimit 0.8. The other tests
 * send trigger messages with tagged colliders and invoke button clicks, then read back positions,
 * rotations, parents, active flags and CanMove.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class ControlJobTests : EngineTest
{
    /// <summary>
    /// Plays one frame after building, before any input is sent.
    /// </summary>
    static T Stick<T>() where T : Joystick, new()
    {
        T joystick = Add<T>("Joystick");
        joystick.transform.SetParent(Add<Canvas>("Canvas").transform, false);
        joystick.background = Add<RectTransform>("Background");
        joystick.background.sizeDelta = new Vector2(200, 200);
        joystick.background.position = new Vector3(100, 100, 0);
        joystick.handle = Add<RectTransform>("Handle");
        joystick.handleLimit = 0.8f;
        Play(0.25f);
        return joystick;
    }

    static PointerEventData At(float x, float y) => new PointerEventData { position = new Vector2(x, y) };

    [Fact]
    public void FixedJoystickFollowsTheDrag()
    {
        FixedJoystick joystick = Stick<FixedJoystick>();
        // The expected values fit input = offset / half the background size (100), clamped to 1,
        // and handle = input × 100 × handleLimit. Here an offset of 50 gives 0.5 and a handle at
        // 40, and the drag's offset of 300 clamps to 1 and a handle at 80.
        joystick.OnPointerDown(At(150, 100));
        Assert.Equal(0.5f, joystick.Horizontal);
        Assert.Equal(new Vector2(40, 0), joystick.handle.anchoredPosition);
        joystick.OnDrag(At(400, 100));
        Assert.Equal(1, joystick.Horizontal);
        Assert.Equal(new Vector2(80, 0), joystick.handle.anchoredPosition);
        // Letting go returns both the input and the handle to zero.
        joystick.OnPointerUp(At(400, 100));
        Assert.Equal(0, joystick.Horizontal);
        Assert.Equal(Vector2.zero, joystick.handle.anchoredPosition);
    }

    [Fact]
    public void FloatingJoystickCentresOnThePress()
    {
        FloatingJoystick joystick = Stick<FloatingJoystick>();
        Assert.False(joystick.background.gameObject.activeSelf);
        // The floating stick stays hidden until pressed, then centres its background on the press.
        // Dragging 50 up from there gives a vertical of 0.5.
        joystick.OnPointerDown(At(300, 50));
        Assert.True(joystick.background.gameObject.activeSelf);
        Assert.Equal(new Vector3(300, 50, 0), joystick.background.position);
        joystick.OnDrag(At(300, 100));
        Assert.Equal(0.5f, joystick.Vertical);
        Assert.Equal(0, joystick.Horizontal);
        joystick.OnPointerUp(At(300, 100));
        Assert.False(joystick.background.gameObject.activeSelf);
        Assert.Equal(0, joystick.Vertical);
    }

    [Fact]
    public void PlayersMoveAndTurnAlongTheJoystick()
    {
        FixedJoystick joystick = Stick<FixedJoystick>();
        Player2DExample player2D = Add<Player2DExample>("Player2D");
        Player3DExample player3D = Add<Player3DExample>("Player3D");
        player2D.joystick = player3D.joystick = joystick;
        Play(0.25f);
        // With no input, both players stay at the origin and the 2D one is unrotated.
        Assert.Equal(Vector3.zero, player2D.transform.position + player3D.transform.position);
        Assert.Equal(new Quaternion(0, 0, 0, 1), player2D.transform.rotation);

        // A press at x = 400 holds full right input. One 0.25 s frame moves each player 2 units,
        // which is 8 units per second.
        joystick.OnPointerDown(At(400, 100));
        Play(0.25f);
        Assert.Equal(new Vector3(2, 0, 0), player2D.transform.position);
        Assert.Equal(new Vector3(2, 0, 0), player3D.transform.position);
        Quaternion turned2D = player2D.transform.rotation, turned3D = player3D.transform.rotation;
        // (0, 0, -0.7071, 0.7071) is -90° about z and (0, 0.7071, 0, 0.7071) is +90° about y. Both
        // turn the player toward +x.
        Assert.Equal(new[] { 0, 0, -0.7071f, 0.7071f }, new[] { turned2D.x, turned2D.y, turned2D.z, turned2D.w }, (a, b) => System.Math.Abs(a - b) < 1e-4);
        Assert.Equal(new[] { 0, 0.7071f, 0, 0.7071f }, new[] { turned3D.x, turned3D.y, turned3D.z, turned3D.w }, (a, b) => System.Math.Abs(a - b) < 1e-4);
    }

    [Fact]
    public void PickedUpWeaponGoesIntoItsSlot()
    {
        Hero hero = Toucher("Player").gameObject.AddComponent<Hero>();
        hero.meleeWeaponTypes = new[] { new GameObject("Slot0"), TutorialScene.Hidden("Slot1") };
        WeaponContainer container = Add<WeaponContainer>("Container");
        MeleeWeapon weapon = Add<MeleeWeapon>("Spear");
        weapon.type = 1;
        weapon.transform.SetParent(container.transform, false);

        // A collider tagged Enemy must leave the weapon in its container.
        container.SendMessage("OnTriggerEnter2D", Toucher("Enemy"));
        Assert.Equal(container.transform, weapon.transform.parent);
        container.SendMessage("OnTriggerEnter2D", hero.GetComponent<Collider2D>());
        // The player's touch moves the weapon under the slot indexed by its type (1). It shows
        // that slot, hides the others and destroys the container, but not the weapon.
        Assert.Equal(hero.meleeWeaponTypes[1].transform, weapon.transform.parent);
        Assert.True(hero.meleeWeaponTypes[1].activeSelf);
        Assert.False(hero.meleeWeaponTypes[0].activeSelf);
        Assert.Equal(1, hero.currentMeleeWeaponType);
        Assert.True(container == null);
        Assert.False(weapon == null);
    }

    [Fact]
    public void MenuButtonOpensTheMenuAndStopsThePlayer()
    {
        SolvaliaTopDownMovement player = Toucher("Player").gameObject.AddComponent<SolvaliaTopDownMovement>();
        Button button = Add<Button>("MenuButton");
        button.onClick.AddListener(button.gameObject.AddComponent<attachInGameMenu>().toggleMenu);
        // With no tagged menu parent, a click still stops the player.
        button.onClick.Invoke();
        Assert.False(player.CanMove);

        player.CanMove = true;
        GameObject menuParent = new GameObject("Menus") { tag = "InGameMenuParent" };
        for (int i = 0; i < 3; i++)
            TutorialScene.Hidden("Menu").transform.SetParent(menuParent.transform, false);
        // Once a tagged parent holds three hidden menus, a click shows the third (index 2) and
        // leaves the second hidden.
        button.onClick.Invoke();
        Assert.True(menuParent.transform.GetChild(2).gameObject.activeSelf);
        Assert.False(menuParent.transform.GetChild(1).gameObject.activeSelf);
        Assert.False(player.CanMove);
    }
}
