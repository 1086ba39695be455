/*
 * Component whose Start, Update and click handler have empty bodies.
 */
using UnityEngine;
using System;

[Serializable]
public class shopbutton3 : MonoBehaviour {
public void Start() {
}

public void Update() {
}

public void OnMouseDown() {
}

public virtual void Main() {}
}
