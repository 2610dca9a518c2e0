/*
 * Runs the battle scripts frame by frame through EngineTest, with each test playing the host's
 * part. Foe builds enemies and Weapon builds weapons, and Hit sends OnTriggerEnter2D with the
 * target's collider, as a real overlap would. Play advances time in quarter-second frames, so the
 * lengths passed to Play are part of what is checked. The scripted battle wires a BattleManager by
 * hand and keeps its object inactive until every field is set. It then steps through the story by
 * destroying each dialogue object, which stands for the player closing it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class BattleJobTests : EngineTest
{
    /// <summary>
    /// Gives an enemy every part the battle code reads: the Enemy layer, a practice component, an
    /// animator and a collider to be hit on. gameManager may be null when no manager takes part.
    /// </summary>
    static Enemy Foe(string name, GameObject gameManager)
    {
        Enemy enemy = Add<Enemy>(name);
        enemy.gameObject.layer = LayerMask.NameToLayer("Enemy");
        enemy.gameObject.AddComponent<EnemyPratice>();
        enemy.gameObject.AddComponent<Animator>();
        enemy.gameObject.AddComponent<Collider2D>();
        enemy.GameManager = gameManager;
        return enemy;
    }

    /// <summary>
    /// Plays one frame after adding the weapon, so the weapon has been through a frame before any
    /// hit reaches it.
    /// </summary>
    static WeaponHit Weapon(string name)
    {
        WeaponHit weapon = Add<WeaponHit>(name);
        Play(0.25f);
        return weapon;
    }

    /// <summary>
    /// Needs a Collider2D on the target, which Foe adds.
    /// </summary>
    static void Hit(WeaponHit weapon, Component target) => weapon.SendMessage("OnTriggerEnter2D", target.GetComponent<Collider2D>());

    [Fact]
    public void WeaponsDamageEnemiesByTheirWeight()
    {
        Enemy enemy = Foe("Enemy", null);
        enemy.health = 5;
        // The dummy keeps TargetDummyEnemy but loses Enemy, so a hit on it should be counted in
        // HitsTaken and should not destroy it.
        TargetDummyEnemy dummy = Foe("Dummy", null).gameObject.AddComponent<TargetDummyEnemy>();
        Object.Destroy(dummy.GetComponent<Enemy>());
        Enemy bystander = Foe("Bystander", null);
        // Layer 0 is the only thing that sets the bystander apart, so its health staying at 3 ties
        // damage to the Enemy layer.
        bystander.gameObject.layer = 0;

        Hit(Weapon("Axe"), enemy);
        // Starting from 5, the axe leaves 3 and a sword then leaves 2, so an axe hit is worth 2
        // and a sword hit is worth 1.
        Assert.Equal(3, enemy.health);
        Hit(Weapon("Sword"), enemy);
        Hit(Weapon("Sword"), dummy);
        Hit(Weapon("Sword"), bystander);
        Assert.Equal(2, enemy.health);
        Assert.Equal(1, dummy.HitsTaken);
        Assert.False(dummy == null);
        Assert.Equal(3, bystander.health);
    }

    /// <summary>
    /// Starts him at (10, 2) with speed 4. playerPos is the point he walks toward, and the animator
    /// is kept so the Speed parameter can be read.
    /// </summary>
    static OldManWalk OldMan(Transform walkTo, GameObject gameManager)
    {
        OldManWalk oldMan = Add<OldManWalk>("OldMan");
        oldMan.animator = oldMan.gameObject.AddComponent<Animator>();
        oldMan.transform.position = new Vector3(10, 2, 0);
        oldMan.speed = 4;
        oldMan.space = 1;
        oldMan.playerPos = walkTo;
        oldMan.GameManager = gameManager;
        return oldMan;
    }

    [Fact]
    public void OldManWalksToThePlayerWhenHeMay()
    {
        GameObject gameManager = new GameObject("GameManager");
        // Left inactive; only OldManWalkedBy is read from the manager.
        gameManager.SetActive(false);
        BattleManager battle = gameManager.AddComponent<BattleManager>();
        Collider2D player = Toucher("Player");
        OldManWalk oldMan = OldMan(player.transform, gameManager);
        Play(0.5f);
        // He must not move until CanWalk is set.
        Assert.Equal(new Vector3(10, 2, 0), oldMan.transform.position);

        // One 0.25 s frame at speed 4 covers about 1 unit toward the player at the origin. That
        // puts x just above 9 with y still 2, and localScale.x of -1 turns him to face left.
        oldMan.CanWalk = true;
        Play(0.25f);
        Assert.InRange(oldMan.transform.position.x, 9, 9.1f);
        Assert.Equal(2, oldMan.transform.position.y);
        Assert.Equal(-1, oldMan.transform.localScale.x);
        Assert.Equal(10, oldMan.animator.GetFloat("Speed"));
        // Touching the player is what sets OldManWalkedBy.
        oldMan.SendMessage("OnTriggerEnter2D", player);
        Assert.True(battle.OldManWalkedBy);
    }

    [Fact]
    public void ScriptedBattleEndsInTheMarket()
    {
        // Added first, so persistentPlayerData.getReference() finds an object when the end of the
        // battle is checked.
        Add<persistentPlayerData>("PersistentData");
        GameObject gameManager = new GameObject("GameManager");
        gameManager.SetActive(false);
        BattleManager battle = gameManager.AddComponent<BattleManager>();
        battle.Player = Toucher("Player").gameObject;
        ChumaMovement chuma = battle.Player.AddComponent<ChumaMovement>();
        Enemy[] enemies = { Foe("Enemy", gameManager), Foe("Enemy", gameManager), Foe("Boss", gameManager) };
        foreach (Enemy enemy in enemies)
            enemy.health = 2;
        battle.Enemies = System.Array.ConvertAll(enemies, enemy => enemy.gameObject);
        EnemyPratice[] pratice = System.Array.ConvertAll(enemies, enemy => enemy.GetComponent<EnemyPratice>());
        battle.FinalBoss = battle.Enemies[2];
        // Allows one attacker at a time, which Assert.Single checks after the opening.
        battle.MaxCanAttack = 1;
        battle.Dialogue1 = new GameObject("Dialogue1");
        // These start hidden. Dialogue1 starts active as the opening line.
        battle.Dialogue2 = TutorialScene.Hidden("Dialogue2");
        battle.Dialogue3 = TutorialScene.Hidden("Dialogue3");
        battle.Dialogue4 = TutorialScene.Hidden("Dialogue4");
        battle.Dialogue5 = TutorialScene.Hidden("Dialogue5");
        battle.AttackButton = TutorialScene.Hidden("AttackButton");
        battle.SparksForEnemy = TutorialScene.Hidden("Sparks");
        battle.Elewise = TutorialScene.Hidden("Elewise");
        ElewiseBattleFollow elewise = battle.Elewise.AddComponent<ElewiseBattleFollow>();
        // Starting at x = -10 makes her later move show as x > -10.
        elewise.transform.position = new Vector3(-10, 0, 0);
        Transform walkBy = new GameObject("WalkBy").transform;
        walkBy.position = new Vector3(6, 2, 0);
        battle.OldMan = OldMan(walkBy, gameManager).gameObject;
        WeaponHit axe = Weapon("Axe");
        // Activated only now, so the manager's first frame already has every reference set.
        gameManager.SetActive(true);

        // The opening freezes Chuma and puts the first practice enemy into a standing test attack.
        Play(0.25f);
        Assert.False(chuma.CanMove);
        Assert.True(pratice[0].TestAttack && pratice[0].StandStill && pratice[0].CanAttack);
        // Destroying a dialogue closes it; the checks that follow expect the sequence to move on.
        Object.Destroy(battle.Dialogue1);
        Play(1);
        Assert.False(pratice[0].TestAttack || pratice[0].CanAttack);
        Assert.Equal(7, battle.OldMan.transform.position.x);

        // Stands in for the old man reaching the player, which ends his walk-by.
        battle.OldMan.GetComponent<OldManWalk>().SendMessage("OnTriggerEnter2D", battle.Player.GetComponent<Collider2D>());
        Play(0.5f);
        Assert.True(chuma.CanMove);
        Assert.Single(pratice, enemy => enemy.CanAttack);

        // Killing both plain enemies should bring up Dialogue2.
        Hit(axe, enemies[0]);
        Hit(axe, enemies[1]);
        Play(0.25f);
        Assert.True(battle.Dialogue2.activeSelf);
        Object.Destroy(battle.Dialogue2);
        Play(0.25f);
        // After Dialogue2 the boss gets its Shard flag and the sparks show while Chuma is frozen.
        // The attack button comes back between 1.75 s and 2 s later.
        Assert.True(enemies[2].GetComponent<Animator>().GetBool("Shard") && battle.SparksForEnemy.activeSelf);
        Assert.False(chuma.CanMove);
        Play(1.75f);
        Assert.False(battle.AttackButton.activeSelf);
        Play(0.25f);
        Assert.True(battle.AttackButton.activeSelf && chuma.CanMove);

        // Hitting the boss in this phase brings up Dialogue3 and ends the sparks.
        Hit(axe, enemies[2]);
        Play(0.25f);
        Assert.True(battle.Dialogue3.activeSelf);
        Assert.False(battle.SparksForEnemy.activeSelf);
        Object.Destroy(battle.Dialogue3);
        Play(0.5f);
        Assert.False(battle.Dialogue4.activeSelf);
        Play(2);
        // Over 2.5 s the old man walks back to about x = 0 before Dialogue4 shows.
        Assert.InRange(battle.OldMan.transform.position.x, 0, 1);
        Assert.True(battle.Dialogue4.activeSelf);

        Object.Destroy(battle.Dialogue4);
        Play(0.25f);
        // Closing Dialogue4 brings in Elewise and resurrects the boss with its Dead flags cleared.
        Assert.True(battle.Elewise.activeSelf && pratice[2].Resurrected);
        Assert.False(enemies[2].Dead || enemies[2].GetComponent<Animator>().GetBool("Dead"));
        // The final kill sets Elewise moving, and Dialogue5 shows after 2.25 s.
        Hit(axe, enemies[2]);
        Play(2);
        Assert.True(elewise.transform.position.x > -10);
        Assert.False(battle.Dialogue5.activeSelf);
        Play(0.25f);
        Assert.True(battle.Dialogue5.activeSelf);

        Object.Destroy(battle.Dialogue5);
        Play(0.25f);
        // Closing Dialogue5 saves the flag and the new goal, then moves to the Market Place at
        // (-3, 0, 0).
        PlayerInfo saved = GameSaveController.loadGameControl();
        Assert.Contains("helped_old_man", saved.Flags);
        Assert.Equal("Go to the blacksmith to enchant your weapon", saved.Goal);
        Assert.Equal("Houza Market Place", persistentPlayerData.getReference().playerInfo.CurrentStage);
        Assert.Equal(new Vector3(-3, 0, 0), persistentPlayerData.getReference().playerInfo.PlayerPosition);
        Assert.Equal("Houza Market Place", SceneManager.GetActiveScene().name);
    }
}
