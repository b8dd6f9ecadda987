/*
 * Sells the in-app product reput100 through OpenIAB on the Google store. Awake and OnDestroy
 * subscribe and unsubscribe the purchase handlers, Start maps the SKU and initializes the store,
 * and Button starts a purchase. A successful purchase of this SKU adds 100 to the stored
 * reputation and sets showAds to 0.
 */
using UnityEngine;
using OnePF;

public class byuing100 : MonoBehaviour
{
    public const string SKU = "reput100";

    public const string googleKey = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";

    private void Awake()
    {
        //для подписок на покупки.
        OpenIABEventManager.purchaseSucceededEvent += OnPurchaseSucceeded;
        OpenIABEventManager.purchaseFailedEvent += OnPurchaseFailed;
    }

    private void OnDestroy()
    {
        //Удаление подписок
        OpenIABEventManager.purchaseSucceededEvent -= OnPurchaseSucceeded;
        OpenIABEventManager.purchaseFailedEvent -= OnPurchaseFailed;
    }

    private void Start()
    {
        // The SKU maps to the same identifier in the Google store, and init runs after it.
        OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, SKU);
        var opt = new Options();

        opt.storeKeys.Add(OpenIAB_Android.STORE_GOOGLE, googleKey);

        //Нужно для привязки кода к вашей игре. (НЕ ТРОГАТЬ)
        OpenIAB.init(opt);
    }

    public void Button()
    {
        OpenIAB.purchaseProduct(SKU);
    }

    /// <summary>
    /// в покупке успешно
    /// </summary>
    /// <param name="purchase"></param>
    private void OnPurchaseSucceeded(Purchase purchase)
    {
        // Every subscriber to these static events receives every success, so this check keeps
        // another product's purchase from granting this reward.
        if (purchase.Sku == SKU)
        {
            // GetFloat yields 0 for a missing key, so a first purchase stores 100.
            PlayerPrefs.SetFloat("reputation", PlayerPrefs.GetFloat("reputation") + 100f);
            PlayerPrefs.SetInt("showAds", 0);
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// в покупка неуспешно
    /// </summary>
    private void OnPurchaseFailed(int errorCode, string error)
    {
        Debug.Log("Ошибка" + error);
    }
}
