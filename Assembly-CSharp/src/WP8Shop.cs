/*
 * Connects AbstractShop to the Windows Phone store wrapper. Setup loads the product listings under
 * a waiting lock and builds the product list. Every product with an active license is then
 * replayed through the purchase-success handler.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using SYMETRO.WP8Store;

public class WP8Shop : AbstractShop {

	private Store WP8Store;
	
	protected override void doStartSetup ()
	{
		WP8Store = new Store();
		
		WP8Store.OnLoadedProductListings += HandleOnLoadedProductListings;
		WP8Store.OnPurchaseProductFailed += HandleOnPurchaseProductFailed;
		WP8Store.OnPurchaseProductSucceeded += HandleOnPurchaseProductSucceeded;
		WP8Store.OnLoadingProductListingFailed += HandleOnLoadingProductListingFailed;
		
		addWaitingLock ();
		
		WP8Store.LoadProductListingsInformation();	
	}
	
	private void HandleOnPurchaseProductSucceeded (string id, string receipt)
	{
		Debug.Log ("PurchaseSuccessFull Event WP8Shop");
		if (isConsumable (id)) {
			fireProductConsumed (id);
		}else{
			fireProductPurchased (id,false);
		}
		removeWaitingLock ();
	}
	
	private void HandleOnPurchaseProductFailed (Exception obj)
	{
		// Passes the exception's text, not a SKU, to purchaseFailed listeners.
		removeWaitingLock ();
		firePurchaseFailed (obj.ToString());
	}
	
	private void HandleOnLoadingProductListingFailed (Exception ex)
	{
		fireShopNotAvailable();
		removeWaitingLock ();
	}
	
	private void HandleOnLoadedProductListings (ListingInformation obj)
	{
		Dictionary<string,ProductListing> productListings = obj.ProductListings;
		// The array is sized from the listing count, and count fills its slots in the order the
		// dictionary is enumerated.
		Product[] products = new Product[productListings.Count];
		int count = 0;
		
		foreach (ProductListing listing in productListings.Values) {
			products[count] = new Product(listing.Name,listing.ProductId,listing.FormattedPrice);
			
			if(WP8Store.GetProductLicense(listing.ProductId).IsActive){
				// Reuses the purchase handler with an empty receipt, so owned consumables fire
				// productConsumed and other owned items fire productPurchased with restore false.
				// Each such call also removes one waiting lock.
				HandleOnPurchaseProductSucceeded(listing.ProductId,String.Empty);
			}
			
			count++;
		}
		
		fireShopReady(products);
		settedUp = true;
		removeWaitingLock();
		
	}
	
	public override bool CanMakePayments ()
	{
		return true;
	}
	
	public override void PurchaseProduct(string sku)
	{
		addWaitingLock ();
		WP8Store.PurchaseProduct(sku);
	}
	
	public override bool CanManuallyRestoreBuys ()
	{
		return false;
	}
	
	
}
