// Stand-in for the OpenIAB store billing plug-in: no store is reached. A purchase fails when the
// store was not initialised, the SKU was not mapped, or the store is unpaid, which it is unless a
// test's own call marks it paid.
using System;
using System.Collections.Generic;

namespace OnePF
{
    public class Options
    {
        public Dictionary<string, string> storeKeys = new Dictionary<string, string>();
    }

    public static class OpenIAB_Android
    {
        public const string STORE_GOOGLE = "com.google.play";
    }

    public class Purchase
    {
        public string Sku { get; internal set; }
    }

    public static class OpenIABEventManager
    {
        public static event Action<Purchase> purchaseSucceededEvent;

        public static event Action<int, string> purchaseFailedEvent;

        internal static void Succeeded(Purchase purchase) => purchaseSucceededEvent?.Invoke(purchase);

        internal static void Failed(int errorCode, string error) => purchaseFailedEvent?.Invoke(errorCode, error);
    }

    public static class OpenIAB
    {
        static bool initialized;
        static readonly HashSet<string> skus = new HashSet<string>();

        /// <summary>Only a test's own call sets this; the store is unpaid otherwise.</summary>
        public static bool paid;

        public static void mapSku(string sku, string storeName, string storeSku) => skus.Add(sku);

        public static void init(Options options) => initialized = true;

        public static void purchaseProduct(string sku, string developerPayload = "")
        {
            if (!initialized) OpenIABEventManager.Failed(1, "billing is not initialised");
            else if (!skus.Contains(sku)) OpenIABEventManager.Failed(2, "unknown SKU " + sku);
            else if (!paid) OpenIABEventManager.Failed(3, "the store declined the payment for " + sku);
            else OpenIABEventManager.Succeeded(new Purchase { Sku = sku });
        }
    }
}
