/*
 * Holds game-wide values in static fields, so every script shares one copy and the values outlive
 * scene reloads. Start copies saved PlayerPrefs values over the defaults where their keys exist;
 * otherwise performance stays 3, character 1 and the rest 0.
 */
using UnityEngine;
using System;

[Serializable]
public class registry : MonoBehaviour {
[NonSerialized]
public static int performance = 3;
[NonSerialized]
public static int birds;
[NonSerialized]
public static int birdsoff;
[NonSerialized]
public static int paidbirdonce;
[NonSerialized]
public static int character = 1;
[NonSerialized]
public static int characterunlocked2;
[NonSerialized]
public static int characterunlocked3;
[NonSerialized]
public static int characterunlocked4;
[NonSerialized]
public static int brokenblock;
[NonSerialized]
public static int stats_birdspherelevel;
/// <summary>
/// Instance flag that the sfx script polls; it plays the block-break sound and clears the flag.
/// </summary>
public bool blockbreaksfx;
public void Start() {
if(PlayerPrefs.HasKey("performance")) {
performance = PlayerPrefs.GetInt("performance");
}
if(PlayerPrefs.HasKey("paidbirdonce")) {
paidbirdonce = PlayerPrefs.GetInt("paidbirdonce");
}
if(PlayerPrefs.HasKey("characterchoice")) {
character = PlayerPrefs.GetInt("characterchoice");
}
if(PlayerPrefs.HasKey("characterunlocked2")) {
characterunlocked2 = PlayerPrefs.GetInt("characterunlocked2");
}
if(PlayerPrefs.HasKey("characterunlocked3")) {
characterunlocked3 = PlayerPrefs.GetInt("characterunlocked3");
}
if(PlayerPrefs.HasKey("characterunlocked4")) {
characterunlocked4 = PlayerPrefs.GetInt("characterunlocked4");
}
birds = 0;
// A saved choice of 3 becomes 1 on every start, whatever characterunlocked3 holds.
if(character == 3) {
character = 1;
}
}

public void Update() {
}

public virtual void Main() {}
}
