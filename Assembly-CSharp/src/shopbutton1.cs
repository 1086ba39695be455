using UnityEngine;

public class shopbutton1 : MonoBehaviour {
	public Inappcontroller inappcontroller;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
	
		// Starts the purchase of the coins product.
		inappcontroller.shop.PurchaseProduct("com.lantavan.hypeman.inapp.coins");
	}
}
