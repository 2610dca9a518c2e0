/*
 * Runs a scripted battle as a chain of stages that Update polls every frame, each guarded by its
 * own one-shot flag so its actions happen once. A stage opens when a dialogue object has been
 * destroyed, which Unity reports as null, when a public flag such as OldManWalkedBy or
 * InitDialogue4 is set, or when the boss's Enemy component reports Dead or FinalDeath. The chain
 * runs from a practice attack through the old man's walk, the fight, a final attack and a revived
 * enemy to a last dialogue, then saves progress and fades to the market scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BattleManager : MonoBehaviour
{

    public GameObject AttackButton;
    public GameObject Dialogue1;
    public GameObject Dialogue2;
    public GameObject Dialogue3;
    public GameObject Dialogue4;
    public GameObject Dialogue5;
     public bool Dialogue1Complete;
     public bool FinalEnemyDialogue;
     public bool Dialogue2Complete;
     public bool FinalBossDead;
     public bool Dialogue3Complete;
     public bool OldManWalkedBy;
     public bool InitFight;
     public bool InitDialogue4;
     public bool FinalDialogue;
     public bool Dialogue4Complete;
     public bool FinalDeathDialogue;
     public bool Dialogue5Complete;

    public GameObject[] Enemies;
    public int EnemiesKilled = 0;
    public int AttackCount;
    public int MaxCanAttack;
    public bool AttackReady;

    public GameObject Player;
    public GameObject SparksForEnemy;

    public GameObject FinalBoss;
    public GameObject OldMan;
    public GameObject Elewise;

    /// <summary>
    /// Freezes the player and puts the first enemy into a standing practice attack with AttackTime
    /// 1.25, which lasts until the first dialogue ends.
    /// </summary>
    void Start()
    {
        Player.GetComponent<ChumaMovement>().CanMove = false;
        Enemies[0].GetComponent<EnemyPratice>().TestAttack = true;
        Enemies[0].GetComponent<EnemyPratice>().StandStill = true;
        Enemies[0].GetComponent<EnemyPratice>().CanAttack = true;
        Enemies[0].GetComponent<EnemyPratice>().AttackTime = 1.25f;
    }
    void Update()
    {
        // Grants attacks until AttackCount reaches MaxCanAttack, counting one for each enemy whose
        // CanAttack was off. For example, with a cap of 2, a count of 0 and three idle enemies,
        // the first two are switched on and the loop stops.
        if (AttackCount < MaxCanAttack && AttackReady)
        {
            foreach (GameObject e in Enemies)
            {
                if (!e.GetComponent<EnemyPratice>().CanAttack) //Initiates Attack when any enemy is ready to attack
                {
                    e.GetComponent<EnemyPratice>().CanAttack = true;
                    AttackCount++;
                    if (AttackCount >= MaxCanAttack)
                    {
                        break;
                    }
                }
            }
        }
        // An unassigned field would also read as null here, which would fire this stage on the
        // first frame.
        if (Dialogue1 == null && !Dialogue1Complete)
        {
            Dialogue1Complete = true; 
            Enemies[0].GetComponent<EnemyPratice>().TestAttack = false;
            Enemies[0].GetComponent<EnemyPratice>().StandStill = false;
            Enemies[0].GetComponent<EnemyPratice>().CanAttack = false;
            Player.GetComponent<ChumaMovement>().CanMove = false;
            OldMan.GetComponent<OldManWalk>().CanWalk = true;
        }
        if (OldManWalkedBy && !InitFight)
        {
            InitFight = true;
            Player.GetComponent<ChumaMovement>().CanMove = true;
            AttackReady = true;

        }
        if (EnemiesKilled == 2 && !FinalEnemyDialogue)
        {
            FinalEnemyDialogue = true;
            Dialogue2.SetActive(true);
        }
        // Invoke finds FinalAttack by its name string, so renaming that method stops this call
        // from reaching it.
        if (Dialogue2 == null && !Dialogue2Complete)
        {
            Dialogue2Complete = true;
            Player.GetComponent<ChumaMovement>().CanMove = false;
            Enemies[2].GetComponent<Animator>().SetBool("Shard", true);
            SparksForEnemy.SetActive(true);
            Invoke("FinalAttack", 2);
        }

        if(FinalBoss.GetComponent<Enemy>().Dead && !FinalBossDead)
        {
            FinalBossDead = true;
            SparksForEnemy.SetActive(false);
            Dialogue3.SetActive(true);
        }
        if (Dialogue3 == null && !Dialogue3Complete)
        {
            Dialogue3Complete = true;
            OldMan.GetComponent<OldManWalk>().playerPos = Player.GetComponent<Transform>();
        }

        if(InitDialogue4 && !FinalDialogue)
        {
            FinalDialogue = true;
            Dialogue4.SetActive(true);
        }
        if (Dialogue4 == null && !Dialogue4Complete)
        {
            Dialogue4Complete = true;
            SurpriseAttackPart();
        }
        // Elewise is pointed at the player with a space of 2, and the last dialogue appears two
        // seconds later through EnableFinalDialogue.
        if(FinalBoss.GetComponent<Enemy>().FinalDeath && !FinalDeathDialogue)
        {
            FinalDeathDialogue = true;
            Elewise.GetComponent<ElewiseBattleFollow>().playerPos = Player.transform;
            Elewise.GetComponent<ElewiseBattleFollow>().space = 2;
            StartCoroutine(EnableFinalDialogue());
        }
        // Saves the goal and the helped_old_man flag first, then sets the arrival position and
        // stage for the market scene and fades to black over 3 seconds.
        if (Dialogue5 == null && !Dialogue5Complete)
        {
            Dialogue5Complete = true;


            persistentPlayerData.setGoal("Go to the blacksmith to enchant your weapon");
            persistentPlayerData.setBooleanData("helped_old_man", true);
            GameSaveController.saveGameData();

            string sceneName = "Houza Market Place";
            persistentPlayerData.setPlayerPosition(new Vector3(-3, 0, 0));
            persistentPlayerData.setCurrentStage(sceneName);
            Initiate.Fade(sceneName, Color.black, 3);
        }
        
    }
    /// <summary>
    /// Brings Elewise in, freezes the player and clears the third enemy's death state and animation
    /// so it can fight again.
    /// </summary>
    void SurpriseAttackPart()
    {
        Elewise.SetActive(true);
        Player.GetComponent<ChumaMovement>().CanMove = false;

        Enemies[2].GetComponent<Enemy>().Dead = false;
        Enemies[2].GetComponent<EnemyPratice>().Resurrected =  true;
        Enemies[2].GetComponent<Animator>().SetBool("Dead", false);

    }
    IEnumerator EnableFinalDialogue()
    {
        yield return new WaitForSeconds(2);
        Dialogue5.SetActive(true);

    }
    /// <summary>
    /// Called two seconds after the second dialogue ends, it stops the shard animation and gives
    /// movement, attacks and the attack button back to the player.
    /// </summary>
    void FinalAttack()
    {
        Enemies[2].GetComponent<Animator>().SetBool("Shard", false);
        AttackReady = true; 
        Player.GetComponent<ChumaMovement>().CanMove = true;
        AttackButton.SetActive(true);
    }
}
