/*
 * Clicking selects character 4, but only once the registry's characterunlocked4 equals 1.
 */
using UnityEngine;
using System;

[Serializable]
public class menuchar4script : MonoBehaviour {
public registry registry;
public void Start() {
}

public void Update() {
}

public void OnMouseDown() {
if(registry.characterunlocked4 == 1) {
registry.character = 4;
}
}

public virtual void Main() {}
}
