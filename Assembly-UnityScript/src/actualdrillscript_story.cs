/*
 * Story-mode pickup: touching the player plays a shared sound, sets starmode 2 with startimer 0
 * and destroys it; it also goes once startswitch reaches 2.
 */
using UnityEngine;
using System;

[Serializable]
public class actualdrillscript_story : MonoBehaviour {
public GameObject hypeman;
public hypemanscript hypemanscript;
public GameObject drillsfx;
public AudioSource drillsfxsfx;
public int drillalive;
public void Start() {
hypeman = GameObject.FindWithTag("player");
hypemanscript = hypeman.GetComponent<hypemanscript>();
drillsfx = GameObject.Find("drillsfx");
drillsfxsfx = drillsfx.GetComponent<AudioSource>();
}

public void Update() {
if(hypemanscript.startswitch == 2) {
Destroy(gameObject);
}
}

public void OnTriggerEnter2D(Collider2D coll) {
if(coll.gameObject.tag == "player") {
// The sound lives on a separate scene object, so it keeps playing after this one is destroyed.
drillsfxsfx.Play();
hypemanscript.starmode = 2;
hypemanscript.startimer = 0;
Destroy(gameObject);
}
}

public virtual void Main() {}
}
