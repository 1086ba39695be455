/*
 * Base for store backends. A subclass starts billing in doStartSetup, then reports results through
 * the protected fire helpers, which raise the public events. A waiting-lock count is raised around
 * each pending store request and lowered by its callback, so Waiting tells callers that a request
 * is in flight. StartSetup stores the SKU lists before setup begins, and the products arrive later
 * through fireShopReady.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public abstract class AbstractShop : MonoBehaviour {

	public event ProductDelegate productConsumed;
	public event Action<string,bool> productPurchased;
	public event ProductDelegate productRevoked;
	public event Action<string> restoreFailed;

	public delegate void ItemsLoaded(Product[] items);
	public delegate void ProductDelegate(string sku);
	public delegate void ShopAvailablability(bool available);

	public event ItemsLoaded shopReady;
	public event ShopAvailablability shopAvailablEvent;
	public event ProductDelegate purchaseFailed;

	private Product[] _loadedProducts;

	public Product[] LoadedProducts  {
		get {
			return _loadedProducts;
		}
	}
	
	void Awake() {
		settedUp = false;
		shopAvailable = true;
	}

	public bool settedUp {
		get;
		protected set;
	}

	public bool shopAvailable {
		get;
		protected set;
	}

	/// <summary>
	/// Used only as a counter. Each add pushes a true and each remove drops one, and removing from
	/// an empty list does nothing, so an extra removal cannot push the count below zero.
	/// </summary>
	protected List<bool> waitingLocks = new List<bool>();

	public bool Waiting {
		get {	
			return waitingLocks.Count != 0;
		}
	}

	protected void addWaitingLock ()
	{
		waitingLocks.Add(true);
	}

	protected void removeWaitingLock ()
	{
		waitingLocks.Remove(true);
	}

	protected bool isConsumable (string sku)
	{
		return (Array.IndexOf(consumableSkus,sku) > -1);
	}

	protected string[] skus = new string[0];
	
	protected  string[] consumableSkus = new string[0];

	public void StartSetup (string[] skus, string[] consumableSkus)
	{
		// Only fireShopReady sets settedUp to true, so this guard stops a second setup only after
		// the products have loaded.
		if (!settedUp) {
			this.skus = skus;
			this.consumableSkus = consumableSkus;

			doStartSetup ();
		}
	}

	/// <summary>
	/// Searches the products one by one and returns null when none matches. LoadedProducts is null
	/// until fireShopReady runs, so a call made before then throws.
	/// </summary>
	public Product getProductWithSKU (string sku)
	{
		foreach (Product product in LoadedProducts) {
			if(product.ProductIdentifier.Equals(sku))
			{
				return product;
			}
		}
		return null;
	}



	protected abstract void doStartSetup();

	public abstract bool CanMakePayments();

	public abstract void PurchaseProduct(string sku);

	public virtual void RestoreBuys()
	{
	}

	public virtual bool CanManuallyRestoreBuys()
	{
		return false;
	}
	
	protected void fireProductConsumed (string sku)
	{
		if (productConsumed != null) {
			productConsumed(sku);
		}
	}

	protected void firePurchaseFailed (string sku)
	{
		if (purchaseFailed != null) {
			purchaseFailed(sku);
		}
	}

	protected void fireShopReady (Product[] items)
	{
		settedUp = true;
		_loadedProducts = items;
		if(shopReady != null)
		{
			shopReady(items);
		}
	}

	protected void fireShopNotAvailable ()
	{
		shopAvailable = false;
		if (shopAvailablEvent != null) {
			shopAvailablEvent(shopAvailable);
		}
	}

	protected void fireProductPurchased (string sku, bool restore = false)
	{
		if (productPurchased != null) {
			productPurchased(sku,restore);
		}
	}

	protected void fireProductRevoked (string sku)
	{
		if (productRevoked != null) {
			productRevoked(sku);
		}
	}
	
	protected void fireRestoreFailed (string s)
	{
		if (restoreFailed != null) {
			restoreFailed(s);
		}
	}

}
