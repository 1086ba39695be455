/*
 * Plays the block-break sound when the registry flag is set, then clears it; several sets within
 * one frame give one playback.
 */
using UnityEngine;
using System;

[Serializable]
public class sfxscript : MonoBehaviour {
public AudioSource blockbreaksfx;
public registry registry;
public void Start() {
}

public void Update() {
if(registry.blockbreaksfx) {
blockbreaksfx.Play();
registry.blockbreaksfx = false;
}
}

public virtual void Main() {}
}
