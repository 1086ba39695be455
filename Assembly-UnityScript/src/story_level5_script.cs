/*
 * Same end sequence as story level 1 for level 5: on level1beat 1 the music switches, 3 s later
 * the object tagged level5end is found and hidden while sfx1 turns on, and 1 s after that
 * GOD.afterlevel becomes 1 before Main loads.
 */
using UnityEngine;
using System;

[Serializable]
public class story_level5_script : MonoBehaviour {
public int level1beat;
public GameObject playmusic;
public GameObject playmusic2;
public GameObject endmusic;
public float timer;

public GOD godscript;
public GameObject sfx1;
public GameObject storylevel1_end;
public void Start() {
}

public void Update() {
timer += 1*Time.deltaTime;
if(level1beat == 1) {
playmusic.SetActive(false);
playmusic2.SetActive(false);
endmusic.SetActive(true);
timer = 0;
level1beat = 2;
} // level1 music end
if(timer >= 3) {
if(level1beat == 2) {
storylevel1_end = GameObject.FindWithTag("level5end");
level1beat = 3;
}
}
if(level1beat == 3) {
storylevel1_end.SetActive(false);
sfx1.SetActive(true);
timer = 0;
level1beat = 4;
}
if(timer >= 1) {
if(level1beat == 4) {
GOD.afterlevel = 1;
Application.LoadLevel("Main");
}
}
}

public virtual void Main() {}
}
