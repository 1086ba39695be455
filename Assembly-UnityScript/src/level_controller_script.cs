/*
 * Builds an endless row of level pieces ahead of the hypeman object as it moves right. Each frame
 * Update watches the hypeman's x, and once it has moved more than 15.9 units past xposition one
 * step runs. A step picks a piece id into levelspawn, either random with a range set by levelscore
 * or a fixed stairs, prelude or drill piece at set scores. It then raises levelscore and may place
 * a background. Later in the same frame a repeat of the last piece gets one reroll, and the spawn
 * blocks turn levelspawn into an instance 16 units right of levelx and clear it to 0. State
 * carries between frames in levelspawn, oldlevel, levelx, elevation and the flag ints, and
 * drillswitch and reviveswitch are one-shot requests that this code resets once handled.
 */
using UnityEngine;

[System.Serializable]
public class level_controller_script : MonoBehaviour
{
    /// <summary>
    /// Pending piece id: 0 means nothing to spawn, 1 to 47 pick the matching levelN prefab, -2 the
    /// stairs, -3 the stairs prelude and -4 the drill piece. Each spawn block resets it to 0, so
    /// the blocks place at most one piece per frame. Starting at 1 queues a level1 before any step.
    /// </summary>
    public int levelspawn = 1;
    /// <summary>
    /// Hypeman x when the last step ran; the next step fires once the hypeman is more than 15.9
    /// units past it. Set in Start, on every step, and on revive to 3 units behind the hypeman.
    /// </summary>
    public float xposition;
    public GameObject hypeman;
    public hypemanscript hypemanscript;
    public GameObject levelstairs;
    public GameObject levelstairs_prelude;
    public GameObject level0drill;
    public GameObject levelsupplement;
    public GameObject levelbg;
    public GameObject levelbg2;
    public GameObject levelbg3;
    /// <summary>
    /// Rolled 1 to 3 on each step to choose which of the three background prefabs is placed.
    /// </summary>
    public int levelbgspawn = 3;


    public GameObject level0;
    public GameObject level1;
    public GameObject level2;
    public GameObject level3;
    public GameObject level4;
    public GameObject level5;
    public GameObject level6;
    public GameObject level7;
    public GameObject level8;
    public GameObject level9;
    public GameObject level10;
    public GameObject level11;
    public GameObject level12;
    public GameObject level13;
    public GameObject level14;
    public GameObject level15;
    public GameObject level16;
    public GameObject level17;
    public GameObject level18;
    public GameObject level19;
    public GameObject level20;
    public GameObject level21;
    public GameObject level22;
    public GameObject level23;
    public GameObject level24;
    public GameObject level25;
    public GameObject level26;
    public GameObject level27;
    public GameObject level28;
    public GameObject level29;
    public GameObject level30;
    public GameObject level31;
    public GameObject level32;
    public GameObject level33;
    public GameObject level34;
    public GameObject level35;
    public GameObject level36;
    public GameObject level37;
    public GameObject level38;
    public GameObject level39;
    public GameObject level40;
    public GameObject level41;
    public GameObject level42;
    public GameObject level43;
    public GameObject level44;
    public GameObject level45;
    public GameObject level46;
    public GameObject level47;

    /// <summary>
    /// Counts steps run so far. It sets the random range and marks the fixed prelude, stairs and
    /// drill steps at 9, 10 and 11 and every ten after, up to 49, 50 and 51.
    /// </summary>
    public int levelscore = 0;
    /// <summary>
    /// Id of the piece the last spawn block placed, negative ids included; the first level1 does
    /// not set it. Read by the repeat reroll and by revive.
    /// </summary>
    public int oldlevel;
    /// <summary>
    /// Set to 1 by a step and cleared by any spawn block, so the repeat reroll can only fire
    /// between a step and the next spawn, and at most once, as it clears the flag itself.
    /// </summary>
    public int gambled = 0;
    public static int tutorialswitch;
    /// <summary>
    /// When 1, the next Update queues a piece again, places a level0 and moves xposition back, then
    /// resets this to 0.
    /// </summary>
    public int reviveswitch = 0;

    public GOD godscript;
    /// <summary>
    /// 0 until the first level1 is placed at the fixed x 3.2; after that level1 is placed after
    /// levelx like any other piece.
    /// </summary>
    public int firstlevelspawned = 0;

    /// <summary>
    /// X of the newest piece. Each new piece goes at levelx + 16, so pieces tile every 16 units:
    /// the first at 3.2, then 19.2, 35.2 and so on.
    /// </summary>
    public float levelx = 0;

    /// <summary>
    /// Set by the random picker from score 11 up; any change is noticed through hitme at the top of
    /// the next Update.
    /// </summary>
    public int tiles = 0;

    public cameraBGscript camerascript;

    /// <summary>
    /// When 1 at a step, that step's random pick is skipped and a drill piece (-4) is queued;
    /// cleared within the same step.
    /// </summary>
    public int drillswitch =  0;


    /// <summary>
    /// Last tiles value seen, so hypemanscript.cameraswitchcheck is raised once per change of tiles
    /// rather than every frame.
    /// </summary>
    public int hitme = 0;

    /// <summary>
    /// Vertical offset added to the y of every piece and background. It rises by 9.6 at each stairs
    /// step (scores 10, 20, 30, 40, 50), so each stairs section sits 9.6 above the last.
    /// </summary>
    public float elevation;
    /// <summary>
    /// Latch so camerascript.elevation is set only once per stairs section; cleared at scores 12,
    /// 22, 32, 42 and 52.
    /// </summary>
    public int elevationflip = 0;

    public float savehypemany;

    public int stairswitch = 0;

    public int levelbgtimeout;


    public ingame_achievement_script ingameachievement;
    public GameObject storylevels;
    public GameObject Story;

    public registry registry;

    /// <summary>
    /// Caches the hypeman's start x so the first step fires only after it has moved 15.9 units.
    /// </summary>
    public virtual void Start()
    {
        xposition = hypeman.transform.position.x;
    }

    /// <summary>
    /// The order inside Update matters: revive and the step write levelspawn, the reroll may change
    /// it, and the spawn blocks at the end consume it, all within one frame.
    /// </summary>
    public virtual void Update()
    {

        // Deactivating stops later Update calls, but the rest of this frame's Update still runs.
        if (hypemanscript.currentlevel > 0)
            gameObject.SetActive(false);


        // Tiles changes only inside a step, so this fires on the frame after the step that changed
        // it.
        if (hitme != tiles)
        {
            hypemanscript.cameraswitchcheck = 1;
            hitme = tiles;
        }


        // Oldlevel is negative after a stairs, prelude or drill piece, and then level1 is queued
        // instead; e.g. oldlevel -4 gives levelspawn 1. The queued id is placed by the spawn
        // blocks at the end of this same Update.
        if (reviveswitch == 1)
        {
            if (oldlevel > 0)
                levelspawn = oldlevel;
            else
                levelspawn = 1;
            // The level0 goes between the last piece and the next one and does not move levelx.
            SpawnLevel0();
            reviveswitch = 0;

            // Setting xposition 3 behind the hypeman makes the next step fire after 18.9 units of
            // travel instead of 15.9.
            xposition = hypeman.transform.position.x - 3;

        }

        // Steps fire about once per 15.9 units of travel; e.g. with xposition 100 the step runs on
        // the first frame with x above 115.9, and xposition becomes that x.
        if (hypeman.transform.position.x > xposition + 15.9f)
        {
            xposition = hypeman.transform.position.x;

            // The pick is skipped while a drill is pending and at scores 9, 10, 19, 20 and so on,
            // where a fixed prelude or stairs follows. Scores 11, 21 and the like are not skipped
            // here, but their pick is overwritten by -4 further down.
            if (drillswitch == 0 && levelscore != 9 && levelscore != 10 && levelscore != 19 && levelscore != 20 && levelscore != 30 && levelscore != 40 && levelscore != 50 && levelscore != 49 && levelscore != 39 && levelscore != 29)
            {



                // These ifs are not else-chained. Every one that applies calls Random.Range again
                // and overwrites the last, so the highest passing threshold decides.
                // Random.Range(int, int) excludes its max: Range(1, 3) gives 1 or 2, and Range(1,
                // 48) gives 1 to 47.
                if (levelscore <= 2)
                    levelspawn = UnityEngine.Random.Range(1, 3);

                // E.g. levelscore 4 fails the first test and passes this one, giving an id from 1
                // to 5.
                if (levelscore > 2)
                    levelspawn = UnityEngine.Random.Range(1,6);

                if (levelscore > 5)
                    levelspawn = UnityEngine.Random.Range(1,10);

                if (levelscore > 10)
                {
                    // From score 11 on tiles is set as well; its first change from 0 to 1 raises
                    // the camera check on the next frame.
                    levelspawn = UnityEngine.Random.Range(1, 13);
                    tiles = 1;
                }

                if (levelscore > 20)
                {
                    // E.g. levelscore 25 passes the tests for 2, 5, 10 and 20 and stops here,
                    // giving an id from 1 to 21 and tiles 2.
                    levelspawn = UnityEngine.Random.Range(1, 22);
                    tiles = 2;
                }

                if (levelscore > 30)
                {
                    levelspawn = UnityEngine.Random.Range(1, 32);
                    tiles = 3;
                }

                if (levelscore > 40)
                {
                    levelspawn = UnityEngine.Random.Range(1, 39);
                    tiles = 4;
                }

                if (levelscore > 50)
                {
                    levelspawn = UnityEngine.Random.Range(1, 48);
                    tiles = 5;
                }

                // Above 60 both id and tiles are random; the blocks for above 70 and above 80 roll
                // again with the same ranges, so the spread of outcomes stays the same.
                if (levelscore > 60)
                {
                    levelspawn = UnityEngine.Random.Range(1, 48);
                    tiles = UnityEngine.Random.Range(1, 6);
                }


                if (levelscore > 70)
                {
                    levelspawn = UnityEngine.Random.Range(1, 48);
                    tiles = UnityEngine.Random.Range(1, 6);
                }


                if (levelscore > 80)
                {
                    levelspawn = UnityEngine.Random.Range(1, 48);
                    tiles = UnityEngine.Random.Range(1, 6);
                }

                // For registry.character 2, tiles is random 1 to 5 on every step that picks,
                // replacing the value set by score.
                if (registry.character == 2)
                    tiles = UnityEngine.Random.Range(1, 6);
            }

            // Runs at most once per save, since it needs characterunlocked2 to be 0 and then sets
            // it. The unlock is written to PlayerPrefs and saved right away, and in-game
            // achievement 7 is shown.
            if (levelscore > 60 && registry.characterunlocked2 == 0 && hypemanscript.levelunlocked >= 6)
            {
                registry.characterunlocked2 = 1;
                PlayerPrefs.SetInt("characterunlocked2", 1);
                PlayerPrefs.Save();
                ingame_achievement_script.achievement = 7;
                ingameachievement.activate = 1;
            }
            // The drill request is consumed here, but the score checks below can still replace it;
            // at score 9 the prelude (-3) wins.
            if (drillswitch == 1)
            {
                levelspawn = -4;
                drillswitch = 0;
            }

            // The prelude is queued one step before each stairs.
            if (levelscore == 9 || levelscore == 19 || levelscore == 29 || levelscore == 39 || levelscore == 49)
                levelspawn = -3;


            // Elevation is raised here, before the stairs is placed, so the stairs spawn block
            // subtracts 9.6 to place it at the old height while every later piece sits 9.6 higher.
            // E.g. elevation 0 becomes 9.6 and the stairs goes at y 0.
            if (levelscore == 10 || levelscore == 20 || levelscore == 30 || levelscore == 40 || levelscore == 50)
            {
                levelspawn = -2;
                elevation += 9.6f;

            }

            // The step after each stairs places a supplement at the x the next piece will take and
            // at the pre-raise height, then queues a drill piece. E.g. with elevation 9.6 the
            // supplement sits at y 1.6.
            if (levelscore == 11 || levelscore == 21 || levelscore == 31 || levelscore == 41 || levelscore == 51)
            {

                var supplement = (GameObject)Instantiate(levelsupplement, new Vector3(levelx + 16, 1.6f + elevation - 9.6f, 0), Quaternion.identity);
                supplement.SetActive(true);

                levelspawn = -4;

            }

            // Raised after the fixed-score checks, so from here on levelscore is one higher: the
            // stairs step at 10 leaves 11.
            levelscore++;

            // Lets the repeat reroll below fire once before this step's piece is spawned.
            gambled = 1;

            // Range(1, 4) yields 1, 2 or 3.
            levelbgspawn = UnityEngine.Random.Range(1, 4);

            // Tested against the raised score, so no background comes with the prelude step (new
            // score 10, 20, …) or the stairs step (new score 11, 21, …). Backgrounds also need
            // registry.performance above 1 and are placed 3.7 right of the hypeman rather than
            // after levelx.
            if (levelscore != 10 && levelscore != 20 && levelscore != 30 && levelscore != 40 && levelscore != 50 && levelscore != 11 && levelscore != 21 && levelscore != 31 && levelscore != 41 && levelscore != 51)
            {
                if (levelbgspawn == 1 && registry.performance > 1)
                {

                    var bg = (GameObject)Instantiate(levelbg, new Vector3(hypeman.transform.position.x + 3.7f, 0 + elevation, 0), Quaternion.identity);
                    bg.SetActive(true);


                }
                if (levelbgspawn == 2 && registry.performance > 1)
                {

                    var bg2 = (GameObject)Instantiate(levelbg2, new Vector3(hypeman.transform.position.x + 3.7f, 0 + elevation, 0), Quaternion.identity);
                    bg2.SetActive(true);


                }
                if (levelbgspawn == 3 && registry.performance > 1)
                {

                    var bg3 = (GameObject)Instantiate(levelbg3, new Vector3(hypeman.transform.position.x + 3.7f, 0 + elevation, 0), Quaternion.identity);
                    bg3.SetActive(true);


                }
            }

        }

        // Score 11 means the stairs step has just run. Once the hypeman is 10.9 units past that
        // step's xposition and not dead, camerascript.elevation is set once through the latch.
        if (levelscore == 11)
        {

            if (hypeman.transform.position.x > xposition + 10.9f)
            {
                if (elevationflip == 0 && hypemanscript.deadswitch == 0)
                {
                    camerascript.elevation = 1;
                    elevationflip = 1;
                }
            }
        }
        if (levelscore == 12)
        {
            // Clearing the latch one step later lets the next stairs section raise the camera
            // again.
            elevationflip = 0;
        }
        // The same raise-and-reset pattern repeats for the stairs at 20, 30, 40 and 50; there is
        // none past score 52.
        if (levelscore == 21)
        {
            if (hypeman.transform.position.x > xposition + 10.9f)
            {
                if (elevationflip == 0 && hypemanscript.deadswitch == 0)
                {
                    camerascript.elevation = 1;
                    elevationflip = 1;
                }

            }
        }
        if (levelscore == 22)
        {
            elevationflip = 0;
        }
        if (levelscore == 31)
        {
            if (hypeman.transform.position.x > xposition + 10.9f)
            {
                if (elevationflip == 0 && hypemanscript.deadswitch == 0)
                {
                    camerascript.elevation = 1;
                    elevationflip = 1;

                }
            }
        }
        if (levelscore == 32)
        {
            elevationflip = 0;
        }
        if (levelscore == 41)
        {
            if (hypeman.transform.position.x > xposition + 10.9f)
            {
                if (elevationflip == 0 && hypemanscript.deadswitch == 0)
                {
                    camerascript.elevation = 1;
                    elevationflip = 1;
                }
            }
        }
        if (levelscore == 42)
        {
            elevationflip = 0;
        }
        if (levelscore == 51)
        {
            if (hypeman.transform.position.x > xposition + 10.9f)
            {
                if (elevationflip == 0 && hypemanscript.deadswitch == 0)
                {
                    camerascript.elevation = 1;
                    elevationflip = 1;
                }
            }
        }
        if (levelscore == 52)
        {
            elevationflip = 0;
        }



        // Runs in the same frame as the step, before any spawn block clears gambled. If the queued
        // id equals the last placed piece it is rolled once more with the same ranges, without
        // touching tiles, and the new roll can still match. Skipped while a drill is pending and
        // when the raised score is 10, 20, 30, 40, 50 or 60. E.g. score 7 with oldlevel 3 and a
        // pick of 3 rerolls from 1 to 9.
        if (gambled == 1 && levelspawn == oldlevel && drillswitch == 0 && levelscore != 10 && levelscore != 20 && levelscore != 30 && levelscore != 40 && levelscore != 50 && levelscore != 60)
        {


            if (levelscore <= 2)
                levelspawn = UnityEngine.Random.Range(1, 3);

            if (levelscore > 2)
                levelspawn = UnityEngine.Random.Range(1, 6);

            if (levelscore > 5)
                levelspawn = UnityEngine.Random.Range(1, 10);

            if (levelscore > 10)
                levelspawn = UnityEngine.Random.Range(1, 13);

            if (levelscore > 20)
                levelspawn = UnityEngine.Random.Range(1, 22);

            if (levelscore > 30)
                levelspawn = UnityEngine.Random.Range(1, 32);

            if (levelscore > 40)
                levelspawn = UnityEngine.Random.Range(1, 39);

            if (levelscore > 50)
                levelspawn = UnityEngine.Random.Range(1, 48);

            if (levelscore > 60)
                levelspawn = UnityEngine.Random.Range(1, 48);

            gambled = 0;
        }


        // Until the first piece exists, a started game keeps forcing level1 and overwrites any
        // other pending id.
        if (godscript.gamegoswitch > 0 && firstlevelspawned == 0)
            levelspawn = 1;


        if (levelspawn == 1)
        {
            // With no level1 prefab, levelspawn stays 1 and this is retried every frame.
            if (level1 != null)
            {
                // This branch is tested before the first-placement branch, so once the branch
                // below sets firstlevelspawned to 1 this one cannot also run in the same frame.
                if (firstlevelspawned == 1)
                {
                    var level = (GameObject)Instantiate(level1, new Vector3(levelx + 16, 1.6f + elevation, 0), Quaternion.identity);
                    level.SetActive(true);
                    oldlevel = levelspawn;
                    levelspawn = 0;
                    gambled = 0;
                    levelx = level.transform.position.x;
                }
                if (firstlevelspawned == 0)
                {
                    // The first piece goes at the fixed x 3.2; oldlevel is left alone, so a revive
                    // before any other piece uses the earlier value.
                    var level = (GameObject)Instantiate(level1, new Vector3(3.2f, 1.6f + elevation, 0), Quaternion.identity);
                    level.SetActive(true);
                    levelspawn = 0;
                    gambled = 0;
                    levelx = level.transform.position.x;
                    firstlevelspawned = 1;
                }
            }
        }

        if (levelspawn == 2)
        {
            // Each spawn block does the same: record oldlevel for the reroll and revive, clear
            // levelspawn so nothing spawns again next frame, clear gambled, and move levelx to the
            // new piece. Level2 sits at y 0 plus elevation and level3 at -1.6.
            var level = (GameObject)Instantiate(level2, new Vector3(levelx + 16, 0 + elevation, 0), Quaternion.identity);
            level.SetActive(true);
            oldlevel = levelspawn;
            levelspawn = 0;
            gambled = 0;
            levelx = level.transform.position.x;
        }

        if (levelspawn == 3)
        {
            var level = (GameObject)Instantiate(level3, new Vector3(levelx + 16, -1.6f + elevation, 0), Quaternion.identity);
            level.SetActive(true);
            oldlevel = levelspawn;
            levelspawn = 0;
            gambled = 0;
            levelx = level.transform.position.x;
        }

        if (levelspawn == 4)
        {
            // From level4 to level47 the blocks differ only in the prefab; all sit at y -3.2 plus
            // elevation.
            var level = (GameObject)Instantiate(level4, new Vector3(levelx + 16, -3.2f + elevation, 0), Quaternion.identity);
            level.SetActive(true);
            oldlevel = levelspawn;
            levelspawn = 0;
            gambled = 0;
            levelx = level.transform.position.x;
        }

        if (levelspawn == 5)
        {
            var level = (GameObject)Instantiate(level5, new Vector3(levelx + 16, -3.2f + elevation, 0), Quaternion.identity);
            level.SetActive(true);
            oldlevel = levelspawn;
            levelspawn = 0;
            gambled = 0;
            levelx = level.transform.position.x;

        }

        if (levelspawn == 6)
        {
            var level = (GameObject)Instantiate(level6, new Vector3(levelx + 16, -3.2f + elevation, 0), Quaternion.identity);
            level.SetActive(true);
            oldlevel = levelspawn;
            levelspawn = 0;
            gambled = 0;
            levelx = level.transform.position.x;
        }

        if (levelspawn == 7)
        {
            var level = (GameObject)Instantiate(level7, new Vector3(levelx + 16, -3.2f + elevation, 0), Quaternion.identity);
            level.SetActive(true);
            oldlevel = levelspawn;
            levelspawn = 0;
            gambled = 0;
            levelx = level.transform.position.x;
        }

        if (levelspawn == 8)
        {
            var level = (GameObject)Instantiate(level8, new Vector3(levelx + 16, -3.2f + elevation, 0), Quaternion.identity);
            level.SetActive(true);
            oldlevel = levelspawn;
            levelspawn = 0;
            gambled = 0;
            levelx = level.transform.position.x;
        }

        if (levelspawn == 9)
        {
            var level = (GameObject)Instantiate(level9, new Vector3(levelx + 16, -3.2f + elevation, 0), Quaternion.identity);
            level.SetActive(true);
            oldlevel = levelspawn;
            levelspawn = 0;
            gambled = 0;
            levelx = level.transform.position.x;
        }

        if (levelspawn == 10)
        {
            var level = (GameObject)Instantiate(level10, new Vector3(levelx + 16, -3.2f + elevation, 0), Quaternion.identity);
            level.SetActive(true);
            oldlevel = levelspawn;
            levelspawn = 0;
            gambled = 0;
            levelx = level.transform.position.x;
        }

        if (levelspawn == 11)
        {
            var level = (GameObject)Instantiate(level11, new Vector3(levelx + 16, -3.2f + elevation, 0), Quaternion.identity);
            level.SetActive(true);
            oldlevel = levelspawn;
            levelspawn = 0;
            gambled = 0;
            levelx = level.transform.position.x;
        }

        if (levelspawn == 12)
        {
            var level = (GameObject)Instantiate(level12, new Vector3(levelx + 16, -3.2f + elevation, 0), Quaternion.identity);
            level.SetActive(true);
            oldlevel = levelspawn;
            levelspawn = 0;
            gambled = 0;
            levelx = level.transform.position.x;
        }

        if (levelspawn == 13)
        {
            var level = (GameObject)Instantiate(level13, new Vector3(levelx + 16, -3.2f + elevation, 0), Quaternion.identity);
            level.SetActive(true);
            oldlevel = levelspawn;
            levelspawn = 0;
            gambled = 0;
            levelx = level.transform.position.x;
        }

        if (levelspawn == 14)
        {
            var level = (GameObject)Instantiate(level14, new Vector3(levelx + 16, -3.2f + elevation, 0), Quaternion.identity);
            level.SetActive(true);
            oldlevel = levelspawn;
            levelspawn = 0;
            gambled = 0;
            levelx = level.transform.position.x;
        }

        if (levelspawn == 15)
        {
            var level = (GameObject)Instantiate(level15, new Vector3(levelx + 16, -3.2f + elevation, 0), Quaternion.identity);
            level.SetActive(true);
            oldlevel = levelspawn;
            levelspawn = 0;
            gambled = 0;
            levelx = level.transform.position.x;
        }

        if (levelspawn == 16)
        {
            var level = (GameObject)Instantiate(level16, new Vector3(levelx + 16, -3.2f + elevation, 0), Quaternion.identity);
            level.SetActive(true);
            oldlevel = levelspawn;
            levelspawn = 0;
            gambled = 0;
            levelx = level.transform.position.x;
        }

        if (levelspawn == 17)
        {
            var level = (GameObject)Instantiate(level17, new Vector3(levelx + 16, -3.2f + elevation, 0), Quaternion.identity);
            level.SetActive(true);
            oldlevel = levelspawn;
            levelspawn = 0;
            gambled = 0;
            levelx = level.transform.position.x;
        }

        if (levelspawn == 18)
        {
            var level = (GameObject)Instantiate(level18, new Vector3(levelx + 16, -3.2f + elevation, 0), Quaternion.identity);
            level.SetActive(true);
            oldlevel = levelspawn;
            levelspawn = 0;
            gambled = 0;
            levelx = level.transform.position.x;
        }

        if (levelspawn == 19)
        {
            var level = (GameObject)Instantiate(level19, new Vector3(levelx + 16, -3.2f + elevation, 0), Quaternion.identity);
            level.SetActive(true);
            oldlevel = levelspawn;
            levelspawn = 0;
            gambled = 0;
            levelx = level.transform.position.x;
        }

        if (levelspawn == 20)
        {
            var level = (GameObject)Instantiate(level20, new Vector3(levelx + 16, -3.2f + elevation, 0), Quaternion.identity);
            level.SetActive(true);
            oldlevel = levelspawn;
            levelspawn = 0;
            gambled = 0;
            levelx = level.transform.position.x;
        }

        if (levelspawn == 21)
        {
            var level = (GameObject)Instantiate(level21, new Vector3(levelx + 16, -3.2f + elevation, 0), Quaternion.identity);
            level.SetActive(true);
            oldlevel = levelspawn;
            levelspawn = 0;
            gambled = 0;
            levelx = level.transform.position.x;
        }

        if (levelspawn == 22)
        {
            var level = (GameObject)Instantiate(level22, new Vector3(levelx + 16, -3.2f + elevation, 0), Quaternion.identity);
            level.SetActive(true);
            oldlevel = levelspawn;
            levelspawn = 0;
            gambled = 0;
            levelx = level.transform.position.x;
        }

        if (levelspawn == 23)
        {
            var level = (GameObject)Instantiate(level23, new Vector3(levelx + 16, -3.2f + elevation, 0), Quaternion.identity);
            level.SetActive(true);
            oldlevel = levelspawn;
            levelspawn = 0;
            gambled = 0;
            levelx = level.transform.position.x;
        }

        if (levelspawn == 24)
        {
            var level = (GameObject)Instantiate(level24, new Vector3(levelx + 16, -3.2f + elevation, 0), Quaternion.identity);
            level.SetActive(true);
            oldlevel = levelspawn;
            levelspawn = 0;
            gambled = 0;
            levelx = level.transform.position.x;
        }

        if (levelspawn == 25)
        {
            var level = (GameObject)Instantiate(level25, new Vector3(levelx + 16, -3.2f + elevation, 0), Quaternion.identity);
            level.SetActive(true);
            oldlevel = levelspawn;
            levelspawn = 0;
            gambled = 0;
            levelx = level.transform.position.x;
        }

        if (levelspawn == 26)
        {
            var level = (GameObject)Instantiate(level26, new Vector3(levelx + 16, -3.2f + elevation, 0), Quaternion.identity);
            level.SetActive(true);
            oldlevel = levelspawn;
            levelspawn = 0;
            gambled = 0;
            levelx = level.transform.position.x;
        }

        if (levelspawn == 27)
        {
            var level = (GameObject)Instantiate(level27, new Vector3(levelx + 16, -3.2f + elevation, 0), Quaternion.identity);
            level.SetActive(true);
            oldlevel = levelspawn;
            levelspawn = 0;
            gambled = 0;
            levelx = level.transform.position.x;
        }

        if (levelspawn == 28)
        {
            var level = (GameObject)Instantiate(level28, new Vector3(levelx + 16, -3.2f + elevation, 0), Quaternion.identity);
            level.SetActive(true);
            oldlevel = levelspawn;
            levelspawn = 0;
            gambled = 0;
            levelx = level.transform.position.x;
        }

        if (levelspawn == 29)
        {
            var level = (GameObject)Instantiate(level29, new Vector3(levelx + 16, -3.2f + elevation, 0), Quaternion.identity);
            level.SetActive(true);
            oldlevel = levelspawn;
            levelspawn = 0;
            gambled = 0;
            levelx = level.transform.position.x;
        }

        if (levelspawn == 30)
        {
            var level = (GameObject)Instantiate(level30, new Vector3(levelx + 16, -3.2f + elevation, 0), Quaternion.identity);
            level.SetActive(true);
            oldlevel = levelspawn;
            levelspawn = 0;
            gambled = 0;
            levelx = level.transform.position.x;
        }

        if (levelspawn == 31)
        {
            var level = (GameObject)Instantiate(level31, new Vector3(levelx + 16, -3.2f + elevation, 0), Quaternion.identity);
            level.SetActive(true);
            oldlevel = levelspawn;
            levelspawn = 0;
            gambled = 0;
            levelx = level.transform.position.x;
        }

        if (levelspawn == 32)
        {
            var level = (GameObject)Instantiate(level32, new Vector3(levelx + 16, -3.2f + elevation, 0), Quaternion.identity);
            level.SetActive(true);
            oldlevel = levelspawn;
            levelspawn = 0;
            gambled = 0;
            levelx = level.transform.position.x;
        }

        if (levelspawn == 33)
        {
            var level = (GameObject)Instantiate(level33, new Vector3(levelx + 16, -3.2f + elevation, 0), Quaternion.identity);
            level.SetActive(true);
            oldlevel = levelspawn;
            levelspawn = 0;
            gambled = 0;
            levelx = level.transform.position.x;
        }

        if (levelspawn == 34)
        {
            var level = (GameObject)Instantiate(level34, new Vector3(levelx + 16, -3.2f + elevation, 0), Quaternion.identity);
            level.SetActive(true);
            oldlevel = levelspawn;
            levelspawn = 0;
            gambled = 0;
            levelx = level.transform.position.x;
        }

        if (levelspawn == 35)
        {
            var level = (GameObject)Instantiate(level35, new Vector3(levelx + 16, -3.2f + elevation, 0), Quaternion.identity);
            level.SetActive(true);
            oldlevel = levelspawn;
            levelspawn = 0;
            gambled = 0;
            levelx = level.transform.position.x;
        }

        if (levelspawn == 36)
        {
            var level = (GameObject)Instantiate(level36, new Vector3(levelx + 16, -3.2f + elevation, 0), Quaternion.identity);
            level.SetActive(true);
            oldlevel = levelspawn;
            levelspawn = 0;
            gambled = 0;
            levelx = level.transform.position.x;
        }

        if (levelspawn == 37)
        {
            var level = (GameObject)Instantiate(level37, new Vector3(levelx + 16, -3.2f + elevation, 0), Quaternion.identity);
            level.SetActive(true);
            oldlevel = levelspawn;
            levelspawn = 0;
            gambled = 0;
            levelx = level.transform.position.x;
        }

        if (levelspawn == 38)
        {
            var level = (GameObject)Instantiate(level38, new Vector3(levelx + 16, -3.2f + elevation, 0), Quaternion.identity);
            level.SetActive(true);
            oldlevel = levelspawn;
            levelspawn = 0;
            gambled = 0;
            levelx = level.transform.position.x;
        }

        if (levelspawn == 39)
        {
            var level = (GameObject)Instantiate(level39, new Vector3(levelx + 16, -3.2f + elevation, 0), Quaternion.identity);
            level.SetActive(true);
            oldlevel = levelspawn;
            levelspawn = 0;
            gambled = 0;
            levelx = level.transform.position.x;
        }

        if (levelspawn == 40)
        {
            var level = (GameObject)Instantiate(level40, new Vector3(levelx + 16, -3.2f + elevation, 0), Quaternion.identity);
            level.SetActive(true);
            oldlevel = levelspawn;
            levelspawn = 0;
            gambled = 0;
            levelx = level.transform.position.x;
        }

        if (levelspawn == 41)
        {
            var level = (GameObject)Instantiate(level41, new Vector3(levelx + 16, -3.2f + elevation, 0), Quaternion.identity);
            level.SetActive(true);
            oldlevel = levelspawn;
            levelspawn = 0;
            gambled = 0;
            levelx = level.transform.position.x;
        }

        if (levelspawn == 42)
        {
            var level = (GameObject)Instantiate(level42, new Vector3(levelx + 16, -3.2f + elevation, 0), Quaternion.identity);
            level.SetActive(true);
            oldlevel = levelspawn;
            levelspawn = 0;
            gambled = 0;
            levelx = level.transform.position.x;
        }

        if (levelspawn == 43)
        {
            var level = (GameObject)Instantiate(level43, new Vector3(levelx + 16, -3.2f + elevation, 0), Quaternion.identity);
            level.SetActive(true);
            oldlevel = levelspawn;
            levelspawn = 0;
            gambled = 0;
            levelx = level.transform.position.x;
        }

        if (levelspawn == 44)
        {
            var level = (GameObject)Instantiate(level44, new Vector3(levelx + 16, -3.2f + elevation, 0), Quaternion.identity);
            level.SetActive(true);
            oldlevel = levelspawn;
            levelspawn = 0;
            gambled = 0;
            levelx = level.transform.position.x;
        }

        if (levelspawn == 45)
        {
            var level = (GameObject)Instantiate(level45, new Vector3(levelx + 16, -3.2f + elevation, 0), Quaternion.identity);
            level.SetActive(true);
            oldlevel = levelspawn;
            levelspawn = 0;
            gambled = 0;
            levelx = level.transform.position.x;
        }

        if (levelspawn == 46)
        {
            var level = (GameObject)Instantiate(level46, new Vector3(levelx + 16, -3.2f + elevation, 0), Quaternion.identity);
            level.SetActive(true);
            oldlevel = levelspawn;
            levelspawn = 0;
            gambled = 0;
            levelx = level.transform.position.x;
        }

        if (levelspawn == 47)
        {
            var level = (GameObject)Instantiate(level47, new Vector3(levelx + 16, -3.2f + elevation, 0), Quaternion.identity);
            level.SetActive(true);
            oldlevel = levelspawn;
            levelspawn = 0;
            gambled = 0;
            levelx = level.transform.position.x;
        }

        if (levelspawn == -2)
        {
            // Elevation was already raised by 9.6 in this step, so subtracting it puts the stairs
            // at the height of the pieces before it.
            var level = (GameObject)Instantiate(levelstairs, new Vector3(levelx + 16, 0 + elevation-9.6f , 0), Quaternion.identity);
            level.SetActive(true);
            oldlevel = levelspawn;
            levelspawn = 0;
            gambled = 0;
            levelx = level.transform.position.x;
            Debug.Log("LEVEL STAIR SPAWN");
        }

        if (levelspawn == -3)
        {
            // The prelude and the drill piece sit at the current elevation with no extra offset.
            var level = (GameObject)Instantiate(levelstairs_prelude, new Vector3(levelx + 16, 0 + elevation, 0), Quaternion.identity);
            level.SetActive(true);
            oldlevel = levelspawn;
            levelspawn = 0;
            gambled = 0;
            levelx = level.transform.position.x;
        }

        if (levelspawn == -4)
        {
            // Queued by drillswitch or on the step after each stairs.
            var level = (GameObject)Instantiate(level0drill, new Vector3(levelx + 16, 0 + elevation, 0), Quaternion.identity);
            level.SetActive(true);
            oldlevel = levelspawn;
            levelspawn = 0;
            gambled = 0;
            levelx = level.transform.position.x;
        }

    }

    public virtual void SpawnLevel0()
    {

        // Placed at levelx + 6.2 (16 - 9.8), between the newest piece and the next one; levelx and
        // oldlevel are not changed, so the next piece still goes at levelx + 16. E.g. with levelx
        // 50 the level0 lands at x 56.2.
        var level = (GameObject)Instantiate(level0, new Vector3(levelx + 16 - 9.8f, 1.6f + elevation, 0), Quaternion.identity);
        level.SetActive(true);
    }
}
