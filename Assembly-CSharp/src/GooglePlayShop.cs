/*
 * Connects AbstractShop to the Google Play billing plugin. Setup subscribes to the plugin's static
 * manager events and calls init. Billing support then triggers an inventory query, whose result
 * becomes the product list, and owned items are replayed as restored purchases. Every plugin
 * request is paired with a waiting lock that its success or failure handler removes.
 */
using System;
using System.Linq;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GooglePlayShop : AbstractShop
{

	private bool canMakePayments;

    private string appKey = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";

	protected override void doStartSetup ()
	{

		GoogleIABManager.billingSupportedEvent += HandleGoogleIABManagerbillingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent += HandleGoogleIABManagerbillingNotSupportedEvent;
		GoogleIABManager.queryInventorySucceededEvent += HandleGoogleIABManagerqueryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += HandleGoogleIABManagerqueryInventoryFailedEvent;
		GoogleIABManager.purchaseSucceededEvent += HandleGoogleIABManagerpurchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += HandleGoogleIABManagerpurchaseFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent += HandleGoogleIABManagerconsumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent += HandleGoogleIABManagerconsumePurchaseFailedEvent;

		// Released by whichever billing-support handler fires.
		addWaitingLock ();
		GoogleIAB.setAutoVerifySignatures (true);
		GoogleIAB.init (appKey);
	}

	public override bool CanMakePayments ()
	{
		return canMakePayments;
	}
	
	public override void PurchaseProduct (string sku)
	{
		addWaitingLock ();
		GoogleIAB.purchaseProduct (sku);
	}
	
	private void HandleGoogleIABManagerconsumePurchaseFailedEvent (string obj)
	{
		removeWaitingLock ();
	}
	
	private void HandleGoogleIABManagerconsumePurchaseSucceededEvent (GooglePurchase obj)
	{
		fireProductConsumed (obj.productId);
		removeWaitingLock ();
	}
	
	private void HandleGoogleIABManagerpurchaseFailedEvent (string obj, int response)
	{
		removeWaitingLock ();
	}
	
	private void HandleGoogleIABManagerpurchaseSucceededEvent (GooglePurchase obj)
	{
		// A consumable is consumed at once, and its productConsumed event comes from the
		// consume-success handler. A new lock covers that request before the purchase lock is
		// dropped, so Waiting stays true throughout.
		if (isConsumable (obj.productId)) {
			Debug.Log ("CONSUMABLE!!! CONSUME!!");
			addWaitingLock ();
			GoogleIAB.consumeProduct (obj.productId);
		} else {
			fireProductPurchased (obj.productId);
		}
		removeWaitingLock ();
	}
	
	private void HandleGoogleIABManagerqueryInventoryFailedEvent (string obj)
	{
		fireShopNotAvailable ();
		removeWaitingLock ();
	}
	
	private void HandleGoogleIABManagerqueryInventorySucceededEvent (List<GooglePurchase> arg1, List<GoogleSkuInfo> arg2)
	{
		//happens after we sent a query request
		Debug.Log ("QUERY INVENTORY SUCCESS!!!");
		Debug.Log (arg1.Count);
		Debug.Log (arg2.Count);
		
		Product[] items = new Product[arg2.Count];
		for (int i = 0; i < arg2.Count; i++) {
			items [i] = new Product (arg2 [i].title, arg2 [i].productId, arg2 [i].price);
			
			// Every consumable SKU returned by the query is sent for consumption, whether or not
			// the player owns it.
			if (isConsumable (arg2 [i].productId)) {
				GoogleIAB.consumeProduct (arg2 [i].productId);
			}
		}
		
		//check if already purchased
		foreach (GooglePurchase purchase in arg1) {
			if (purchase.purchaseState == GooglePurchase.GooglePurchaseState.Purchased) {
				// The delay lets fireShopReady below run first, so listeners get the product list
				// before any restore event.
				StartCoroutine (delayedProductPurchased (purchase.productId));
			}
		}
		
		fireShopReady (items);
		settedUp = true;
		removeWaitingLock ();
	}
	
	private IEnumerator delayedProductPurchased (string id)
	{
		yield return new WaitForSeconds (0.5f);
		// Owned consumables are consumed instead of being reported as restored.
		if (!isConsumable (id)) {
			fireProductPurchased (id, true);
		} else {
			GoogleIAB.consumeProduct (id);
		}
	}
	
	private void HandleGoogleIABManagerbillingSupportedEvent ()
	{
		// The init lock is swapped for one that covers the inventory query.
		canMakePayments = true;
		removeWaitingLock ();
		
		addWaitingLock ();
		GoogleIAB.queryInventory (skus);
		
	}
	
	private void HandleGoogleIABManagerbillingNotSupportedEvent (string obj)
	{
		canMakePayments = false;
		removeWaitingLock ();
		fireShopNotAvailable ();
	}
}
