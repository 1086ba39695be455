/*
 * Connects a MonoBehaviour to the in-app shop singleton and passes shop state on to the script of
 * a tagged transmit object. Awake finds that script and the shop. OnEnable registers product
 * lists, subscribes to shop events and starts setup, and OnDisable removes those subscriptions.
 * The handlers write integer codes into the script's noshop and inapp fields and fill the price
 * labels. Update re-checks availability a few times.
 */
using UnityEngine;
using UnityEngine.UI;

public class Inappcontroller : MonoBehaviour {

    public AbstractShop shop;

	public Text price01;
	public Text price02;
	public Text price03;
	public Text pricemenu;

	public GameObject hypemantransmit;
	public hypemantransmitscript hypemantransmitscript;
	public int checkint;              //Checking the Shop 4 times only at start for availability

	/// <summary>
	/// Starts above the one-second threshold, so the first eligible Update checks at once. Each
	/// check then resets the timer to 0.
	/// </summary>
	public float timer = 2; 

    public static string moneymanSKU = "com.lantavan.hypeman.inapp.moneyman";
    public static string coinsSKU = "com.lantavan.hypeman.inapp.coins";
    public static string levelSKU = "com.lantavan.hypeman.inapp.level";

    void Awake()
    {
     hypemantransmit = GameObject.FindWithTag("transmit");

		this.hypemantransmitscript = hypemantransmit.GetComponent<hypemantransmitscript>();

		shop = InAppShop.instance;



		HandleshopAvailablEvent (shop.shopAvailable);
    }

	void Update()
	{
		timer += Time.deltaTime;

		// Polls only while startswitch is 0, at most four times, since checkint counts up and is
		// never reset here.
		if (hypemantransmitscript.startswitch == 0 && timer > 1 && checkint < 4) {
			HandleshopAvailablEvent (shop.shopAvailable);
			checkint++;
			timer = 0;
		}
	}

    // Use this for initialization
    void OnEnable()
    {
		// Awake runs before OnEnable in Unity, so shop already holds InAppShop.instance here.
		if (shop != null) {

			string[] onetimepurchases = {
				coinsSKU,
				moneymanSKU,
				levelSKU
	         
			};

			// Coins and level are also listed as consumables, but moneyman is one-time only. The
			// consumed handler reacts only to the first two, the purchased handler only to
			// moneyman.
			string[] consumables = {
				coinsSKU,
				levelSKU
			};

			//subscribing to easy inapp events
			shop.shopAvailablEvent += HandleshopAvailablEvent;
			shop.shopReady += HandleshopReady;
			shop.productConsumed += HandleproductConsumed;
			shop.productPurchased += HandleproductPurchased;
			shop.purchaseFailed += HandlepurchaseFailed;
			shop.productRevoked += HandleproductRevoked;
			shop.restoreFailed += HandlerestoreFailed;


            // Starting setup
            Debug.Log("Start Setup of Shop");
            shop.StartSetup(onetimepurchases, consumables);

            // If the shop reports it is already set up, prices are filled at once from
            // LoadedProducts.
            if (shop.settedUp) {
				HandleshopReady(shop.LoadedProducts);
			}

            HandleshopAvailablEvent(shop.shopAvailable);

        }

    }

    void OnDisable()
    {
		if(shop != null)
		{
		//Removing subscribing to easy inapp events
		shop.shopAvailablEvent -= HandleshopAvailablEvent;
		shop.shopReady -= HandleshopReady;
		shop.productConsumed -= HandleproductConsumed;
		shop.productPurchased -= HandleproductPurchased ;
		shop.purchaseFailed -= HandlepurchaseFailed;
		shop.productRevoked -= HandleproductRevoked ;
		shop.restoreFailed -= HandlerestoreFailed;
	}
	}
 

	void HandlerestoreFailed (string error)
	{
	}

	void HandleproductRevoked (string sku)
	{
	}

	void HandlepurchaseFailed (string sku)
	{
	}

	void HandleproductPurchased (string sku, bool restore)
	{
		if (sku == moneymanSKU) {
			// Code 3 marks moneyman; the consumed handler sets 1 for coins and 2 for level.
			hypemantransmitscript.inapp = 3;
		}
	}

	void HandleproductConsumed (string sku)
	{

		if (sku == coinsSKU) {
			hypemantransmitscript.inapp = 1;

		} else if (sku == levelSKU) {
			hypemantransmitscript.inapp = 2;

		}
	}

    void HandleshopReady(Product[] items)
    {

		Debug.Log ("Shop ready " + items.Length);

        foreach (Product item in items)
        {

			Debug.Log (item.Name + " " + item.Price + " " + item.ProductIdentifier);
		

			if(item.ProductIdentifier == coinsSKU) {price01.text = item.Price.ToString();}
			// The level price is shown in two labels.
			if(item.ProductIdentifier == levelSKU) {price02.text = item.Price.ToString(); pricemenu.text = item.Price.ToString();}
			if(item.ProductIdentifier == moneymanSKU) {price03.text = item.Price.ToString();}



		
        }
    }

	void HandleshopAvailablEvent (bool available)
	{

		if (available) {
			hypemantransmitscript.noshop = 0;
			Debug.Log ("shopavailable");

		} else {
			// Code 1 means unavailable, 0 means available.
			hypemantransmitscript.noshop = 1;
			Debug.Log ("shopunavailable");
		}



	}

}
