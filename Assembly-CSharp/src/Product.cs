/*
 * Holds a store item's display name, store identifier and price text, all set once by the
 * constructor and read-only afterwards.
 */
using UnityEngine;

public class Product 
{
	public Product (string name, string productId, string price)
	{
		this.Name = name;
		this.ProductIdentifier = productId;
		this.Price = price;
	}

	public string Name { get; private set; }
	
	public string ProductIdentifier { get; private set; }
	
	public string Price { get; private set; }
}
