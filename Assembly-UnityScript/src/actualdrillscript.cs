/*
 * Pickup that sets the player's star mode to 2 and resets startimer on contact; Update destroys it
 * once startswitch is 2 or the level score drops below 3.
 */
using UnityEngine;
using System;

[Serializable]
public class actualdrillscript : MonoBehaviour {
public GameObject hypeman;
public hypemanscript hypemanscript;
public GameObject drillsfx;
public AudioSource drillsfxsfx;

public GameObject levelcontroller;
public level_controller_script levelcontrollerscript;
public int drillalive;
public void Start() {
hypeman = GameObject.FindWithTag("player");
hypemanscript = hypeman.GetComponent<hypemanscript>();
levelcontroller = GameObject.Find("level_controller");
levelcontrollerscript = levelcontroller.GetComponent<level_controller_script>();

drillsfx = GameObject.Find("drillsfx");
drillsfxsfx = drillsfx.GetComponent<AudioSource>();
}

public void Update() {
if(hypemanscript.startswitch == 2 || levelcontrollerscript.levelscore < 3) {
Destroy(gameObject);
}
// Destroy waits until the frame ends, so this check still runs in a frame that queued destruction;
// clearing drillalive makes the report to the level controller happen once.
if(drillalive == 1 && levelcontrollerscript.levelscore >= 3) {
levelcontrollerscript.drillswitch = 1;
drillalive = 0;
}
}

public void OnTriggerEnter2D(Collider2D coll) {
if(coll.gameObject.tag == "player") {
drillsfxsfx.Play();
hypemanscript.starmode = 2;
hypemanscript.startimer = 0;
Destroy(gameObject);
}
}

public virtual void Main() {}
}
