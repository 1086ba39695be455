/*
 * Stands in for a billing service. Setup reports every configured SKU as a product after two
 * seconds, and each purchase completes after five.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class EditorShop : AbstractShop
{
	
	private static bool CANMAKEPAYMENTS = true;
	
	protected override void doStartSetup ()
	{
		StartCoroutine(testFireReady());
	}

	private IEnumerator testFireReady ()
	{
		yield return new WaitForSeconds(2);
		
		Product[] items = new Product[skus.Length];
		int i = 0;
		foreach (string sku in skus) {
			// Each SKU serves as both the name and the identifier, and every product gets the same
			// fixed price string.
			items[i] = new Product(sku,sku,"1.59€");
			i++;
		}

		fireShopReady(items);
	}
	
	public override bool CanMakePayments ()
	{
		return CANMAKEPAYMENTS;
	}
	
	public override void PurchaseProduct(string sku)
	{
		Debug.Log ("EditorShop PurchaseProduct");
		addWaitingLock ();
		StartCoroutine(waitAndFirePurchase(sku));
	}

	private IEnumerator waitAndFirePurchase (string sku)
	{
		yield return new WaitForSeconds(5);

		// Consumable SKUs raise productConsumed instead of productPurchased.
		if (isConsumable(sku)) {
			fireProductConsumed(sku);
		} else {
			fireProductPurchased(sku);
		}
	}

	private IEnumerator watiAndRemoveWaitingLock (int seconds)
	{
		yield return new WaitForSeconds(seconds);
		removeWaitingLock();
	}
	
}
