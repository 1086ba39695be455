// Stand-in for the SYMETRO.WP8Store plug-in: listed products and held licences; a purchase fails unless a test pays.
using System;
using System.Collections.Generic;
using System.Linq;

namespace SYMETRO.WP8Store
{
	public class ProductListing
	{
		public string Name { get; internal set; }
		public string ProductId { get; internal set; }
		public string FormattedPrice { get; internal set; }
	}

	public class ListingInformation
	{
		public Dictionary<string, ProductListing> ProductListings { get; internal set; }
	}

	public class ProductLicense
	{
		public bool IsActive { get; internal set; }
	}

	public class Store
	{
		internal static bool reachable = true;
		internal static Dictionary<string, ProductListing> listings = new Dictionary<string, ProductListing>();
		internal static HashSet<string> licences = new HashSet<string>();
		// No payment goes through unless a test's own call sets this.
		internal static bool paying;

		public event Action<ListingInformation> OnLoadedProductListings;
		public event Action<Exception> OnLoadingProductListingFailed;
		public event Action<string, string> OnPurchaseProductSucceeded;
		public event Action<Exception> OnPurchaseProductFailed;

		public void LoadProductListingsInformation()
		{
			if (reachable) OnLoadedProductListings?.Invoke(new ListingInformation { ProductListings = listings.ToDictionary(p => p.Key, p => p.Value) });
			else OnLoadingProductListingFailed?.Invoke(new Exception("the store cannot be reached"));
		}

		public ProductLicense GetProductLicense(string productId)
		{
			return new ProductLicense { IsActive = licences.Contains(productId) };
		}

		public void PurchaseProduct(string productId)
		{
			if (!paying || !listings.ContainsKey(productId))
			{
				OnPurchaseProductFailed?.Invoke(new Exception("payment for " + productId + " not made"));
				return;
			}
			licences.Add(productId);
			OnPurchaseProductSucceeded?.Invoke(productId, Guid.NewGuid().ToString());
		}
	}
}
