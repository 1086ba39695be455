/*
 * Builds story-mode scenery as the player runs right. Update spawns one of three random
 * backgrounds after each 15.9 units of progress. Setting storylevel1spawnswitch asks for one story
 * level plus its end marker on the next Update. Setting reviveswitch to 1 rebuilds the start of
 * levels 1 to 5, moves the player there and queues that level's spawn.
 */
using UnityEngine;
using System;

[Serializable]
public class story_controller : MonoBehaviour {
public GameObject hypeman;
public hypemanscript hypemanscript;
public float xposition;
public float xxposition;
public float yposition;

public GameObject storylevel1;
public GameObject storylevel2;
public GameObject storylevel3;
public GameObject storylevel4;
public GameObject storylevel5;
public GameObject storylevel6;
public GameObject storylevel1_end;
public GameObject storylevelbird_end;

/// <summary>
/// -1 means idle; 0 to 4 spawn story levels 1 to 5 with the standard end marker, and 5 spawns level
/// 6 with the bird end marker.
/// </summary>
public int storylevel1spawnswitch = -1;
public float story_zero_x_store;
public float story_zero_y_store;

public GameObject level0_0;
public GOD godscript;
public GameObject levelbg;
public GameObject levelbg2;
public GameObject levelbg3;

public int levelbgspawn = 3;
/// <summary>
/// Cleared only when currentlevel is 1 to 5; on any other level it stays 1 and nothing is rebuilt.
/// </summary>
public int reviveswitch;
public registry registry;
public void Start() {
xposition = hypeman.transform.position.x;
xxposition = hypeman.transform.position.x;
yposition = hypeman.transform.position.y+15;
}

public void Update() {
// Backgrounds need more than 15.9 units of progress past xxposition and performance above 1, and
// never appear on level 10; the new xxposition starts the next interval.
if(
hypeman.transform.position.x > xxposition+15.9f
&& registry.performance > 1
&& hypemanscript.currentlevel != 10
) {
xxposition = hypeman.transform.position.x;
// The integer overload excludes its maximum, so this returns 1, 2 or 3.
levelbgspawn = UnityEngine.Random.Range(1, 4);
if(levelbgspawn == 1) {
// Backgrounds sit 3.7 units ahead of the player in the level's band; on currentlevel 2 that is y
// 30.
var bg = Instantiate(levelbg, new Vector3(hypeman.transform.position.x+3.7f, hypemanscript.currentlevel*15, 0), Quaternion.identity);
bg.SetActive(true);
Debug.Log("bglevelspawn");
}
if(levelbgspawn == 2) {
var bg = Instantiate(levelbg2, new Vector3(hypeman.transform.position.x+3.7f, hypemanscript.currentlevel*15, 0), Quaternion.identity);
bg.SetActive(true);
Debug.Log("bglevelspawn2");
}
if(levelbgspawn == 3) {
var bg = Instantiate(levelbg3, new Vector3(hypeman.transform.position.x+3.7f, hypemanscript.currentlevel*15, 0), Quaternion.identity);
bg.SetActive(true);
Debug.Log("bglevelspawn3");
}
}
// This overrides levelbgspawn only until the next background spawn, which draws a fresh random
// value.
if(hypemanscript.cloudswitch == 1) {
levelbgspawn = 3;
}
// Each branch resets the switch to -1, so a request is served in exactly one Update.
if(storylevel1spawnswitch == 0) {
SpawnStoryLevel1();
SpawnStoryLevel1_end();
storylevel1spawnswitch = -1;
}
if(storylevel1spawnswitch == 1) {
SpawnStoryLevel2();
SpawnStoryLevel1_end();
storylevel1spawnswitch = -1;
}
if(storylevel1spawnswitch == 2) {
SpawnStoryLevel3();
SpawnStoryLevel1_end();
storylevel1spawnswitch = -1;
}
if(storylevel1spawnswitch == 3) {
SpawnStoryLevel4();
SpawnStoryLevel1_end();
storylevel1spawnswitch = -1;
}
if(storylevel1spawnswitch == 4) {
SpawnStoryLevel5();
SpawnStoryLevel1_end();
storylevel1spawnswitch = -1;
}
if(storylevel1spawnswitch == 5) {
SpawnStoryLevel6();
SpawnStoryLevelbird_end();
storylevel1spawnswitch = -1;
}
// Revive layout for level n: start block at y 15n - 4.4 (level 1: 10.6), player at x -0.5 and y
// 15n + 0.4 (level 1: 15.4), then GOD's gamegoswitch is set to 1.
if(reviveswitch == 1) {
if(hypemanscript.currentlevel == 1) {
var startlevel = Instantiate(level0_0, new Vector3(6.2f, 10.6f, 0), Quaternion.identity);
startlevel.SetActive(true);
// x is written first; the second assignment reads that new x back, so both changes stay.
hypeman.transform.position = new Vector3(-0.5f, hypeman.transform.position.y, hypeman.transform.position.z);
hypeman.transform.position = new Vector3(hypeman.transform.position.x, 15.4f, hypeman.transform.position.z);
godscript.gamegoswitch = 1;
// The spawn checks already ran this frame, so the level spawns on the next Update beside the moved
// player.
storylevel1spawnswitch = 0;
reviveswitch = 0;
// Backgrounds now wait for another 15.9 units from the respawn point.
xxposition = hypeman.transform.position.x;
yposition = hypemanscript.currentlevel*15;
}
if(hypemanscript.currentlevel == 2) {
var startlevel = Instantiate(level0_0, new Vector3(6.2f, 25.6f, 0), Quaternion.identity);
startlevel.SetActive(true);
hypeman.transform.position = new Vector3(-0.5f, hypeman.transform.position.y, hypeman.transform.position.z);
hypeman.transform.position = new Vector3(hypeman.transform.position.x, 30.4f, hypeman.transform.position.z);
godscript.gamegoswitch = 1;
storylevel1spawnswitch = 1;
reviveswitch = 0;
xxposition = hypeman.transform.position.x;
yposition = hypemanscript.currentlevel*15;
}
if(hypemanscript.currentlevel == 3) {
var startlevel = Instantiate(level0_0, new Vector3(6.2f, 40.6f, 0), Quaternion.identity);
startlevel.SetActive(true);
hypeman.transform.position = new Vector3(-0.5f, hypeman.transform.position.y, hypeman.transform.position.z);
hypeman.transform.position = new Vector3(hypeman.transform.position.x, 45.4f, hypeman.transform.position.z);
godscript.gamegoswitch = 1;
storylevel1spawnswitch = 2;
reviveswitch = 0;
xxposition = hypeman.transform.position.x;
yposition = hypemanscript.currentlevel*15;
}
if(hypemanscript.currentlevel == 4) {
var startlevel = Instantiate(level0_0, new Vector3(6.2f, 55.6f, 0), Quaternion.identity);
startlevel.SetActive(true);
hypeman.transform.position = new Vector3(-0.5f, hypeman.transform.position.y, hypeman.transform.position.z);
hypeman.transform.position = new Vector3(hypeman.transform.position.x, 60.4f, hypeman.transform.position.z);
godscript.gamegoswitch = 1;
storylevel1spawnswitch = 3;
reviveswitch = 0;
xxposition = hypeman.transform.position.x;
yposition = hypemanscript.currentlevel*15;
}
if(hypemanscript.currentlevel == 5) {
var startlevel = Instantiate(level0_0, new Vector3(6.2f, 70.6f, 0), Quaternion.identity);
startlevel.SetActive(true);
hypeman.transform.position = new Vector3(-0.5f, hypeman.transform.position.y, hypeman.transform.position.z);
hypeman.transform.position = new Vector3(hypeman.transform.position.x, 75.4f, hypeman.transform.position.z);
godscript.gamegoswitch = 1;
storylevel1spawnswitch = 4;
reviveswitch = 0;
xxposition = hypeman.transform.position.x;
yposition = hypemanscript.currentlevel*15;
}
}
}

/// <summary>
/// Story levels 1 to 5 appear 15 units ahead of the player at y = 15 times their number, the same
/// bands the backgrounds use.
/// </summary>
public void SpawnStoryLevel1() {
var level = Instantiate(storylevel1, new Vector3(hypeman.transform.position.x + 15, 15, 0), Quaternion.identity);
level.SetActive(true);
}

public void SpawnStoryLevel2() {
var level = Instantiate(storylevel2, new Vector3(hypeman.transform.position.x + 15, 30, 0), Quaternion.identity);
level.SetActive(true);
}

public void SpawnStoryLevel3() {
var level = Instantiate(storylevel3, new Vector3(hypeman.transform.position.x + 15, 45, 0), Quaternion.identity);
level.SetActive(true);
}

public void SpawnStoryLevel4() {
var level = Instantiate(storylevel4, new Vector3(hypeman.transform.position.x + 15, 60, 0), Quaternion.identity);
level.SetActive(true);
}

public void SpawnStoryLevel5() {
var level = Instantiate(storylevel5, new Vector3(hypeman.transform.position.x + 15, 75, 0), Quaternion.identity);
level.SetActive(true);
}

/// <summary>
/// Level 6 follows the player's height, 0.4 below it, instead of a fixed band.
/// </summary>
public void SpawnStoryLevel6() {
var level = Instantiate(storylevel6, new Vector3(hypeman.transform.position.x + 15, hypeman.transform.position.y-0.4f, 0), Quaternion.identity);
level.SetActive(true);

}

/// <summary>
/// End markers go 3.7 units ahead and 0.4 below the player; the bird version differs only in
/// prefab.
/// </summary>
public void SpawnStoryLevel1_end() {
var level = Instantiate(storylevel1_end, new Vector3(hypeman.transform.position.x + 3.7f, hypeman.transform.position.y-0.4f, 0), Quaternion.identity);
level.SetActive(true);
}

public void SpawnStoryLevelbird_end() {
var level = Instantiate(storylevelbird_end, new Vector3(hypeman.transform.position.x + 3.7f, hypeman.transform.position.y-0.4f, 0), Quaternion.identity);
level.SetActive(true);
}

public virtual void Main() {}
}
