/*
 * A click sets shoptransmit to 1 on the intro menu script and sets the shop script's
 * shopsetinactive flag.
 */
using UnityEngine;
using System;

[Serializable]
public class shopbutton2 : MonoBehaviour {
public intromenuscript intromenuscript;
public shopscript shopscript;
public void Start() {
}

public void Update() {
}

public void OnMouseDown() {
intromenuscript.shoptransmit = 1;
shopscript.shopsetinactive = true;
}

public virtual void Main() {}
}
