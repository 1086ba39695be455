/*
 * Clicking selects character 2, but only once the registry's characterunlocked2 equals 1.
 */
using UnityEngine;
using System;

[Serializable]
public class menuchar2script : MonoBehaviour {
public registry registry;
public void Start() {
}

public void Update() {
}

public void OnMouseDown() {
if(registry.characterunlocked2 == 1) {
registry.character = 2;
}
}

public virtual void Main() {}
}
