/*
 * Clicking the object always selects character 1 in the shared registry.
 */
using UnityEngine;
using System;

[Serializable]
public class menuchar1script : MonoBehaviour {
public registry registry;
public void Start() {
}

public void Update() {
}

public void OnMouseDown() {
registry.character = 1;
}

public virtual void Main() {}
}
