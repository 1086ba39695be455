// Stand-in for the Google in-app billing plug-in: a store of listed products and owned purchases that answers unpaid unless a test pays.
using System;
using System.Collections.Generic;
using System.Linq;

public class GooglePurchase
{
	public enum GooglePurchaseState
	{
		Purchased, Canceled, Refunded
	}

	public string productId { get; internal set; }
	public GooglePurchaseState purchaseState { get; internal set; }
}

public class GoogleSkuInfo
{
	public string title { get; internal set; }
	public string productId { get; internal set; }
	public string price { get; internal set; }
}

public static class GoogleIABManager
{
	public static event Action billingSupportedEvent;
	public static event Action<string> billingNotSupportedEvent;
	public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static event Action<string> queryInventoryFailedEvent;
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string, int> purchaseFailedEvent;
	public static event Action<GooglePurchase> consumePurchaseSucceededEvent;
	public static event Action<string> consumePurchaseFailedEvent;

	internal static void BillingSupported() { billingSupportedEvent?.Invoke(); }
	internal static void BillingNotSupported(string error) { billingNotSupportedEvent?.Invoke(error); }
	internal static void QueryInventorySucceeded(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus) { queryInventorySucceededEvent?.Invoke(purchases, skus); }
	internal static void QueryInventoryFailed(string error) { queryInventoryFailedEvent?.Invoke(error); }
	internal static void PurchaseSucceeded(GooglePurchase purchase) { purchaseSucceededEvent?.Invoke(purchase); }
	internal static void PurchaseFailed(string error, int response) { purchaseFailedEvent?.Invoke(error, response); }
	internal static void ConsumeSucceeded(GooglePurchase purchase) { consumePurchaseSucceededEvent?.Invoke(purchase); }
	internal static void ConsumeFailed(string error) { consumePurchaseFailedEvent?.Invoke(error); }
}

public static class GoogleIAB
{
	// The device's store: whether it supports billing, what it lists and what the player owns.
	internal static bool billingSupported = true;
	internal static Dictionary<string, GoogleSkuInfo> catalogue = new Dictionary<string, GoogleSkuInfo>();
	internal static List<GooglePurchase> owned = new List<GooglePurchase>();
	// No payment goes through unless a test's own call sets this.
	internal static bool paying;
	internal static bool autoVerifySignatures;
	static bool connected;

	internal static void List(string sku, string title, string price)
	{
		catalogue[sku] = new GoogleSkuInfo { productId = sku, title = title, price = price };
	}

	/// <summary>
	/// Only stored; this stub checks no signatures.
	/// </summary>
	public static void setAutoVerifySignatures(bool shouldVerify) { autoVerifySignatures = shouldVerify; }

	/// <summary>
	/// The key is ignored here, and the billing event is raised before init returns, while the
	/// plug-in reports through events raised later.
	/// </summary>
	public static void init(string publicKey)
	{
		connected = billingSupported;
		if (connected) GoogleIABManager.BillingSupported();
		else GoogleIABManager.BillingNotSupported("billing is not supported on this device");
	}

	public static void queryInventory(string[] skus)
	{
		if (!connected)
		{
			GoogleIABManager.QueryInventoryFailed("billing is not set up");
			return;
		}
		GoogleIABManager.QueryInventorySucceeded(
			owned.Where(p => skus.Contains(p.productId)).ToList(),
			skus.Where(catalogue.ContainsKey).Select(s => catalogue[s]).ToList());
	}

	public static void purchaseProduct(string sku)
	{
		Console.WriteLine("[Google billing] purchase of " + sku + " asked");
		// No store screen opens here. The call fails at once with response code 4, 7 or 1, Google
		// Play's codes for unavailable, already owned and cancelled, and it succeeds only when
		// paying is set.
		if (!connected || !catalogue.ContainsKey(sku)) GoogleIABManager.PurchaseFailed("item unavailable", 4);
		else if (owned.Any(p => p.productId == sku)) GoogleIABManager.PurchaseFailed("item already owned", 7);
		else if (!paying) GoogleIABManager.PurchaseFailed("payment not made", 1);
		else
		{
			var purchase = new GooglePurchase { productId = sku, purchaseState = GooglePurchase.GooglePurchaseState.Purchased };
			owned.Add(purchase);
			GoogleIABManager.PurchaseSucceeded(purchase);
		}
	}

	public static void consumeProduct(string sku)
	{
		GooglePurchase purchase = owned.FirstOrDefault(p => p.productId == sku);
		if (purchase == null)
		{
			GoogleIABManager.ConsumeFailed(sku + " is not owned");
			return;
		}
		owned.Remove(purchase);
		GoogleIABManager.ConsumeSucceeded(purchase);
	}
}
