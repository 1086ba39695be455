using UnityEngine;

public class banner3scriptcs : MonoBehaviour {
	public Inappcontroller inappcontroller;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Taps on this object trigger no action.
	/// </summary>
	void OnMouseDown(){
	}
}
