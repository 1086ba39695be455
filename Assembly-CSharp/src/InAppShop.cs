/*
 * Creates a persistent backend object with a GooglePlayShop the first time the shop is requested,
 * then returns that same instance on later requests.
 */
using UnityEngine;

public class InAppShop : MonoBehaviour
{
	public static AbstractShop  shopInstance;
	
	public static AbstractShop instance
	{
		get
		{
			if(shopInstance == null){

				GameObject backendObject = new GameObject("_SHOPBACKEND"); 
				DontDestroyOnLoad(backendObject);
				
				shopInstance = backendObject.AddComponent<GooglePlayShop>();
				
			}
			return shopInstance;
		}
	}
}
