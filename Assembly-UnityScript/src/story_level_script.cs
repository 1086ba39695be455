/*
 * Slides its object left at 20 units per second until it is 3.7 units ahead of the player's x
 * taken at Start. It then snaps there, plays its own AudioSource once and, if a bigstar object
 * exists, sets its crash flag. Two seconds after startswitch becomes 2 it destroys itself.
 */
using UnityEngine;
using System;

[Serializable]
public class story_level_script : MonoBehaviour {
public GameObject hypeman;
public hypemanscript hypemanscript;
public float xposition;

public int soundonce;
public float timer;
public GameObject bigstar;
public bigstarscript bigstarscript;
public void Start() {
hypeman = GameObject.FindWithTag("player");
hypemanscript = hypeman.GetComponent<hypemanscript>();
bigstar = GameObject.Find("bigstar");
if(bigstar != null) {
bigstarscript = bigstar.GetComponent<bigstarscript>();
}
xposition = hypeman.transform.position.x;
}

public void Update() {
// An object starting 15 units ahead covers 11.3 units in about 0.57 s.
if(transform.position.x > xposition + 3.7f) {
transform.position = new Vector3(transform.position.x - 20 * Time.deltaTime, transform.position.y, transform.position.z);
}
if(transform.position.x <= xposition + 3.7f && soundonce == 0) {
transform.position = new Vector3(xposition + 3.7f, transform.position.y, transform.position.z);
GetComponent<AudioSource>().Play();
soundonce = 1;
if(bigstarscript != null) {
bigstarscript.crash = 1;
}
}
if(hypemanscript.startswitch == 2) {
timer = timer + 1*Time.deltaTime;
if(timer >= 2) {
Destroy(gameObject);
}
}
}

public virtual void Main() {}
}
