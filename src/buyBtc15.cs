/*
 * Sells the "bitcoins15" product through OpenIAB on the Google store. Start maps the SKU and
 * initialises the library, Button starts the purchase, and the success handler adds 15 to the
 * saved "bitcoins" float and sets "showAds" to 0.
 */
using UnityEngine;
using OnePF;


public class buyBtc15 : MonoBehaviour {
	public const string googleKey = "YOUR_GOOGLE_PLAY_LICENSE_KEY";
	public const string SKU = "bitcoins15";

	void Awake()
	{
		// Subscribing in Awake, which runs before Start, attaches the handlers before any purchase
		// started from Button can complete.
		OpenIABEventManager.purchaseSucceededEvent += OnPurchaseSucceeded;
		OpenIABEventManager.purchaseFailedEvent += OnPurchaseFailed;
	}

	void OnDestroy()
	{
		OpenIABEventManager.purchaseSucceededEvent -= OnPurchaseSucceeded;
		OpenIABEventManager.purchaseFailedEvent -= OnPurchaseFailed;
	}

	// Use this for initialization
	void Start () {
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, SKU);
		Options options = new Options ();
		options.storeKeys.Add (OpenIAB_Android.STORE_GOOGLE, googleKey);
		OpenIAB.init(options);
	}

	public void Button()
	{
		OpenIAB.purchaseProduct(SKU, string.Empty);
	}

	private void OnPurchaseSucceeded(OnePF.Purchase purchase)
	{
		// Purchase is succesful, update purchased state 
		if(purchase.Sku == SKU)
		{
			
				// GetFloat returns 0 for a missing key, so a first purchase stores 15, and a
				// balance of 12.5 becomes 27.5. Save writes at once rather than waiting for a
				// normal quit.
				PlayerPrefs.SetFloat ("bitcoins", PlayerPrefs.GetFloat("bitcoins") + 15);
				PlayerPrefs.SetInt("showAds", 0);
				PlayerPrefs.Save();

			
		}
	}

	private void OnPurchaseFailed(int errorCode, string error)
	{
		Debug.Log("Ошибка" + error);
	}

}
