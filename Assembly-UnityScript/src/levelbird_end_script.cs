/*
 * Removes its object two seconds after the player's startswitch becomes 3; timer advances only
 * while startswitch stays 3 and is never reset.
 */
using UnityEngine;
using System;

[Serializable]
public class levelbird_end_script : MonoBehaviour {
public GameObject hypeman;
public hypemanscript hypemanscript;
public float timer;
public void Start() {
hypeman = GameObject.FindWithTag("player");
hypemanscript = hypeman.GetComponent<hypemanscript>();
}

public void Update() {
if(hypemanscript.startswitch == 3) {
timer = timer + 1*Time.deltaTime;
if (timer >= 2) {
Destroy(gameObject);
}
}
}

public virtual void Main() {}
}
