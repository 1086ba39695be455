using UnityEngine;

public class shopbutton3 : MonoBehaviour {
	public Inappcontroller inappcontroller;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		
		// Starts the purchase of the moneyman product.
		inappcontroller.shop.PurchaseProduct("com.lantavan.hypeman.inapp.moneyman");
	}
}
