/*
 * Clicking selects character 3, but only once the registry's characterunlocked3 equals 1.
 */
using UnityEngine;
using System;

[Serializable]
public class menuchar3script : MonoBehaviour {
public registry registry;
public void Start() {
}

public void Update() {
}

public void OnMouseDown() {
if(registry.characterunlocked3 == 1) {
registry.character = 3;
}
}

public virtual void Main() {}
}
