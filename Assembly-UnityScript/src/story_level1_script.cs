/*
 * Runs the end of story level 1 as a state machine on level1beat. At 1 it swaps the level music
 * for end music and finds the object tagged level1end. After 3 s it hides that object and enables
 * sfx1, and 1 s later it loads Main. On level 10 it loads Main once the player falls below y 140.
 */
using UnityEngine;
using System;

[Serializable]
public class story_level1_script : MonoBehaviour {
public GameObject hypeman;
public hypemanscript hypemanscript;
public int level1beat;

public int levelbeatx;

public GameObject playmusic;
public GameObject playmusic2;
public GameObject endmusic;
public float timer;

public GameObject GOD;
public GOD godscript;
public GameObject sfx1;
public GameObject storylevel1_end;

public void Start() {
hypeman = GameObject.FindWithTag("player");
hypemanscript = hypeman.GetComponent<hypemanscript>();
GOD = GameObject.Find("GOD");
godscript = GOD.GetComponent<GOD>();
}

public void Update() {
timer += 1*Time.deltaTime;
if(
hypemanscript.currentlevel == 10
) {
if(hypeman.transform.position.y < 140) {
hypemanscript.levelendswitch = 1;
// global:: is needed because the GOD field hides the GOD type here.
global::GOD.afterbird = 1;
Application.LoadLevel("Main");
}
}
if(level1beat == 1) {
playmusic.SetActive(false);
playmusic2.SetActive(false);
endmusic.SetActive(true);
timer = 0;
level1beat = 2;
storylevel1_end = GameObject.FindWithTag("level1end");
} // level1 music end
if(timer >= 3 && level1beat == 2) {
level1beat = 3;

}
if(level1beat == 3) {
storylevel1_end.SetActive(false);
sfx1.SetActive(true);
timer = 0;
level1beat = 4;
}
if(timer >= 1 && level1beat == 4) {
Application.LoadLevel("Main");
}
}

public virtual void Main() {}
}
