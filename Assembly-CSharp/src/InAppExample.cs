/*
 * Connects the game to the shop. On enable it subscribes to the shop's events and starts setup
 * with three SKUs, two of them consumable, and on disable it unsubscribes. A purchase or restore
 * callback writes a code for the bought item onto the component found by the transmit tag.
 */
using UnityEngine;

public class InAppExample : MonoBehaviour
{
	
	private AbstractShop shop;

	public GameObject hypemantransmit;
	public hypemantransmitscript hypemantransmitscript;

	private static string moneymanSKU = "com.lantavan.hypeman.iapp.moneyman";
	private static string coinsSKU = "com.lantavan.hypeman.iapp.coins";
	private static string levelSKU = "com.lantavan.hypeman.iapp.level";
	
	void Awake ()
	{
		// Throws if no GameObject carries the transmit tag, because the result is used at once.
		hypemantransmit = GameObject.FindWithTag("transmit");
		hypemantransmitscript = hypemantransmit.GetComponent<hypemantransmitscript>();
		shop = InAppShop.instance;
	}

	void OnEnable () 
	{
		
		if (shop != null) {
			
			string[] allSkus = new string[]{coinsSKU,moneymanSKU,levelSKU};
			string[] consumableSkus = new string[]{coinsSKU,levelSKU};
			
			shop.shopAvailablEvent += HandleshopAvailablEvent;
			shop.shopReady += HandleshopReady;
			shop.productPurchased += HandleproductPurchased;
			shop.purchaseFailed += HandlepurchaseFailed;
			shop.productRevoked += HandleproductRevoked;
			shop.restoreFailed += HandlerestoreFailed;
			
			// Setup runs only while the shop has not finished loading, so enabling again after the
			// products arrive only subscribes again.
			shop.StartSetup(allSkus,consumableSkus);
		}
	}

	
	void OnDisable ()
	{
		if (shop != null) {
			shop.shopAvailablEvent -= HandleshopAvailablEvent;
			shop.shopReady -= HandleshopReady;
			shop.productPurchased -= HandleproductPurchased;
			shop.purchaseFailed -= HandlepurchaseFailed;
			shop.productRevoked -= HandleproductRevoked;
			shop.restoreFailed -= HandlerestoreFailed;
		}
	}
	
	private void HandlerestoreFailed (string error)
	{
		//restore failed
	}
	
	private void HandleproductRevoked (string sku)
	{
		//refound
	}
	
	private void HandlepurchaseFailed (string sku)
	{
		//purchase failed
	}
	
	
	public void HandleproductPurchased (string sku, bool restore)
	{
		//purchase or restore success
		
		if (sku == moneymanSKU) {
			hypemantransmitscript.inapp = 3;
			//moneyman
		}else if(sku == coinsSKU){
			//coins
			hypemantransmitscript.inapp = 1;
		}else if(sku == levelSKU){
			//levelup
			hypemantransmitscript.inapp = 2;
		}
		
	}

	
	private void HandleshopReady (Product[] items)
	{	
		foreach (Product item in items) {
			Debug.Log (item.Name+" "+item.Price + " "+item.ProductIdentifier);
		}
		
	}
	
	private void HandleshopAvailablEvent (bool available)
	{
	}
}
